/*
 * Every CDelegate wraps the same shared CDelegateSynchronized and its synchronizer, so all
 * instances reach one implementation.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.Analysis.Remoting
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("CA813890-F724-4810-A7E7-A37697A0A526")]
	internal class CDelegate : CDelegateWrapper
	{
		public CDelegate()
			: base(Singletons.Impl, Singletons.Sync)
		{
		}

		private static class Singletons
		{
			public static readonly ICDelegate Impl = new CDelegateSynchronized();
			/// <summary>
			/// Impl is declared first so it is initialized before this line reads it.
			/// </summary>
			public static readonly SynchronizeInvokeFunctionality Sync = new SynchronizeInvokeFunctionality(Impl as CDelegateSynchronized);
		}
	}
}
