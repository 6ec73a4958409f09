/*
 * Decomposed area load whose direction, positions and magnitudes have no public setter and are
 * filled through the export round trip in Select. Select copies this object into a
 * DotAnalysisDecomposedAreaLoad and calls ExportSelectAnalysisDecomposedAreaLoad by reference. On
 * a positive result it applies the struct back; any other result throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("81337E24-CCCC-41A8-9A75-914D74C77A21")]
    public sealed class AnalysisDecomposedAreaLoad : AnalysisDecomposedLoad
    {
        /// <summary>
        /// Internal, so code elsewhere in the assembly can set it; it defaults to X (1).
        /// </summary>
        internal AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum _Direction = AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum.X;
        /// <summary>
        /// Readonly only fixes the list objects themselves; their contents can still be added to or
        /// removed through the getters.
        /// </summary>
        readonly List<Point> _Positions = new List<Point>();
        readonly List<double> _Magnitudes = new List<double>();
        new public AnalysisDecomposedLoad.AnalysisDecomposedLoadDirectionEnum Direction
        {
            get
            {
                return this._Direction;
            }
        }
        new public List<Point> Positions
        {
            get
            {
                return this._Positions;
            }
        }
        new public List<double> Magnitudes
        {
            get
            {
                return this._Magnitudes;
            }
        }
        public override void Select()
        {
            SelectInstance();
        }
        private void SelectInstance()
        {
            DotAnalysisDecomposedAreaLoad DotObject = new DotAnalysisDecomposedAreaLoad();
            DotObject.ToStruct(this);
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDecomposedAreaLoad(ref DotObject) > 0)
            {
                DotObject.FromStruct(this);
            }
            else
            {
                throw new Exception("ExportSelectAnalysisDecomposedAreaLoad failed");
            }
        }
    }
}
