// Stand-in for what only the CAD application itself does for the model interface (reports, NC and IFC files, web models, macros, numbering, clash check, prompts, highlighting, the session log, pour units, slab splits, bent plates, items and shapes made from parts, showing only the selected, the progress bar, the filter cache): each call is one line in the model folder's application.log, answered as done.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        /// <summary>The log of what the application was asked to do, one tab-separated line a call.</summary>
        public const string ApplicationLogFile = "application.log";

        /// <summary>The strings a client sent last (dotExportStringListHandler), e.g. an IFC export's property sets.</summary>
        private readonly List<string> exportedStrings = new List<string>();

        /// <summary>The progress bar's operations by their number less one (the API's ProgressBar.OperationEnum).</summary>
        private static readonly string[] ProgressBarOperations = { "Display", "Close", "SetProgress", "QueryCanceled" };

        /// <summary>The bent plate entries: each names the two parts first and answers the solver's status, 0 for success.</summary>
        private static readonly string[] BentPlateEntries =
        {
            "CreateBentPlateByParts", "CreateBentPlateByPartsAndRadius", "CreateBentPlateByFaces", "CreateBentPlateByFacesAndRadius",
            "CreateConicalBentPlateByPartsAndRadiusAperture", "CreateConicalBentPlateByPartsAndTwoRadiuses", "CreateConicalBentPlateByFacesAndRadiusAperture",
        };

        private void RegisterApplicationLog()
        {
            Register("dotExportCreateReport", Struct((ref dotCreateReportFromModel_t report) =>
            {
                report.Result = 1;
                return Log("CreateReport", report.aTemplateName, report.aFileName, report.aTitle1, report.aTitle2, report.aTitle3, Selected(report.OnlySelected));
            }));
            Register("dotExportDisplayReport", (fileName, unused) => Log("DisplayReport", Marshal.PtrToStringAnsi(fileName)));
            Register("dotExportCreateNC", Struct((ref dotCreateNCFromModel_t nc) =>
            {
                nc.Result = 1;
                nc.FileOutput = string.Join("\t", "CreateNC", nc.aNCFileSettingsName, nc.aDestinationFolderName, nc.PartId.ID.ToString(CultureInfo.InvariantCulture));
                return Log("CreateNC", nc.aNCFileSettingsName, nc.aDestinationFolderName, Selected(nc.OnlySelected), nc.PartId.ID.ToString(CultureInfo.InvariantCulture));
            }));
            Register("dotExportStringListHandler", Struct((ref dotnetStringList_t list) =>
            {
                if (list.IndexCurrentItem == 0)
                {
                    exportedStrings.Clear();
                }
                if (!string.IsNullOrEmpty(list.CurrentItem))
                {
                    exportedStrings.Add(list.CurrentItem);
                }
                return 1;
            }));
            Register("dotExportCreateIFC", Struct((ref dotCreateIFCFromModel_t ifc) =>
            {
                ifc.Result = 1;
                return Log("CreateIFC", ifc.aFileFullName, ifc.ViewType.ToString(CultureInfo.InvariantCulture), Selected(ifc.OnlySelected), string.Join(",", exportedStrings));
            }));
            Register("dotExportWriteToSessionLog", (message, unused) => Log("SessionLog", Marshal.PtrToStringAnsi(message)));
            Register("dotExportWriteErrorToSessionLog", (message, unused) => Log("SessionLogError", Marshal.PtrToStringAnsi(message)));
            Register("dotExportRunMacroWithCallback", (fileName, callback) => Log("RunMacro", Marshal.PtrToStringAnsi(fileName)));
            Register("dotExportGetNumberingUpToDate", Struct((ref dotNumberingQuery_t query) => Log("NumberingUpToDate", query.QueryMode.ToString(), query.Id.ToString(CultureInfo.InvariantCulture))));
            Register("dotExportGetIsNumberingAllowed", (unused, unusedToo) => Log("NumberingAllowed"));
            Register("dotExportRunOrStopClashCheck", (running, unused) =>
            {
                if (running != IntPtr.Zero)
                {
                    // The check finds no clashes (dotExportGetNumberOfClashes leaves the count at 0).
                    RaiseEvent("OnClashCheckDone");
                }
                return Log(running != IntPtr.Zero ? "RunClashCheck" : "StopClashCheck");
            });
            Register("dotExportDisplayPrompt", (message, unused) => Log("DisplayPrompt", Marshal.PtrToStringAnsi(message)));
            Register("dotExportUIObjectHighlight", Struct((ref dotUIModelObjectHighlighter_t highlight) =>
                Log("Highlight", highlight.Functionality.ToString(CultureInfo.InvariantCulture), string.Join(" ", highlight.AObjects.Take(highlight.NObjects).Select(identifier => identifier.ID.ToString(CultureInfo.InvariantCulture))))));
            RegisterOperations();
        }

        /// <summary>
        /// The model's operations that only the application does. Doubles (radii, the clash
        /// check's distance) reach no handler, so they are not logged. A bent plate answers the
        /// solver's success (the API then reads it under the first part's identifier, where the
        /// model holds no plate geometry: no plate), the item made from a part is not held (its
        /// ID stays 0) and a part's shape is the path &lt;model folder&gt;/shapes/&lt;part GUID&gt;.
        /// </summary>
        private void RegisterOperations()
        {
            Register("dotExportCalculatePourUnits", (unused, unusedToo) => Log("CalculatePourUnits"));
            Register("dotExportInitFilterCache", (unused, unusedToo) => Log("InitFilterCache"));
            Register("dotExportClearFilterCache", (unused, unusedToo) => Log("ClearFilterCache"));
            Register("dotExportAddToPourUnit", Struct((ref dotPourUnit_t pour) => Log("AddToPourUnit", pour.ModelObject.Object.Identifier.ID.ToString(CultureInfo.InvariantCulture), string.Join(" ", exportedStrings))));
            Register("dotExportRemoveFromPourUnit", (clientId, unused) => Log("RemoveFromPourUnit", string.Join(" ", exportedStrings)));
            Register("dotExportSplitPart", (partId, polymesh) => Log("SplitSlab", Number(partId)));
            foreach (string entry in BentPlateEntries)
            {
                Register("dotExport" + entry, (part1Id, part2Id) =>
                {
                    Log(entry, Number(part1Id), Number(part2Id));
                    return 0;
                });
            }
            Register("dotExportConvertPartToItem", (partId, newItemId) => Log("ConvertPartToItem", Number(partId)));
            RegisterWithMoreArguments("dotExportCreateShapeFromGeometry", new Entry3((partId, length, shapeName) =>
            {
                StoredObject part = Find(new dotIdentifier_t { ID = (int)(long)partId });
                if (part == null)
                {
                    return 0;
                }
                string path = Path.Combine(ModelFolder, "shapes", part.Guid);
                WriteString(shapeName, (int)(long)length, path);
                return Log("CreateShapeFromGeometry", Number(partId), path);
            }));
            Register("dotExportGetSimilarNumberedObjects", Struct((ref dotIdentifier_t identifier) =>
            {
                string mark = NumberingMark(Find(identifier));
                if (mark == null)
                {
                    return 0;
                }
                // Handed out by the int list import, as an assembly's sub-assemblies are.
                intsToImport = model.Objects.Where(stored => NumberingMark(stored) == mark).Select(stored => stored.Id).ToList();
                return Log("SimilarNumberedObjects", identifier.ID.ToString(CultureInfo.InvariantCulture), string.Join(" ", intsToImport));
            }));
            Register("dotExportSaveAsWebModel", Struct((ref dotSaveAsWebModel_t webModel) =>
            {
                webModel.Result = 1;
                return Log("SaveAsWebModel", webModel.Filename, Selected(webModel.OnlySelected));
            }));
            Register("dotExportViewHideUnselected", (hideCompletely, drawAsSticks) =>
                Log("ShowOnlySelected", (int)(long)hideCompletely != 0 ? "Hidden" : (int)(long)drawAsSticks != 0 ? "AsSticks" : "Transparent"));
            Register("dotExportProgressBarOperation", Struct((ref dotProgressBar_t bar) =>
            {
                // The user never presses the cancel button: Canceled stays 0.
                bool known = bar.Operation >= 1 && bar.Operation <= ProgressBarOperations.Length;
                return known ? Log("ProgressBar", ProgressBarOperations[bar.Operation - 1], bar.aTitle, bar.aMessage, bar.aProgressLabel, bar.Progress.ToString(CultureInfo.InvariantCulture)) : 0;
            }));
            Register("dotExportRunClashCheckWithOptions", (betweenReferenceModels, betweenReferenceModelsAndComponents, objectsInsideReferenceModels, betweenParts, unused1, unused2, unused3, unused4, unused5) =>
            {
                // The check finds no clashes, as RunClashCheck.
                RaiseEvent("OnClashCheckDone");
                return Log("RunClashCheckWithOptions", Number(betweenReferenceModels), Number(betweenReferenceModelsAndComponents), Number(objectsInsideReferenceModels), Number(betweenParts));
            });
        }

        /// <summary>A part's part mark or an assembly's mark (prefix and start number), with its kind; null for other objects.</summary>
        private static string NumberingMark(StoredObject stored)
        {
            dotNumberingSeries_t? series = stored?.Data is StoredPart part ? part.Part.PartNumber : (stored?.Data as StoredAssembly)?.Assembly.NumberingSeries;
            return series == null ? null : stored.Data.GetType().Name + " " + series.Value.aPrefix + series.Value.StartNumber.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>An int argument as the native library hands it on, written out.</summary>
        private static string Number(IntPtr value)
        {
            return ((int)(long)value).ToString(CultureInfo.InvariantCulture);
        }

        private static string Selected(int onlySelected)
        {
            return onlySelected != 0 ? "selected" : "all";
        }

        /// <summary>Writes the operation and its values as one line of the model folder's application.log; answers done (1).</summary>
        private int Log(string operation, params string[] values)
        {
            File.AppendAllText(Path.Combine(ModelFolder, ApplicationLogFile), string.Join("\t", new[] { operation }.Concat(values)) + Environment.NewLine);
            return 1;
        }
    }
}
