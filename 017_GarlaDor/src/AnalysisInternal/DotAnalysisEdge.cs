/*
 * Copies an edge's common analysis-object part, its connectivity and its radius to and from a
 * fixed-layout struct. The connectivity goes through the nested connectivity struct.
 */
namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.Analysis;

    [Serializable]
    [Guid("E296C980-C865-4431-B835-1B172987B6A7")]
    public struct DotAnalysisEdge
    {
        DotAnalysisObject _AnalysisObject;
        DotAnalysisConnectivity _Connectivity;
        Double _Radius;

        internal void ToStruct(AnalysisEdge P)
        {
            _AnalysisObject.ToStruct(P);
            // P.Connectivity must already exist, because its arrays are read here.
            _Connectivity.ToStruct(P.Connectivity);
            _Radius = P._Radius;
        }

        internal void FromStruct(AnalysisEdge P)
        {
            _AnalysisObject.FromStruct(P);
            // Replaces the arrays inside P.Connectivity.
            _Connectivity.FromStruct(P.Connectivity);
            P._Radius = _Radius;
        }
    }
}
