/*
 * Carries an analysis model's analysis method, iteration limit and iteration accuracy as public
 * fields of a by-value struct. ToStruct and FromStruct copy them to and from
 * AnalysisModelAnalysisProperties.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("9BF0358E-F8E1-48A2-98E2-8163B5680A9D")]
    public struct dotAnalysisModelAnalysisProperties_t
    {
        /// <summary>
        /// Integer form of AnalysisMethodEnum; FromStruct casts it back without checking that the
        /// value is defined.
        /// </summary>
        public int AnalysisMethod;
        public int MaxIterations;
        public double AccuracyOfIterations;

        internal void ToStruct(GarlaDor.Analysis.AnalysisModelAnalysisProperties P)
        {
            this.AnalysisMethod = (int)P.AnalysisMethod;
            this.MaxIterations = P.MaxIterations;
            this.AccuracyOfIterations = P.AccuracyOfIterations;
        }

        internal void FromStruct(GarlaDor.Analysis.AnalysisModelAnalysisProperties P)
        {
            P.AnalysisMethod = (GarlaDor.Analysis.AnalysisModelAnalysisProperties.AnalysisMethodEnum)this.AnalysisMethod;
            P.MaxIterations = this.MaxIterations;
            P.AccuracyOfIterations = this.AccuracyOfIterations;
        }
    }
}
