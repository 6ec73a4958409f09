/*
 * Mirrors a bar's curvature as a radius plus the direction of that radius. ToStruct and FromStruct
 * copy these two fields, in opposite directions.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    [Guid("E23A56FE-785C-425F-A1AF-9EDFD960B9AF")]
    public struct DotAnalysisCurvature
    {
        private double _Radius;
        private Internal.dotVector_t _RadiusDirection;

        internal void ToStruct(Analysis.AnalysisCurvature P)
        {
            _Radius = P.Radius;
            // The direction goes through the shared vector struct, while the radius is copied as a
            // plain double.
            _RadiusDirection.ToStruct(P.RadiusDirection);
        }

        internal void FromStruct(Analysis.AnalysisCurvature P)
        {
            P.Radius = _Radius;
            _RadiusDirection.FromStruct(P.RadiusDirection);
        }
    }
}
