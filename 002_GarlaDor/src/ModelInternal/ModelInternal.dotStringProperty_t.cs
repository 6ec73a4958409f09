/*
 * Text property keyed by a father identifier and an 80-character inline name. The value buffer
 * holds 513 characters and is followed by an int iteration field.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("C66F3EB5-5E52-4A54-8307-CA5FFE58B5C6")]
    [Serializable]
    public struct dotStringProperty_t
    {
        public dotIdentifier_t FatherId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 513)]
        public string aValueString;
        public int ValueStringIteration;
    }
}
