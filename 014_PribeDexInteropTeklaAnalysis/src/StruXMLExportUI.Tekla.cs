using System;
using System.Collections.Generic;

namespace PribeDex.Interop.Tekla.Analysis
{
    /// <summary>The window's calls into the application: the analysis link and the export engine.</summary>
    public partial class StruXMLExportUI
    {
        /// <summary>The analysis models of the open model; none when the application cannot be reached.</summary>
        private List<Tuple<string, int>> GetAnalysisModels()
        {
            return AnalysisLink.GetAnalysisModels() ?? new List<Tuple<string, int>>();
        }

        private string GetAnalysisModelFolder()
        {
            return AnalysisLink.GetAnalysisModelFolder();
        }

        private Helpers teklaHelpers;
        private Helpers TeklaHelpers => teklaHelpers ?? (teklaHelpers = new Helpers(this));

        /// <summary>Runs the link and the export for the window's selected model, file and standard.</summary>
        private class Helpers
        {
            private readonly StruXMLExportUI window;
            private object[] materialsAndSections;

            public Helpers(StruXMLExportUI window)
            {
                this.window = window;
            }

            /// <summary>Reads the selected model's materials and sections; the sections wait for GetSections.</summary>
            public List<string> GetMaterials()
            {
                materialsAndSections = AnalysisLink.GetMaterialsAndSections(window.SelectedModel.Value.Item1, window.SetProgress, window.ShowEvent, window.taskTokenSource.Token)
                    ?? new object[] { new List<string>(), new List<string>() };
                return (List<string>)materialsAndSections[0];
            }

            public List<string> GetSections()
            {
                if (materialsAndSections == null)
                    GetMaterials();
                return (List<string>)materialsAndSections[1];
            }

            public bool ExportModel(MaterialMap matMap, SectionMap secMap, StruXML.net.database matDb, StruXML.net.database secDb)
            {
                var export = StruXMLExport.Initialize(window.settings, matMap, secMap, matDb, secDb, window.SelectedStandard.Value);
                return export != null && export.SaveModel(window.SelectedModel.Value.Item1, window.FilePath.Value, window.SetProgress, window.ShowEvent, window.taskTokenSource.Token);
            }
        }
    }
}
