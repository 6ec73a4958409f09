/*
 * Switches the drawing delegate between an instance supplied for unit tests and the default one.
 */
using System;

namespace GarlaDor.DrawingInternal
{
	[Serializable]
	public static class CDelegateSetter
	{
		public static void SetInstanceForUnitTesting(ICDelegate cdelegate)
		{
			AreWeUnitTesting.Value = cdelegate != null;
			DelegateProxy.Delegate = cdelegate;
		}

		public static void ResetInstance()
		{
			// The flag is cleared first because Initialize reads it when it rebuilds the proxy.
			AreWeUnitTesting.Value = false;
			DelegateProxy.Initialize();
		}
	}
}
