/*
 * Each CDelegate passes the same two objects to its base wrapper: one CDelegateSynchronized
 * instance and the synchronizer built over it, both created once by the nested static class.
 */
using System.Windows.Forms;

using GarlaDor.GarlaDorInternal;
using GarlaDor.Internal;
using Tekla.Common.Geometry;

using GarlaDorSettings = GarlaDor.GarlaDorSettings;

namespace GarlaDor.GarlaDorInternal
{
	internal sealed class CDelegate : CDelegateWrapper
	{
		public CDelegate() : base(Singletons.Impl, Singletons.Sync)
		{
		}
		
		private static class Singletons
		{
			public static readonly ICDelegate Impl;
            public static readonly SynchronizeInvokeFunctionality Sync;

			static Singletons()
			{
                Impl = new CDelegateSynchronized();
			    // Impl must be assigned first, or this cast would pass null to the synchronizer.
			    Sync = new SynchronizeInvokeFunctionality(Impl as CDelegateSynchronized);
			}
		}
	}
}
