/*
 * Property exchange record: an inline name, int type, operation and phase fields, then one value
 * slot each for an int, a double and an 81-character string.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("CA86B4D0-265C-4445-90EE-A6583D336EE1")]
    [Serializable]
    public struct dotSetGetProperty_t
    {
        /// <summary>
        /// Only 22 characters wide, so longer names are truncated when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 22)]
        public string aName;

        public int PropertyType;
        public int OperationType;
        public int PhaseNumber;

        public int IntValue;
        public double DoubleValue;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
        public string aStringValue;
    };
}
