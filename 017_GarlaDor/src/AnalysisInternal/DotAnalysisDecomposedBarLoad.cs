/*
 * Copies a bar load's coordinate-system code and its start and end distances and values to and
 * from a fixed-layout struct. The shared load header goes through the embedded
 * DotAnalysisDecomposedLoad first.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("79F5B94E-46D4-4B53-9434-B95F0C195895")]
    public struct DotAnalysisDecomposedBarLoad
    {
        /// <summary>
        /// The public embedded header is marshalled as the first field.
        /// </summary>
        public DotAnalysisDecomposedLoad AnalysisDecomposedLoad;
        Int32 _CSCode;
        Double _StartDistance;
        Double _EndDistance;
        Double _StartValue;
        Double _EndValue;

        internal void ToStruct(AnalysisDecomposedBarLoad P)
        {
            AnalysisDecomposedLoad.ToStruct(P);
            _EndDistance = P._EndDistance;
            _EndValue = P._EndValue;
            _StartDistance = P._StartDistance;
            _StartValue = P._StartValue;
            // The coordinate code is stored as its integer enum value.
            _CSCode = (Int32)P._CSCode;
        }

        internal void FromStruct(AnalysisDecomposedBarLoad P)
        {
            AnalysisDecomposedLoad.FromStruct(P);
            P._EndDistance = _EndDistance;
            P._EndValue = _EndValue;
            P._StartDistance = _StartDistance;
            P._StartValue = _StartValue;
            // The integer is cast back to LoadCoordinateEnum without range checking.
            P._CSCode = (AnalysisDecomposedLoad.LoadCoordinateEnum)_CSCode;
        }
    }
}
