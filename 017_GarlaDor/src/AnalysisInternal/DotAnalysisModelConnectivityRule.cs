/*
 * Carries an AnalysisModelConnectivityRule across a by-value boundary. After the base object data
 * come two group names in 60-character inline buffers, a magnetic distance and two linkage
 * integers. Both methods copy the values as they are, without conversion.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("548B98EB-9FC7-40A1-9B55-2E6794C91655")]
    public struct DotAnalysisModelConnectivityRule
    {
        private DotAnalysisObject _AnalysisObject;

        /// <summary>
        /// 60 characters, not the 80 used by most names in this namespace, so the marshaller cuts
        /// group names sooner.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)]
        private string _Group1;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)]
        private string _Group2;

        private int _Status;
        private double _MagneticDistance;
        /// <summary>
        /// Plain ints on both sides, so no enum cast is involved, unlike most fields in these
        /// structs.
        /// </summary>
        private int _Linkage1;
        private int _Linkage2;

        /// <summary>
        /// Copies the groups, the distance and both linkages, after the shared base data.
        /// </summary>
        internal void ToStruct(AnalysisModelConnectivityRule P)
        {
            _AnalysisObject.ToStruct(P);
            _Group1 = P.Group1;
            _Group2 = P.Group2;
            _MagneticDistance = P.MagneticDistance;
            _Linkage1 = P.Linkage1;
            _Linkage2 = P.Linkage2;
        }

        internal void FromStruct(AnalysisModelConnectivityRule P)
        {
            _AnalysisObject.FromStruct(P);
            P.Group1 = _Group1;
            P.Group2 = _Group2;
            P.MagneticDistance = _MagneticDistance;
            P.Linkage1 = _Linkage1;
            P.Linkage2 = _Linkage2;
        }
    }
}
