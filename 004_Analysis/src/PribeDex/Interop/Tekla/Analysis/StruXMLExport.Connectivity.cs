namespace PribeDex.Interop.Tekla.Analysis
{
    public partial class StruXMLExport
    {
        /// <summary>The degrees of freedom, in the order of AnalysisConnectivity.Connectivity.</summary>
        private enum ConnectivityOrigin { DX, DY, DZ, RX, RY, RZ }
    }
}
