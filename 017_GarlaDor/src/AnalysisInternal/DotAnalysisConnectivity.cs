/*
 * Packs six connectivity codes and six spring values into inline arrays and unpacks them again.
 * Other analysis structs embed this one.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("641C848E-0B11-4A96-A96C-242F66BB888B")]
    public struct DotAnalysisConnectivity
    {
        /// <summary>
        /// Both arrays are inline with exactly six elements each, so the struct size stays fixed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        Int32[] _Connectivity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        Double[] _Spring;

        internal void ToStruct(AnalysisConnectivity P)
        {
            // The arrays are recreated at full length on each call. P.Connectivity and P.Spring
            // must each have at least six elements.
            _Connectivity = new Int32[6];
            for (int a = 0; a < 6; a++)
                _Connectivity[a] = (Int32)P.Connectivity[a];
            _Spring = new Double[6];
            for (int a = 0; a < 6; a++)
                _Spring[a] = P.Spring[a];
        }

        internal void FromStruct(AnalysisConnectivity P)
        {
            // FromStruct replaces P's arrays with new six-element arrays instead of filling the
            // ones P already holds.
            P.Connectivity = new AnalysisConnectivity.ConnectivityEnum[6];
            for (int a = 0; a < 6; a++)
                P.Connectivity[a] = (AnalysisConnectivity.ConnectivityEnum)_Connectivity[a];
            P.Spring = new Double[6];
            for (int a = 0; a < 6; a++)
                P.Spring[a] = _Spring[a];
        }
    }
}
