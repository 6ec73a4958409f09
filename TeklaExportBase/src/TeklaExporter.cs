using PriroRelTeklaData;

namespace TeklaExportBase
{
    /// <summary>
    /// An export module: puts a structure into the model open in the running application. Each
    /// application version has its own module; the exporter program picks one by version.
    /// </summary>
    public abstract class TeklaExporter
    {
        /// <summary>
        /// Exports the structure. A failure throws; parts already exported stay in the model.
        /// </summary>
        public abstract void Export(Yapı yapı);
    }
}
