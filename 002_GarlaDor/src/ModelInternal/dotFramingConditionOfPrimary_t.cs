/*
 * Fixed-layout record of id, type, profile type and a name stored inline, which keeps at most 79
 * characters when marshaled.
 */
namespace GarlaDor.ModelInternal
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    internal struct dotFramingConditionOfPrimary_t
    {
        public int Id;
        public int Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
        public string Name;
        public int ProfileType;
    }
}
