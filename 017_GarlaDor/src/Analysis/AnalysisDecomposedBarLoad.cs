/*
 * Decomposed bar load whose coordinate code, distances and values are exposed read-only; the
 * internal fields can be written only within the assembly. Select refreshes the object through
 * ExportSelectAnalysisDecomposedBarLoad and throws when the result is zero or negative.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("21584394-C077-41F2-B51F-0C1E7B2570E2")]
    public sealed class AnalysisDecomposedBarLoad : AnalysisDecomposedLoad
    {
        /// <summary>
        /// Defaults to global coordinates (1) rather than the enum's zero value, local; the
        /// distance and value fields start at zero.
        /// </summary>
        internal AnalysisDecomposedLoad.LoadCoordinateEnum _CSCode = AnalysisDecomposedLoad.LoadCoordinateEnum.USE_GLOBAL_COORDINATES;
        internal double _StartDistance;
        internal double _EndDistance;
        internal double _StartValue;
        internal double _EndValue;
        new public AnalysisDecomposedLoad.LoadCoordinateEnum CSCode
        {
            get
            {
                return this._CSCode;
            }
        }
        new public double StartDistance
        {
            get
            {
                return this._StartDistance;
            }
        }
        new public double EndDistance
        {
            get
            {
                return this._EndDistance;
            }
        }
        new public double StartValue
        {
            get
            {
                return this._StartValue;
            }
        }
        new public double EndValue
        {
            get
            {
                return this._EndValue;
            }
        }
        /// <summary>
        /// No model-name or ID check is made before the export call, unlike AnalysisBar.Select.
        /// </summary>
        public override void Select()
        {
            SelectInstance();
        }
        private void SelectInstance()
        {
            DotAnalysisDecomposedBarLoad DotObject = new DotAnalysisDecomposedBarLoad();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDecomposedBarLoad(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
            }
            else
            {
                throw new Exception("ExportSelectAnalysisDecomposedBarLoad failed");
            }
        }
    }
}
