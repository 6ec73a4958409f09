using System;
using System.Collections.Generic;
using System.IO;
using GarlaDor.Model.Operations;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Internal model operations: the kinds of the model, undo, save and sharing operations sent
    /// in their structs, the printing controller the host registers, and interrupting the running
    /// command.
    /// </summary>
    public static class Operation
    {
        /// <summary>Kinds of dotModel2Operation_t; values as the host numbers them.</summary>
        public enum Model2OperationEnum { }
        /// <summary>Kinds of dotUndoOperation_t; values as the host numbers them.</summary>
        public enum UndoOperationEnum { }
        /// <summary>Directions of dotUndoOperation_t; values as the host numbers them.</summary>
        public enum UndoDirectionEnum { }
        /// <summary>Kinds of dotSaveOperation_t; values as the host numbers them.</summary>
        public enum SaveOperationEnum { }
        /// <summary>Kinds of dotSharingOperation_t; values as the host numbers them.</summary>
        public enum SharingOperationEnum { }

        /// <summary>The printing controller registered by the host, null until one is.</summary>
        internal static IPrintingController RemotePrintingController { get; set; }

        /// <summary>Interrupts the command running in the host, as the user's interrupt does.</summary>
        internal static bool Interrupt()
        {
            return DelegateProxy.Delegate.ExportDasStartCommand("Interrupt", string.Empty) > 0;
        }
    
        /// <summary>Sets an integer advanced option of the host (option type 1, integer); true when the host took it.</summary>
        public static bool dotSetAdvancedOption(string name, int value)
        {
            GarlaDor.Internal.dotGetAdvancedOption_t option = new GarlaDor.Internal.dotGetAdvancedOption_t(name, 1, 0);
            option.ValueInt = value;
            return DelegateProxy.Delegate.ExportSetAdvancedOption(ref option) != 0;
        }

        /// <summary>Writes the message to the host's session log.</summary>
        internal static int dotWriteToSessionLog(string message)
        {
            return DelegateProxy.Delegate.ExportWriteToSessionLog(message);
        }

        internal static bool ExportIFCFromSelected(string folder, string fileName, GarlaDor.Model.Operations.Operation.IFCExportViewTypeEnum viewType,
            List<string> propertySets, GarlaDor.Model.Operations.Operation.ExportBasePoint basePoint, string exportLayersAs, string objectColoring,
            GarlaDor.Model.Operations.Operation.IFCExportFlags flags, bool useTimer, bool createReport, string basePointGuid)
        {
            return ExportIFC(true, folder, fileName, viewType, propertySets, basePoint, exportLayersAs, objectColoring, flags, useTimer, createReport, basePointGuid);
        }

        internal static bool ExportIFCFromAll(string folder, string fileName, GarlaDor.Model.Operations.Operation.IFCExportViewTypeEnum viewType,
            List<string> propertySets, GarlaDor.Model.Operations.Operation.ExportBasePoint basePoint, string exportLayersAs, string objectColoring,
            GarlaDor.Model.Operations.Operation.IFCExportFlags flags, bool useTimer, bool createReport, string basePointGuid)
        {
            return ExportIFC(false, folder, fileName, viewType, propertySets, basePoint, exportLayersAs, objectColoring, flags, useTimer, createReport, basePointGuid);
        }

        /// <summary>
        /// The property set names go to the host as a string list first; the export then reads them.
        /// </summary>
        private static bool ExportIFC(bool onlySelected, string folder, string fileName, GarlaDor.Model.Operations.Operation.IFCExportViewTypeEnum viewType,
            List<string> propertySets, GarlaDor.Model.Operations.Operation.ExportBasePoint basePoint, string exportLayersAs, string objectColoring,
            GarlaDor.Model.Operations.Operation.IFCExportFlags flags, bool useTimer, bool createReport, string basePointGuid)
        {
            StringList names = new StringList();
            foreach (string name in propertySets)
            {
                names.Add(name);
            }
            ListExporter.ExportStringList(names);
            dotCreateIFCFromModel_t ifc = new dotCreateIFCFromModel_t();
            ifc.OnlySelected = Convert.ToInt32(onlySelected);
            ifc.aModelName = fileName;
            ifc.aFileFullName = Path.Combine(folder, fileName);
            ifc.aFilterName = string.Empty;
            ifc.ViewType = (int)viewType;
            ifc.UseTimer = Convert.ToInt32(useTimer);
            ifc.CreateReport = Convert.ToInt32(createReport);
            ifc.BasePoint = (int)basePoint;
            ifc.ExportLayersAs = exportLayersAs;
            ifc.ObjectColoring = objectColoring;
            ifc.IsFlatBeamsAsPlates = Convert.ToInt32(flags.IsFlatBeamsAsPlates);
            ifc.IsLocationFromOrganizer = Convert.ToInt32(flags.IsLocationFromOrganizer);
            ifc.IsLocationFromBuildingHierarchy = Convert.ToInt32(flags.IsLocationFromBuildingHierarchy);
            ifc.IsPoursEnabled = Convert.ToInt32(flags.IsPoursEnabled);
            ifc.ExportRebarSetGroupAsIndividualBars = Convert.ToInt32(flags.ExportRebarSetGroupAsIndividualBars);
            ifc.BasePointGuid = basePointGuid;
            ifc.IsAssembliesEnabled = Convert.ToInt32(flags.IsAssembliesEnabled);
            ifc.IsBoltsEnabled = Convert.ToInt32(flags.IsBoltsEnabled);
            ifc.IsWeldsEnabled = Convert.ToInt32(flags.IsWeldsEnabled);
            ifc.IsGridsEnabled = Convert.ToInt32(flags.IsGridsEnabled);
            ifc.IsRebarsEnabled = Convert.ToInt32(flags.IsRebarsEnabled);
            ifc.IsSurfaceTreatmentsAndSurfacesEnabled = Convert.ToInt32(flags.IsSurfaceTreatmentsAndSurfacesEnabled);
            ifc.UseIfcMapConversion = Convert.ToInt32(flags.UseIfcMapConversion ?? false);
            ifc.IsSpacesEnabled = Convert.ToInt32(flags.IsSpacesEnabled);
            ifc.ClientID = dotClientId_t.GetClientId();
            return DelegateProxy.Delegate.ExportCreateIFC(ref ifc) > 0 && ifc.Result > 0;
        }

        /// <summary>Exports the model to a DGN file; the counts and user come back in the outs.</summary>
        internal static int DoExportDgn(string fileName, string folder, GarlaDor.Model.Operations.Operation.ExportBasePoint basePoint, string basePointGuid,
            string objectColoring, string exportLayersAs, bool onlySelected, out int passed, out int failed, out string userName)
        {
            dotCreateDgnFromModel_t dgn = new dotCreateDgnFromModel_t();
            dgn.OnlySelected = Convert.ToInt32(onlySelected);
            dgn.aFileName = fileName;
            dgn.aFolder = folder;
            dgn.BasePoint = (int)basePoint;
            dgn.BasePointGuid = basePointGuid;
            dgn.ObjectColoring = objectColoring;
            dgn.ExportLayersAs = exportLayersAs;
            dgn.ClientID = dotClientId_t.GetClientId();
            int result = DelegateProxy.Delegate.ExportCreateDgn(ref dgn);
            passed = dgn.ExportObjectsPassed;
            failed = dgn.ExportObjectsFailed;
            userName = dgn.UserName;
            return result > 0 ? dgn.Result : result;
        }

        /// <summary>Every metadata entry of the shape: its key and its four value strings.</summary>
        internal static List<Tuple<string, List<string>>> GetShapeStructuredMetadata(string guid)
        {
            dotClientId_t clientId = dotClientId_t.GetClientId();
            List<Tuple<string, List<string>>> result = new List<Tuple<string, List<string>>>();
            List<string> flat = GetShapeStrings(DelegateProxy.Delegate.ExportGetShapeMetadata(guid, ref clientId) > 0);
            for (int i = 0; i + 4 < flat.Count; i += 5)
            {
                result.Add(new Tuple<string, List<string>>(flat[i], flat.GetRange(i + 1, 4)));
            }
            return result;
        }

        internal static bool DeleteShapeMetadata(string guid, string key)
        {
            return DelegateProxy.Delegate.ExportDeleteMetadata(guid, key);
        }

        /// <summary>The entries go to the host flattened: key, then its four value strings, for each.</summary>
        internal static bool AppendShapeMetadata(string guid, List<string> keyValues)
        {
            dotClientId_t clientId = dotClientId_t.GetClientId();
            return ExportShapeStrings(keyValues) && DelegateProxy.Delegate.ExportAppendMetadata(guid, ref clientId);
        }

        internal static List<string> GetShapeAllMetadataKeys(string guid)
        {
            dotClientId_t clientId = dotClientId_t.GetClientId();
            return GetShapeStrings(DelegateProxy.Delegate.ExportGetShapeAllMetadataKeys(guid, ref clientId) > 0);
        }

        internal static GarlaDor.Model.Operations.Operation.ShapeMetadataResult AddShapeMetadataKeyVal(string guid, string key, List<string> value)
        {
            dotClientId_t clientId = dotClientId_t.GetClientId();
            ExportShapeStrings(value);
            return (GarlaDor.Model.Operations.Operation.ShapeMetadataResult)DelegateProxy.Delegate.ExportAddShapeMetadata(guid, key, ref clientId);
        }

        internal static GarlaDor.Model.Operations.Operation.ShapeMetadataResult UpdateShapeMetadata(string guid, string key, List<string> value)
        {
            dotClientId_t clientId = dotClientId_t.GetClientId();
            ExportShapeStrings(value);
            return (GarlaDor.Model.Operations.Operation.ShapeMetadataResult)DelegateProxy.Delegate.ExportUpdateShapeMetadata(guid, key, ref clientId);
        }

        /// <summary>The four value strings of the key; empty when the shape or the key is not found.</summary>
        internal static List<string> GetShapeMetadataVal(string guid, string key)
        {
            dotClientId_t clientId = dotClientId_t.GetClientId();
            return GetShapeStrings(DelegateProxy.Delegate.ExportGetShapeMetadataVal(guid, key, ref clientId) > 0);
        }

        /// <summary>The attribute files with the suffix that the host knows (the user attribute folders); null when the host answers none.</summary>
        public static string[] dotExportGetAttributeFiles(string suffix)
        {
            dotGetAttributeFiles_t data = new dotGetAttributeFiles_t { Prefix = string.Empty, Suffix = suffix, ClientId = dotClientId_t.GetClientId() };
            return DelegateProxy.Delegate.ExportGetAttributeFiles(ref data) > 0 ? GetShapeStrings(true).ToArray() : null;
        }

        /// <summary>Tells the host the subdirectory of the model folder that the attribute files with the suffix are kept in; true when it took it.</summary>
        public static bool dotExportSetAttributeFileSubdirectory(string suffix, string subDirectory)
        {
            dotTryGetSubdirectoryFromFileName_t data = new dotTryGetSubdirectoryFromFileName_t { Prefix = string.Empty, Suffix = suffix, SubDirectory = subDirectory };
            return DelegateProxy.Delegate.ExportSetAttributeFileSubdirectory(ref data);
        }

        private static bool ExportShapeStrings(List<string> strings)
        {
            StringList list = new StringList();
            strings.ForEach(s => list.Add(s));
            return ListExporter.ExportStringList(list);
        }

        /// <summary>After a successful call the host has the strings ready in its string list.</summary>
        private static List<string> GetShapeStrings(bool called)
        {
            List<string> result = new List<string>();
            if (called)
            {
                StringList list = new StringList();
                ListExporter.ImportStringList(list);
                foreach (string s in list)
                {
                    result.Add(s);
                }
            }
            return result;
        }
    }
}
