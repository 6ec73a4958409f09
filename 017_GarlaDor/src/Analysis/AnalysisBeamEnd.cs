/*
 * Holds one end of a beam: its cross-section, an eccentricity vector and its connectivity, each
 * created in the constructor so none is null on a new object.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("740C1C9A-9180-45B4-8EF5-17E42B1CC5A1")]
    public sealed class AnalysisBeamEnd
    {
        public AnalysisBeamEnd()
        {
            Profile = new AnalysisCrossSection();
            Eccentricity = new Vector();
            Connectivity = new AnalysisConnectivity();
        }
        public AnalysisCrossSection Profile { get; set; }
        public Vector Eccentricity { get; set; }
        public AnalysisConnectivity Connectivity { get; set; }
    }
}
