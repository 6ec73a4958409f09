/*
 * Copies a temperature load's three temperature differences and its strain to and from a
 * fixed-layout struct. The shared load header goes through the embedded DotAnalysisDecomposedLoad
 * first.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("833BBFAC-DF51-47CF-85B1-F3FACEFFA6B8")]
    public struct DotAnalysisDecomposedTemperatureLoad
    {
        /// <summary>
        /// The public embedded header is marshalled as the first field.
        /// </summary>
        public DotAnalysisDecomposedLoad AnalysisDecomposedLoad;
        Double _AxialTemperatureDifference;
        Double _VerticalTemperatureDifference;
        Double _HorizontalTemperatureDifference;
        Double _Strain;

        internal void ToStruct(AnalysisDecomposedTemperatureLoad P)
        {
            // Every value is copied directly from P's underscore-prefixed fields, without
            // conversion.
            AnalysisDecomposedLoad.ToStruct(P);
            _AxialTemperatureDifference = P._AxialTemperatureDifference;
            _VerticalTemperatureDifference = P._VerticalTemperatureDifference;
            _HorizontalTemperatureDifference = P._HorizontalTemperatureDifference;
            _Strain = P._Strain;
        }

        internal void FromStruct(AnalysisDecomposedTemperatureLoad P)
        {
            AnalysisDecomposedLoad.FromStruct(P);
            P._AxialTemperatureDifference = _AxialTemperatureDifference;
            P._VerticalTemperatureDifference = _VerticalTemperatureDifference;
            P._HorizontalTemperatureDifference = _HorizontalTemperatureDifference;
            P._Strain = _Strain;
        }
    }
}
