// Stand-in for what only the CAD application itself does for the model interface (reports, NC and IFC files, macros, numbering, clash check, prompts, highlighting, the session log): each call is one line in the model folder's application.log, answered as done.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        /// <summary>The log of what the application was asked to do, one tab-separated line a call.</summary>
        public const string ApplicationLogFile = "application.log";

        /// <summary>The strings a client sent last (dotExportStringListHandler), e.g. an IFC export's property sets.</summary>
        private readonly List<string> exportedStrings = new List<string>();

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
