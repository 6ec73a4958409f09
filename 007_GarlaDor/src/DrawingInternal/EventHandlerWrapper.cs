/*
 * Decorates another event handler so that each add or remove call goes through a
 * wrapper-functionality object. That object receives the listener and a delegate that makes the
 * real call on the wrapped instance. Each of the four delegates is created on first use and cached
 * in its field, so later calls reuse it.
 */
using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
using GarlaDor.Internal;
using GarlaDor.RemotingHelper;

namespace GarlaDor.DrawingInternal
{
	public class EventHandlerWrapper : System.MarshalByRefObject, IEventHandler
	{
		public EventHandlerWrapper(IEventHandler Instance, WrapperFunctionalityBase Functionality)
		{
			this.Instance = Instance;
			this.Functionality = Functionality;
		}

		protected IEventHandler Instance;
		protected WrapperFunctionalityBase Functionality;
		#region Delegate objects
		private WrapperFunctionalityBase.TargetMethod1v<IUIEvents, bool> _addListenerEvents;
		private WrapperFunctionalityBase.TargetMethod1v<IEvents, bool> _addListenerDrawingEvents;
		private WrapperFunctionalityBase.TargetMethod1v<IUIEvents, bool> _removeListenerEvents;
		private WrapperFunctionalityBase.TargetMethod1v<IEvents, bool> _removeListenerDrawingEvents;
		#endregion
		#region IEventHandler Members
		public void AddListener(IUIEvents EventListener)
		{
			// The lambda captures only this wrapper and takes the listener as its argument, so one
			// cached delegate serves every listener.
			if (this._addListenerEvents == null)
			{
				this._addListenerEvents = (IUIEvents listener) =>
				{
					Instance.AddListener(listener);
					// The true value only fits the delegate's bool result, because the wrapped
					// call returns nothing.
					return true;
				};
			}
			Functionality.Invoke1v(EventListener, this._addListenerEvents);
		}
		public void AddListener(IEvents EventListener)
		{
			if (this._addListenerDrawingEvents == null)
			{
				this._addListenerDrawingEvents = (IEvents listener) =>
				{
					Instance.AddListener(listener);
					return true;
				};
			}
			Functionality.Invoke1v(EventListener, this._addListenerDrawingEvents);
		}
		public void RemoveListener(IUIEvents EventListener)
		{
			if (this._removeListenerEvents == null)
			{
				this._removeListenerEvents = (IUIEvents listener) =>
				{
					Instance.RemoveListener(listener);
					return true;
				};
			}
			Functionality.Invoke1v(EventListener, this._removeListenerEvents);
		}
		public void RemoveListener(IEvents EventListener)
		{
			if (this._removeListenerDrawingEvents == null)
			{
				this._removeListenerDrawingEvents = (IEvents listener) =>
				{
					Instance.RemoveListener(listener);
					return true;
				};
			}
			Functionality.Invoke1v(EventListener, this._removeListenerDrawingEvents);
		}

		#endregion
	}
}
