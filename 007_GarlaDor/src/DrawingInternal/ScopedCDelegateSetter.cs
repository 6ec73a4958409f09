/*
 * Installs a delegate for the life of a using block, and on Dispose puts back the delegate that
 * was active before.
 */
using System;

namespace GarlaDor.DrawingInternal
{
	[Serializable]
	public class ScopedCDelegateSetter : IDisposable
	{
		public ScopedCDelegateSetter(ICDelegate deleg)
		{
			_previousDelegate = DelegateProxy.Delegate;
			CDelegateSetter.SetInstanceForUnitTesting(deleg);
		}

		private ICDelegate _previousDelegate;

		public void Dispose()
		{
			CDelegateSetter.SetInstanceForUnitTesting(_previousDelegate);
		}
	}
}
