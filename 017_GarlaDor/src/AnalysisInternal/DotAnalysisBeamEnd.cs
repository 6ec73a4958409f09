/*
 * Mirrors one end of an analysis beam: its profile, eccentricity vector and connectivity. Each
 * part is delegated to its nested struct in the same order in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    [Guid("A563ABD1-FA05-4EF0-B598-BE85ED66F7A3")]
    public struct DotAnalysisBeamEnd
    {
        private DotAnalysisCrossSection profile;
        private Internal.dotVector_t eccentricity;
        private DotAnalysisConnectivity connectivity;

        internal void ToStruct(Analysis.AnalysisBeamEnd P)
        {
            profile.ToStruct(P.Profile);
            // The eccentricity vector is copied through the shared vector struct rather than as
            // separate coordinates.
            eccentricity.ToStruct(P.Eccentricity);
            connectivity.ToStruct(P.Connectivity);
        }

        internal void FromStruct(Analysis.AnalysisBeamEnd P)
        {
            profile.FromStruct(P.Profile);
            eccentricity.FromStruct(P.Eccentricity);
            connectivity.FromStruct(P.Connectivity);
        }
    }
}
