using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;
using GarlaDor.Analysis.Remoting.RemotingPrivate.Hosts;
using GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies;

namespace GarlaDor.Analysis.Remoting
{
	/// <summary>
	/// Connects once, at first use, to the channel Remoter publishes; both the plain and the
	/// form-wrapped delegates share that one connection.
	/// </summary>
	internal static class AnalysisDelegateProxy
	{
		private static readonly ICDelegate Instance;
		private static readonly ICDelegate FormWrapperInstance;

		static AnalysisDelegateProxy()
		{
			try
			{
				Instance = RemotingProxyHelper.CreateNewInstance<ICDelegate, CDelegate>(Remoter.ChannelName);
				FormWrapperInstance = new CDelegateWrapper(Instance, new FormWrapperFunctionality());
			}
			catch (Exception ex)
			{
				// A failure here is fatal to the type: a static constructor that throws leaves
				// every later access failing with TypeInitializationException.
				Console.WriteLine("Connection failed" + ex);
				throw new RemotingException("Connection failed", ex);
			}
		}

		/// <summary>
		/// To use Brimeto.Remoting you need to hold an instance of the class you want to use
		/// with Form context wrapper. You should always use this Delegate to use all functions.
		/// </summary>
		public static ICDelegate Delegate => RemotingProxyHelper.IsFormWrapperRequired() ? FormWrapperInstance : Instance;
	}
}
