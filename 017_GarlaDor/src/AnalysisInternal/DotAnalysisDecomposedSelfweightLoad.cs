/*
 * Transfers a self-weight load's directions and factors through two inline arrays, each with its
 * own count. The two counts are independent, so the lists need not be the same length. The shared
 * load header goes through the embedded DotAnalysisDecomposedLoad first.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("B4E84801-030D-414C-9BA8-A9EE69F981E4")]
    public struct DotAnalysisDecomposedSelfweightLoad
    {
        public DotAnalysisDecomposedLoad AnalysisDecomposedLoad;

        Int32 _NumberOfDirections;
        Int32 _NumberOfFactors;
        /// <summary>
        /// Both arrays have 99 slots, so each list holds at most 99 entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        Int32[] _Directions;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        Double[] _Factors;

        internal void ToStruct(AnalysisDecomposedSelfweightLoad P)
        {
            AnalysisDecomposedLoad.ToStruct(P);
            _Directions = new Int32[99];
            _Factors = new Double[99];
            // The counts and the entries are taken from P.
            _NumberOfDirections = P.Directions.Count;
            _NumberOfFactors = P.Factors.Count;
            // Directions are stored as their integer enum values.
            for (int a = 0; a < _NumberOfDirections; a++)
                _Directions[a] = (Int32)P.Directions[a];
            for (int a = 0; a < _NumberOfFactors; a++)
                _Factors[a] = P.Factors[a];
        }

        internal void FromStruct(AnalysisDecomposedSelfweightLoad P)
        {
            AnalysisDecomposedLoad.FromStruct(P);
            // Both lists are cleared first so that reading the same struct twice does not
            // duplicate entries.
            P.Directions.Clear();
            P.Factors.Clear();
            // Each list is rebuilt up to its own stored count. For example, 3 directions and 1
            // factor come back as 3 and 1.
            for (int a = 0; a < _NumberOfDirections; a++)
                P.Directions.Add((AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum)_Directions[a]);
            for (int a = 0; a < _NumberOfFactors; a++)
                P.Factors.Add(_Factors[a]);
        }
    }
}
