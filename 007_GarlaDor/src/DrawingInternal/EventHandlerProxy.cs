/*
 * Creates one event handler over the remoting channel in the static constructor, plus a copy
 * wrapped with form-wrapper functionality. The EventHandler property returns one or the other,
 * depending on whether a form wrapper is required at the time of the call.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using GarlaDor.Internal;
using GarlaDor.RemotingHelper;

namespace GarlaDor.DrawingInternal
{
	internal static class EventHandlerProxy
	{
		static EventHandlerProxy()
		{
			string portName = Remoter.ChannelName;
			try
			{
				_Instance = RemotingProxyHelper.CreateNewInstance<IEventHandler, EventHandler>(portName);
				_FormWrapperInstance = new EventHandlerWrapper(_Instance, new FormWrapperFunctionality());
			}
			catch (Exception exc)
			{ 
				throw;
			}
		}

		public static IEventHandler EventHandler
		{
			get
			{
				if (!RemotingProxyHelper.IsFormWrapperRequired())
				{
					return _Instance;
				}

				return _FormWrapperInstance;
			}
		}

		private static readonly IEventHandler _Instance;
		private static readonly IEventHandler _FormWrapperInstance;
	}
}
