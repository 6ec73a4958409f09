/*
 * Decomposed self-weight load holding a list of directions and a list of factors. Select refreshes
 * both through ExportSelectAnalysisDecomposedSelfweightLoad and throws when the result is zero or
 * negative.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("9286F7EB-7B71-4896-ADED-63859711A76C")]
    public sealed class AnalysisDecomposedSelfweightLoad : AnalysisDecomposedLoad
    {
        /// <summary>
        /// Both lists are created once and never replaced. Callers can change their contents
        /// through the getters, and nothing here keeps the two lists the same length.
        /// </summary>
        readonly List<AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum> _Directions = new List<AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum>();
        readonly List<double> _Factors = new List<double>();
        public List<AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum> Directions
        {
            get
            {
                return this._Directions;
            }
        }

        public List<double> Factors
        {
            get
            {
                return this._Factors;
            }
        }
        public override void Select()
        {
            SelectInstance();
        }
        private void SelectInstance()
        {
            DotAnalysisDecomposedSelfweightLoad DotObject = new DotAnalysisDecomposedSelfweightLoad();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDecomposedSelfweightLoad(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
            }
            else
            {
                throw new Exception("ExportSelectAnalysisDecomposedSelfweightLoad");
            }
        }
    }
}
