/*
 * Transfers only the common analysis-object part of a face. It adds no fields of its own.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("2CF5BFB7-7225-4B07-BBFC-F75E3D4CD39B")]
    public struct DotAnalysisFace
    {
        DotAnalysisObject _AnalysisObject;

        internal void ToStruct(AnalysisFace P)
        {
            _AnalysisObject.ToStruct(P);
        }

        internal void FromStruct(AnalysisFace P)
        {
            _AnalysisObject.FromStruct(P);
        }
    }
}
