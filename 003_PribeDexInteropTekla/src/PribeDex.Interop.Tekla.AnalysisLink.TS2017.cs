/*
 * Reads analysis models from the connected modeling application through the GarlaDor Analysis and
 * Model APIs. It lists models by name and ID, builds folder paths under the current model's path,
 * and gathers the distinct material and profile names of one named analysis model. Each method
 * opens its own connection object and checks its status first, so no state is shared between calls
 * except the fixed folder suffix and the event GUIDs. The scan reports progress through a caller
 * delegate, stops on cancellation, and reports failures through the event delegate instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace PribeDex.Interop.Tekla
{
    public class AnalysisLink
    {
        /// <summary>
        /// These GUIDs identify failure conditions passed to the EventReport callback; only the
        /// last two are raised in this class.
        /// </summary>
        public static readonly Guid teklaNotInstalledEvent = new Guid("{367D8C7A-92EC-42ED-9C0C-06BC5F4398CB}");
        public static readonly Guid teklaNotRunningEvent = new Guid("{8B7ADEE4-0AFA-4E50-A250-A1561EB20DCA}");
        public static readonly Guid cannotCommunicateWithTekla = new Guid("{3BB3B2DD-B238-440E-9C0E-1B42CAE61BC8}");

        private static string analysisFolder = "\\Analysis";

        public delegate void ProgressReport(double percentage);
        public delegate void EventReport(Guid evn, object[] prms = null);

        /// <summary>
        /// Returns (name, ID) pairs, or null when not connected or when any call throws; an empty
        /// list means connected with no models.
        /// </summary>
        public static List<Tuple<string, int>> GetAnalysisModels()
        {
            List<Tuple<string, int>> analysisModels = new List<Tuple<string, int>>();
            try
            {
                global::GarlaDor.Analysis.Analysis analysis = new global::GarlaDor.Analysis.Analysis();

                if (analysis.GetConnectionStatus())
                {
                    global::GarlaDor.Analysis.AnalysisObjectEnumerator amEnum = analysis.GetAnalysisObjectSelector().GetAnalysisModels();
                    while (amEnum.MoveNext())
                    {
                        global::GarlaDor.Analysis.AnalysisModel analysisModel = amEnum.Current as global::GarlaDor.Analysis.AnalysisModel;
                        // Enumeration ends at the first item that is not an AnalysisModel instead
                        // of skipping it.
                        if (analysisModel == null) break;

                        analysisModels.Add(new Tuple<string, int>(analysisModel.AnalysisModelName, analysisModel.ID.ID));
                    }
                }
                else return null;
            }
            catch
            {
                return null;
            }

            return analysisModels;
        }

        /// <summary>
        /// Appends the folder suffix to the model path, e.g. "C:\M" gives "C:\M\Analysis\"; yields
        /// an empty string when not connected or on any exception.
        /// </summary>
        public static string GetAnalysisModelFolder()
        {
            try
            {
                global::GarlaDor.Model.Model model = new global::GarlaDor.Model.Model();
                if (model.GetConnectionStatus())
                {
                    return string.Format("{0}{1}\\", model.GetInfo().ModelPath, analysisFolder);
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Appends the name and a backslash, so "C:\M\Analysis\" and "Frame" give
        /// "C:\M\Analysis\Frame\"; an empty base folder gives just "Frame\".
        /// </summary>
        public static string GetAnalysisModelFolder(string analysisModelName)
        {
            string folder = GetAnalysisModelFolder();

            if (folder == null) return null;

            return string.Format("{0}{1}\\", folder, analysisModelName);
        }

        /// <summary>
        /// Returns { materials, sections } as two lists of distinct non-blank names, null on
        /// cancellation, or two empty lists after raising an event.
        /// </summary>
        public static object[] GetMaterialsAndSections(string analysisModelName, AnalysisLink.ProgressReport progress, AnalysisLink.EventReport evn, CancellationToken cancelToken)
        {
            double totalItems = 0.0, processedItems = 0.0;

            try
            {
                global::GarlaDor.Analysis.Analysis analysis = new global::GarlaDor.Analysis.Analysis();

                if (analysis.GetConnectionStatus())
                {
                    List<string> materials = new List<string>();
                    List<string> sections = new List<string>();

                    global::GarlaDor.Analysis.AnalysisObjectEnumerator amEnum = analysis.GetAnalysisObjectSelector().GetAnalysisModels();
                    while (amEnum.MoveNext())
                    {
                        global::GarlaDor.Analysis.AnalysisModel analysisModel = amEnum.Current as global::GarlaDor.Analysis.AnalysisModel;
                        // All models are enumerated, so parts from several models sharing the name
                        // merge into the same lists.
                        if (analysisModel == null || analysisModel.AnalysisModelName != analysisModelName) continue;

                        analysisModel.Select();
                        // Dividing the count by 100 makes each report a percentage: with 200
                        // parts, totalItems is 2.0, so reports run from 0 to 199/2 = 99.5.
                        totalItems = analysisModel.AnalysisParts.GetSize() / 100.0;
                        processedItems = 0.0;

                        foreach (global::GarlaDor.Analysis.AnalysisObject analysisObject in analysisModel.AnalysisParts)
                        {
                            // Cancellation is checked before each part and discards the partial
                            // lists.
                            if (cancelToken.IsCancellationRequested) return null;
                            progress((processedItems++) / totalItems);

                            global::GarlaDor.Analysis.AnalysisPart analysisPart = analysisObject as global::GarlaDor.Analysis.AnalysisPart;

                            if (analysisPart != null)
                            {
                                // Contains keeps the lists free of duplicates in order of first
                                // appearance.
                                if (!string.IsNullOrWhiteSpace(analysisPart.Material.Name) && !materials.Contains(analysisPart.Material.Name)) materials.Add(analysisPart.Material.Name);
                                if (!string.IsNullOrWhiteSpace(analysisPart.Profile.Name) && !sections.Contains(analysisPart.Profile.Name)) sections.Add(analysisPart.Profile.Name);
                            }
                        }
                    }

                    return new object[] { materials, sections };
                }
                else
                {
                    evn(AnalysisLink.teklaNotRunningEvent);
                }
            }
            catch
            {
                // Any exception inside the try, including one thrown by the progress callback, is
                // reported as this event.
                evn(AnalysisLink.cannotCommunicateWithTekla);
            }

            return new object[] { new List<string>(), new List<string>() };
        }
    }
}
