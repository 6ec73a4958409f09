using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Remoting;
using Tekla.Technology.Serialization;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
	//Set the guid you like from GuidGen.exe (Tools-menu in visual studio)
	[Guid("101CF47F-DF73-43BD-97C4-47520249E25D")]
	//Make public and COM-visible to be able to pass the class between TS, GarlaDor.Model and modeling plugins
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public sealed class InputGeometryEvents : MarshalByRefObject, IInputGeometryEvents, IInputGeometryEventsInternal
	{
		public delegate void PointInputChangedDelegate(List<ContourPoint> Changes);

        public dotClientId_t ClientID
        {
            get 
            {
                return clientID;
            }
        }
		/// <summary>
		/// OnPointInputChanged event is raised when a mouse button is pressed, mouse is moved or a key is pressed.
		/// </summary>
		public event PointInputChangedDelegate PointInputChanged;
        
        public void OnPointInputChangedEvent(string eventName, params object[] parameters)
        {
            // Only a call with exactly one argument is forwarded. If that argument is not a
            // List<ContourPoint>, handlers receive null.
            if (this.PointInputChanged != null && parameters != null && parameters.GetLength(0) == 1)
            {
                List<ContourPoint> points = parameters[0] as List<ContourPoint>;
                // Handlers run asynchronously on a thread-pool thread. BeginInvoke requires a
                // single target, so each subscriber is invoked separately.
                foreach (PointInputChangedDelegate handler in this.PointInputChanged.GetInvocationList())
                {
                    handler.BeginInvoke(points, null, null);
                }
            }
        }

        /// <summary>
        /// Returning null gives this remoted listener an unlimited lease, so it stays connected
        /// while registered.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
        public InputGeometryEvents()
		{
			// Reads EventHandlerProxy.EventHandler at construction, before Register or UnRegister
			// use it.
			var handler = EventHandlerProxy.EventHandler;
		}

		/// <summary>
		/// Registers events.
		/// </summary>
		public void Register()
		{
			// Register and UnRegister must be called on the same instance, since that instance is
			// the listener added and removed.
			EventHandlerProxy.EventHandler.AddUIListener(dotClientId_t.GetClientId(), this);
		}

		/// <summary>
		/// Unregisters events.
		/// </summary>
		public void UnRegister()
		{
			EventHandlerProxy.EventHandler.RemoveUIListener(dotClientId_t.GetClientId(), this);
		}
        private dotClientId_t clientID = dotClientId_t.GetClientId();
	}
}
