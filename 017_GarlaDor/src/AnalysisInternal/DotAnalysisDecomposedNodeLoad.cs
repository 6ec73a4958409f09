/*
 * Transfers a node load's force vector and moment vector through nested vector structs, after the
 * shared load header.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;
    [Serializable]
    [Guid("3103FA29-0EA4-4FFF-9494-23EC2EF36648")]
    public struct DotAnalysisDecomposedNodeLoad
    {
        public DotAnalysisDecomposedLoad AnalysisDecomposedLoad;
        dotVector_t force;
        dotVector_t moment;

        internal void ToStruct(AnalysisDecomposedNodeLoad P)
        {
            AnalysisDecomposedLoad.ToStruct(P);
            // Reads P.F and P.M as vector objects.
            force.ToStruct(P.F);
            moment.ToStruct(P.M);
        }

        internal void FromStruct(AnalysisDecomposedNodeLoad P)
        {
            AnalysisDecomposedLoad.FromStruct(P);
            // Writes into P's existing vectors instead of replacing them.
            force.FromStruct(P.F);
            moment.FromStruct(P.M);
        }
    }
}
