/*
 * Keeps one static proxy to the drawing delegate. The static constructor creates it, and
 * Initialize recreates it from the remoting channel name, a wrapper factory and the unit-test
 * flag. Delegate reads and writes through that proxy. The DeactivateInterface callback installs a
 * fake delegate before it disposes both remoting services.
 */
using System;

namespace GarlaDor.DrawingInternal
{
	internal static class DelegateProxy
	{
		private static GarlaDor.RemotingHelper.GenericDelegateProxy<ICDelegate, CDelegate> proxy;

		static DelegateProxy()
		{
			Initialize();
		}

		internal static void Initialize()
		{
			proxy = new GarlaDor.RemotingHelper.GenericDelegateProxy<ICDelegate, CDelegate>(Remoter.ChannelName, (ICDelegate i, GarlaDor.Internal.FormWrapperFunctionality wf) => new CDelegateWrapper(i, wf), (bool)AreWeUnitTesting.Value);
		}

		public static ICDelegate Delegate
		{
			get
			{
				return proxy.Delegate;
			}
			internal set
			{
				proxy.Delegate = value;
			}
		}

		[DotNetKit.Callback("GarlaDor.Drawing.DeactivateInterface")]
		public static int DeactivateInterface(string Param)
		{
			Delegate = new GenericDelegateFake<GarlaDor.RemotingHelper.ReturnDefaultStrategy>();
			Remoter.DisposeService();
			GarlaDor.Internal.RemotingProxyHelper.DisposeService();
			
			return 1;
		}
	}
}
