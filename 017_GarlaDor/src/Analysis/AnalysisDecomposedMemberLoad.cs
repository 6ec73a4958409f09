/*
 * Decomposed member load with a settable coordinate code, start and end distances, and start and
 * end values. Select refreshes it through ExportSelectAnalysisDecomposedMemberLoad and throws on a
 * zero or negative result.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("906F3D4F-C187-4F97-B088-E33BEC86D508")]
    public sealed class AnalysisDecomposedMemberLoad : AnalysisDecomposedLoad
    {
        /// <summary>
        /// Sets global explicitly, because the enum's zero value is local; the distances and values
        /// stay at zero.
        /// </summary>
        public AnalysisDecomposedMemberLoad()
        {
            CSCode = LoadCoordinateEnum.USE_GLOBAL_COORDINATES;
        }
        new public LoadCoordinateEnum CSCode { get; set; }
        new public Double StartDistance { get; set; }
        new public Double EndDistance { get; set; }
        new public Double StartValue { get; set; }
        new public Double EndValue { get; set; }
        public override void Select()
        {
            SelectInstance();
        }
        private void SelectInstance()
        {
            DotAnalysisDecomposedMemberLoad DotObject = new DotAnalysisDecomposedMemberLoad();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDecomposedMemberLoad(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
            }
            else
            {
                throw new Exception("ExportSelectAnalysisDecomposedMemberLoad failed");
            }
        }
    }
}
