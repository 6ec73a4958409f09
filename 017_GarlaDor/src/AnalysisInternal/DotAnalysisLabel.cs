/*
 * Copies a label's prefix and number to and from a fixed-layout struct. The prefix is held in an
 * 80-character inline buffer.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("41AFB6CC-6B0E-43AB-AA48-21FD23EB489F")]
    public struct DotAnalysisLabel
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        String _Prefix;
        int _Number;

        internal void ToStruct(AnalysisLabel P)
        {
            _Prefix = P.Prefix;
            _Number = P.Number;
        }

        internal void FromStruct(AnalysisLabel P)
        {
            P.Prefix = _Prefix;
            P.Number = _Number;
        }
    }
}
