/*
 * Decomposed node load holding two vectors, F and M, which the constructor creates so neither is
 * null. Select copies the object into a DotAnalysisDecomposedNodeLoad, calls
 * ExportSelectAnalysisDecomposedNodeLoad by reference and applies the result back, throwing when
 * the result is zero or negative.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C60BFB8B-065A-4958-A96C-272BC3B92798")]
    public sealed class AnalysisDecomposedNodeLoad : AnalysisDecomposedLoad
    {
        public AnalysisDecomposedNodeLoad()
        {
            F = new Vector();
            M = new Vector();
        }
        new public Vector F { get; set; }
        new public Vector M { get; set; }
        public override void Select()
        {
            SelectInstance();
        }
        private void SelectInstance()
        {
            DotAnalysisDecomposedNodeLoad DotObject = new DotAnalysisDecomposedNodeLoad();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDecomposedNodeLoad(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
            }
            else
            {
                throw new Exception("ExportSelectAnalysisDecomposedNodeLoad failed");
            }
        }
    }
}
