/*
 * Copies a member load's coordinate code and its start and end distances and values to and from a
 * fixed-layout struct. It has the same field order and mapping as the bar load but uses the
 * non-underscored properties.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("CBA384AE-0683-453B-BE99-BF1D9A8E2179")]
    public struct DotAnalysisDecomposedMemberLoad
    {
        public DotAnalysisDecomposedLoad AnalysisDecomposedLoad;
        Int32 csCode;
        Double startDistance;
        Double endDistance;
        Double startValue;
        Double endValue;

        internal void ToStruct(AnalysisDecomposedMemberLoad P)
        {
            AnalysisDecomposedLoad.ToStruct(P);
            // The coordinate code is stored as its integer enum value.
            csCode = (Int32)P.CSCode;
            startDistance = P.StartDistance;
            endDistance = P.EndDistance;
            startValue = P.StartValue;
            endValue = P.EndValue;
        }

        internal void FromStruct(AnalysisDecomposedMemberLoad P)
        {
            AnalysisDecomposedLoad.FromStruct(P);
            // Cast back without range checking.
            P.CSCode = (AnalysisDecomposedLoad.LoadCoordinateEnum)csCode;
            P.StartDistance = startDistance;
            P.EndDistance = endDistance;
            P.StartValue = startValue;
            P.EndValue = endValue;
        }
    }
}
