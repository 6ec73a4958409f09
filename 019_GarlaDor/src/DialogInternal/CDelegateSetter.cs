/*
 * Lets tests swap in their own ICDelegate: a non-null one sets the unit-testing flag, and null
 * clears it. Either way, DelegateProxy gets the given delegate.
 */
using System;

namespace GarlaDor.DialogInternal
{
    [Serializable]
    public static class CDelegateSetter
    {
        public static void SetInstanceForUnitTesting(ICDelegate cdelegate)
        {
            AreWeUnitTesting.Value = cdelegate != null;
            DelegateProxy.Delegate = cdelegate;
        }
    }
}
