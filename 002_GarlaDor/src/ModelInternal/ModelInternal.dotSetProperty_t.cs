/*
 * Named property with an 80-character inline name, int type and source fields, a father identifier
 * and separate int, double and 256-character string value slots. Every slot is present whatever
 * the type holds.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("B4D9616E-C0BD-4E81-BC4E-218427C852C3")]
    [Serializable]
    public struct dotSetProperty_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;

        public int Type;
        
        public int Source;

        public dotIdentifier_t FatherId;

        public int IntValue;
        public double DoubleValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string aStringValue;
    };
}
