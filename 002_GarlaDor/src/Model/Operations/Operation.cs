using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using System.Linq;
using System.IO;
using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using GarlaDor.Model;
using GarlaDor.Filtering;
using GarlaDor.Solid;
using Beam = GarlaDor.Model.Beam;
using Point = GarlaDor.Geometry3d.Point;

namespace GarlaDor.Model.Operations
{
    /// <summary>
    /// Class for model operations not related to a specific model object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1555426B-651B-4A9E-B75C-4C151E5EFB82")]
    [Serializable()]
    public static class Operation
    {
        /// <summary>
        /// Batch size for Highlight, and the length of the identifier array it sends per call.
        /// </summary>
        internal const int ENUM_DEFAULT_SIZE = 100;   /// Local system default one for enum list

        /// <summary>
        /// Instructs the model to initialise its filter cache
        /// </summary>
        internal static void InitFilterCache()
        {
            DelegateProxy.Delegate.ExportInitFilterCache();
        }

        /// <summary>
        /// Native counterpart to InitFilterCache.
        /// </summary>
        internal static void ClearFilterCache()
        {
            DelegateProxy.Delegate.ExportClearFilterCache();
        }

        /// <summary>
        /// Returns whether the given object has up-to-date numbering.
        /// </summary>
        public static bool IsNumberingUpToDate(ModelObject InputModelObject)
        {
            if (InputModelObject == null)
            {
                throw new System.ArgumentNullException("ModelObject");
            }

            // The identifier is checked before the type. An unsaved object fails with "Identifier
            // not valid" even when its type is unsupported.
            if (!InputModelObject.Identifier.IsValid())
            {
                throw new System.ArgumentException("Identifier not valid");
            }

            dotNumberingQuery_t dot = new dotNumberingQuery_t();

            // Part itself and every subclass of Part or Reinforcement go straight to the query.
            // Any other type must map to one of the four enum values below, or the call is
            // rejected.
            if (InputModelObject.GetType() == typeof(Part) ||
                InputModelObject.GetType().IsSubclassOf(typeof(Part)) ||
                InputModelObject.GetType().IsSubclassOf(typeof(Reinforcement)))
            {
                // Continue
            }
            else
            {
                switch (TypeMapper.MapTypesToIntList(new Type[] { InputModelObject.GetType() })[0])
                {
                    case ModelObject.ModelObjectEnum.SURFACE_TREATMENT:
                    case ModelObject.ModelObjectEnum.ASSEMBLY:
                    case ModelObject.ModelObjectEnum.PLATE_DEVELOPMENT:
                    case ModelObject.ModelObjectEnum.TRUSS_DEVELOPMENT:
                        break;
                    default:
                        throw new System.ArgumentException("Unsupported type for numbering check: " + (TypeMapper.MapTypesToIntList(new Type[] { InputModelObject.GetType() })[0]).ToString());
                }
            }

            dot.QueryMode = NumberingQueryModeEnum.SINGLE_ID;
            // SINGLE_ID mode queries only this object's ID. Any positive native result means the
            // numbering is up to date.
            dot.Id = InputModelObject.Identifier.ID;

            if (DelegateProxy.Delegate.ExportGetNumberingUpToDate(ref dot) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whether all parts, rebars and assemblies have up-to-date numbering.
        /// </summary>
        public static bool IsNumberingUpToDateAll()
        {
            dotNumberingQuery_t dot = new dotNumberingQuery_t();

            dot.QueryMode = NumberingQueryModeEnum.ALL_PARTS_REBARS_ASSEMBLIES;
            // The ID is unused in this mode because the query covers all parts, rebars and
            // assemblies.
            dot.Id = 0;
            return DelegateProxy.Delegate.ExportGetNumberingUpToDate(ref dot) > 0;
        }

        /// <summary>
        /// Returns if numbering is allowed on current user
        /// </summary>
        public static bool IsNumberingAllowed()
        {
            // Any positive native result means numbering is allowed.
            return DelegateProxy.Delegate.ExportGetIsNumberingAllowed() > 0;
        }

        /// <summary>
        /// Returns a list of similar numbered objects for the current model.
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare to</param>
        /// <returns>List of similar objects</returns>
        public static List<ModelObject> GetSimilarNumberedObjects(ModelObject ObjectToCompare)
        {
            List<ModelObject> list = new List<ModelObject>();

            if (ObjectToCompare == null)
            { 
                throw new ArgumentNullException(); 
            }

            if (ObjectToCompare is Part || ObjectToCompare is Assembly)
            {
                // An object with an invalid identifier gives an empty list instead of an
                // exception. Only the type check throws.
                if (ObjectToCompare.Identifier.IsValid())
                {
                    dotIdentifier_t objectIdentifier = new dotIdentifier_t();
                    objectIdentifier.ToStruct(ObjectToCompare.Identifier);
                    dotClientId_t client_id = dotClientId_t.GetClientId();

                    if (DelegateProxy.Delegate.ExportGetSimilarNumberedObjects(ref objectIdentifier, ref client_id) > 0)
                    {
                        IntList id_list = new IntList();
                        // The native call leaves the matching IDs in the list exporter, so they
                        // must be imported right after it.
                        ListExporter.ImportIntList(id_list);

                        Model NarrowModel = new Model();

                        foreach (int i in id_list)
                        {
                            ModelObject FoundModelObject = NarrowModel.SelectModelObject(new Identifier(i));

                            // IDs that can no longer be selected are skipped. The list can
                            // therefore be shorter than what the native side reported.
                            if (FoundModelObject != null)
                            { 
                                list.Add(FoundModelObject); 
                            }
                        }
                    }
                }
            }
            else
            {
                throw new ArgumentException("Unsupported type for numbering check: " + ObjectToCompare.GetType().ToString());
            }

            return list;
        }

        private static string AddDefaultExtensionAndPathForReport(string FileName)
        {
            // The check looks for a dot anywhere in the string, directories included. "v1.2_list"
            // and "C:\\a.b\\list" get no ".xsr" added.
            if (!FileName.Contains("."))
            {
                FileName += ".xsr";
            }
            // Only a backslash marks a path. Any name without one gets XS_REPORT_OUTPUT_DIRECTORY
            // prepended. Example: "Parts" with the directory "C:\\Out" becomes
            // "C:\\Out\\Parts.xsr".
            if (!FileName.Contains("\\"))
            {
                string dir = "";
                GarlaDorSettings.GetAdvancedOption("XS_REPORT_OUTPUT_DIRECTORY", ref dir);
                // A trailing separator is added only when missing, so "C:\\Out" and "C:\\Out\\"
                // both give "C:\\Out\\Parts.xsr".
                if (!dir.EndsWith("\\"))
                {
                    dir += "\\";
                }
                FileName = dir + FileName;
            }
            return FileName;
        }

        /// <summary>
        /// Creates report from the current selected objects (In model view or drawing editor) using the given report
        /// template. This creates just the report data, report needs to be opened using the File system.
        /// </summary>
        /// <param name="TemplateName">Name of the report template or full path to elements to be included in report.</param>
        /// <param name="FileName">Output file name with full path or just the output file name. In later case Tekla report output directory system setting will be used for a path</param>
        /// <param name="Title1">User defined title 1, can be used in report template</param>
        /// <param name="Title2">User defined title 2, can be used in report template</param>
        /// <param name="Title3">User defined title 3, can be used in report template</param>
        /// <returns>bool</returns>
        public static bool CreateReportFromSelected(string TemplateName, string FileName, string Title1, string Title2, string Title3)
        {
            return CreateReport(TemplateName, FileName, Title1, Title2, Title3, true);
        }

        private static bool CreateReport(string TemplateName, string FileName, string Title1, string Title2, string Title3, bool OnlySelected)
        {
            dotCreateReportFromModel_t report_settings = new dotCreateReportFromModel_t();
            bool ok = true;
            {
                // Both names need at least 4 characters. "abc" is rejected and "a.rp" is accepted.
                // The length is checked before the default extension and directory are added.
                if (TemplateName != null && TemplateName.Length > 3 && FileName != null && FileName.Length > 3)
                {
                    // The path is completed before it is copied into the settings, so the native
                    // side always gets the resolved file name.
                    FileName = AddDefaultExtensionAndPathForReport(FileName);

                    report_settings.aTemplateName = TemplateName.Clone() as string;
                    report_settings.aFileName = FileName.Clone() as string;
                    report_settings.aTitle1 = Title1.Clone() as string;
                    report_settings.aTitle2 = Title2.Clone() as string;
                    report_settings.aTitle3 = Title3.Clone() as string;
                    report_settings.OnlySelected = OnlySelected ? 1 : 0;
                    int result = DelegateProxy.Delegate.ExportCreateReport(ref report_settings);

                    if (result <= 0)
                    {
                        ok = false;
                    }
                }
                else
                {
                    // Every way into this branch ends in one of the exceptions below. The method
                    // therefore returns false only when the native call reports failure.
                    ok = false;
                    if (TemplateName == null)
                    {
                        throw new ArgumentNullException("TemplateName");
                    }
                    else if (TemplateName.Length <= 3)
                    {
                        throw new ArgumentException("TemplateName too short.");
                    }
                    if (FileName == null)
                    {
                        throw new ArgumentNullException("FileName");
                    }
                    else if (FileName.Length <= 3)
                    {
                        throw new ArgumentException("FileName too short.");
                    }
                }
            }
            return ok;
        }


        /// <summary>
        /// Displays a report
        /// </summary>
        /// <param name="FileName">FileName Output file name with full path or just the output file name. In later case  
        /// Tekla report output directory system setting will be used for a path</param>
        /// <returns>bool</returns> 
        public static bool DisplayReport(string FileName)
        {
            // Same 4-character minimum as report creation. A native failure is raised as an
            // ArgumentException rather than returned, so this method never returns false.
            if (FileName != null && FileName.Length > 3)
            {
                FileName = AddDefaultExtensionAndPathForReport(FileName);
                int result = DelegateProxy.Delegate.ExportDisplayReport(FileName);

                if (result <= 0)
                {
                    throw new ArgumentException("File not found.");
                }
            }
            else
            { 
                throw new ArgumentException("Invalid filename."); 
            }

            return true;
        }

        /// <summary>
        /// Creates a report from all objects in the model using the given report template. 
        /// This creates just the report data, report needs to be opened using the File system.
        /// </summary>
        /// <param name="TemplateName">Name of the report template or full path to elements to be included in report</param>
        /// <param name="FileName">Output file name with full path or just the output file name. 
        /// In later case Tekla report output directory system setting will be used for a path</param>
        /// <param name="Title1">User defined title 1, can be used in report template</param>
        /// <param name="Title2">User defined title 2, can be used in report template</param>
        /// <param name="Title3">User defined title 3, can be used in report template</param>
        /// <returns>Returns true if report was created</returns> 
        public static bool CreateReportFromAll(string TemplateName, string FileName, string Title1, string Title2, string Title3)
        {
            return CreateReport(TemplateName, FileName, Title1, Title2, Title3, false);
        }

        /// <summary>
        /// Creates NC-files from the objects selected in the model view
        /// </summary>
        /// <param name="NCFileSettings">NC-file settings file name</param>
        /// <param name="DestinationFolder">Folder where NC-files will be created</param>
        /// <returns>Returns true if the NC-files were created</returns>
        public static bool CreateNCFilesFromSelected(string NCFileSettings, string DestinationFolder)
        {
            var DstvOutput = string.Empty;
            // This two-argument overload is chosen over the one with defaulted parameters whenever
            // it is called with two arguments. C# prefers the candidate that needs no optional
            // arguments.
            return CreateNC(NCFileSettings, DestinationFolder, true, false, "", false, "", ref DstvOutput);
        }

        /// <summary>
        /// Creates NC-files from the objects selected in the model view
        /// </summary>
        /// <param name="NCFileSettings">NC-file settings file name</param>
        /// <param name="DestinationFolder">Folder where NC-files will be created</param>
        /// <param name="CreatePopMarks">If true create popmarks (default false)</param>
        /// <param name="PopMarkSettingsFileName">Popmark settings file name</param>
        /// <param name="CreateContourMarking">If true create contourmarking (default false)</param>
        /// <param name="ContourMarkingSettingsFileName">Contour Marking settings file name</param>
        /// <returns>Returns true if the NC-files were created</returns>
        public static bool CreateNCFilesFromSelected(string NCFileSettings, string DestinationFolder, bool CreatePopMarks = false, string PopMarkSettingsFileName = "", bool CreateContourMarking = false, string ContourMarkingSettingsFileName = "")
        {
            var DstvOutput = string.Empty;
            return CreateNC(NCFileSettings, DestinationFolder, true, CreatePopMarks, PopMarkSettingsFileName, CreateContourMarking, ContourMarkingSettingsFileName, ref DstvOutput);
        }

        /// <summary>
        /// Creates NC-files from all the objects, if similar they are combined
        /// </summary>
        /// <param name="NCFileSettings">NC-file settings file name</param>
        /// <param name="DestinationFolder">Folder where NC-files will be created</param>
        /// <returns>Returns true if the NC-files were created</returns>
        public static bool CreateNCFilesFromAll(string NCFileSettings, string DestinationFolder)
        { 
            var DstvOutput = string.Empty;
            // This two-argument overload is chosen over the one with defaulted parameters whenever
            // it is called with two arguments. C# prefers the candidate that needs no optional
            // arguments.
            return CreateNC(NCFileSettings, DestinationFolder, false, false, string.Empty, false, string.Empty, ref DstvOutput); 
        }

        /// <summary>
        /// Creates NC-files from all the objects, if similar they are combined
        /// </summary>
        /// <param name="NCFileSettings">NC-file settings file name</param>
        /// <param name="DestinationFolder">Folder where NC-files will be created</param>
        /// <param name="CreatePopMarks">If true create popmarks (default false)</param>
        /// <param name="PopMarkSettingsFileName">Popmark settings file name</param>
        /// <param name="CreateContourMarking">If true create contourmarking (default false)</param>
        /// <param name="ContourMarkingSettingsFileName">Contour Marking settings file name</param>
        /// <returns>Returns true if the NC-files were created</returns>
        public static bool CreateNCFilesFromAll(string NCFileSettings, string DestinationFolder, bool CreatePopMarks = false, string PopMarkSettingsFileName = "", bool CreateContourMarking = false, string ContourMarkingSettingsFileName = "")
        {
            var DstvOutput = string.Empty;
            return CreateNC(NCFileSettings, DestinationFolder, false, CreatePopMarks, PopMarkSettingsFileName, CreateContourMarking, ContourMarkingSettingsFileName, ref DstvOutput);
        }
        /// <summary>
        /// Creates NC file of the selected part and returns the file contents.
        /// Note that this method will not create physical NC file to the disk, but returns only the contents of the file.
        /// </summary>
        /// <param name="NCFileSettings">NC-file settings file name</param>
        /// <param name="DestinationFolder">Folder where NC-file will be created</param>
        /// <param name="PartID">Id of GarlaDor object</param>
        /// <param name="DstvOutput">String output of NC-file contents</param>
        /// <param name="CreatePopMarks">If true create popmarks (default false)</param>
        /// <param name="PopMarkSettingsFileName">Popmark settings file name</param>
        /// <param name="CreateContourMarking">If true create contourmarking (default false)</param>
        /// <param name="ContourMarkingSettingsFileName">Contour Marking settings file name</param>
        /// <returns>Returns true if NC-file was created</returns>
        public static bool CreateNCFilesByPartId(string NCFileSettings, string DestinationFolder, Identifier PartID, out string DstvOutput, bool CreatePopMarks = false, string PopMarkSettingsFileName = "", bool CreateContourMarking = false, string ContourMarkingSettingsFileName = "")
        {
            DstvOutput = string.Empty;
            var result = CreateNC(NCFileSettings, DestinationFolder, true, CreatePopMarks, PopMarkSettingsFileName, CreateContourMarking, ContourMarkingSettingsFileName, ref DstvOutput, PartID);
            // No returned content counts as failure even when the native call reported success.
            // This keeps the result and DstvOutput consistent.
            if (string.IsNullOrEmpty(DstvOutput))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates NC-files
        /// </summary>
        /// <param name="NCFileSettings">NC-file settings file name</param>
        /// <param name="DestinationFolder">Folder where NC-files will be created</param>
        /// <param name="OnlySelected">Create only from selection</param>
        /// <param name="CreatePopMarks">Create Pop Marks</param>
        /// <param name="PopMarkFileName">Pop Mark File Name</param>
        /// <param name="CreateContourMarking">Create Contour Mark</param>
        /// <param name="ContourMarkingFileName">Contour Marking Path</param>
        /// <param name="DstvOutput">Output file content in string</param>
        /// <param name="PartID">Part Identifier</param>
        /// <returns>Is NC files were created succesfully</returns>
        private static bool CreateNC(string NCFileSettings, string DestinationFolder, bool OnlySelected, bool CreatePopMarks, string PopMarkFileName, bool CreateContourMarking, string ContourMarkingFileName, ref string DstvOutput, Identifier PartID = null)
        {
            dotCreateNCFromModel_t NC_settings = new dotCreateNCFromModel_t();
            bool ok = true;
            {
                if (!string.IsNullOrEmpty(NCFileSettings))
                {
                    NC_settings.aNCFileSettingsName = NCFileSettings.Clone() as string;
                    NC_settings.aPopMarkSettingsName = PopMarkFileName.Clone() as string;
                    NC_settings.aContourMarkingSettingsName = ContourMarkingFileName.Clone() as string;
                    NC_settings.aDestinationFolderName = DestinationFolder.Clone() as string;
                    NC_settings.OnlySelected = OnlySelected ? 1 : 0;
                    NC_settings.CreatePopMarks = CreatePopMarks ? 1 : 0;
                    NC_settings.CreateContourMarking = CreateContourMarking ? 1 : 0;
                    // ExportType -1 marks this as an NC export. CreateMIS sends the same struct
                    // through the same native call with ExportType set to a MISExportTypeEnum
                    // value, 0 to 4. Reusing -1 or those values here would change which export
                    // runs.
                    NC_settings.ExportType = -1;

                    // A missing part id is replaced by a default Identifier, so the struct always
                    // carries one.
                    if (PartID == null)
                    {
                        PartID = new Identifier();
                    }

                    NC_settings.PartId.ToStruct(PartID);

                    ok = DelegateProxy.Delegate.ExportCreateNC(ref NC_settings) > 0;

                    // The file content is copied out only on success. On failure DstvOutput keeps
                    // the value the caller passed in.
                    if (ok)
                    {
                        DstvOutput = NC_settings.FileOutput;
                    }
                }
                else
                {
                    // NCFileSettings is null or empty whenever this branch runs, so one of the two
                    // exceptions below is always thrown.
                    ok = false;
                    if (NCFileSettings == null)
                    {
                        throw new ArgumentNullException("NCFileSettings");
                    }
                    else if (NCFileSettings.Length == 0)
                    {
                        throw new ArgumentException("NCFileSettings not defined.");
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Creates Engineering file of the objects selected in Model view. 
        /// MIS export settings are used during export.
        /// </summary>
        /// <param name="MISType">Engineering file type: DSTV, STEEL, KISS, EJE or EPC</param>
        /// <param name="FileName">
        /// Engineering output file name. Either pass the file name only in which case output directory +
        /// "MIS" will be added at the front. The other option is to pass the full path and file name
        /// </param>
        /// <returns>Returns true if the Engineering file was created successfully</returns>
        public static bool CreateMISFileFromSelected(Operation.MISExportTypeEnum MISType, string FileName)
        {
            return CreateMIS(MISType, FileName, true);
        }

        /// <summary>
        /// Creates Engineering file for all the objects in the model. Similar objects are combined.
        /// MIS export settings are used during export.
        /// </summary>
        /// <param name="MISType">Engineering file type: DSTV, STEEL, KISS, EJE or EPC</param>
        /// <param name="FileName">
        /// Engineering output file name. Either pass the file name only in which case output directory +
        /// "MIS" will be added at the front. The other option is to pass the full path and file name
        /// </param>
        /// <returns>Returns true if the Engineering file was created successfully</returns>
        public static bool CreateMISFileFromAll(Operation.MISExportTypeEnum MISType, string FileName)
        {
            return CreateMIS(MISType, FileName, false);
        }

        /// <summary>
        /// Creates Engineering file of the objects selected in Model view. MIS export settings are used during export.
        /// </summary>
        /// <param name="MISType">Engineering file type: DSTV, STEEL, KISS, EJE or EPC (features available on premium or Ultimate licenses)</param>
        /// <param name="FileName">
        /// Engineering output file name. Either pass the file name
        /// only in which case output directory + "MIS" will be added at the front. The other option is to pass the full path and file name
        /// </param>
        /// <param name="OnlySelected">Export only selected or all. If false then similar objects are combined</param>
        /// <returns>Returns true if the Engineering file was created successfully</returns>
        private static bool CreateMIS(Operation.MISExportTypeEnum MISType, string FileName, bool OnlySelected)
        {
            dotCreateNCFromModel_t NC_settings = new dotCreateNCFromModel_t();
            bool ok = true;
            {
                if (!string.IsNullOrEmpty(FileName))
                {
                    NC_settings.OnlySelected = OnlySelected ? 1 : 0;
                    // The enum value is sent as an int. Example: DSTV is 0 and STEEL2000 is 4.
                    // Reordering MISExportTypeEnum changes which file type is written.
                    NC_settings.ExportType = (int)MISType;
                    NC_settings.aFileName = FileName;

                    // Here a return of 1 counts as failure, so only values above 1 are treated as
                    // success. The NC path treats any value above 0 as success.
                    if (DelegateProxy.Delegate.ExportCreateNC(ref NC_settings) <= 1)
                    {
                        ok = false;
                    }
                }
                else
                {
                    // FileName is null or empty whenever this branch runs, so one of the two
                    // exceptions below is always thrown.
                    ok = false;
                    if (FileName == null)
                    {
                        throw new ArgumentNullException("FileName");
                    }
                    else if (FileName.Length == 0)
                    {
                        throw new ArgumentException("FileName not defined.");
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Creates an IFC4 model file from the selected objects.
        /// </summary>
        /// <param name="fullPathAndFileName">Full path and filename to the target IFC or IFCZIP file.</param>
        /// <param name="exportViewType">Model view type to export.</param>
        /// <param name="propertySets">Property set names to store to the exported file.</param>
        /// <param name="locationByValue"><seealso cref="ExportBasePoint"/> The base point selection value for the export.</param>
        /// <param name="exportLayersAsValue">Selects how to export CSI file layer value.</param>
        /// <param name="objectColoring">Selects exported object coloring.</param>
        /// <param name="flags">
        /// Additional export flags:
        /// Export flat beams as plates (IsFlatBeamsAsPlates)
        /// Use Organizer location settings (IsLocationFromOrganizer),
        /// Use building hierarchy location settings (IsLocationFromBuildingHierarchy),
        /// Use Organizer to export assemblies, rebars and bolts (IsAssembliesEnabled),
        /// Export pouring as IfcFlowSegment (IsPoursEnabled),
        /// Export rebars with assemblies only (IsRebarsEnabled),
        /// Export bolts with assemblies only (IsBoltsEnabled),
        /// Export surface treatments as surfaces (IsSurfaceTreatmentsAndSurfacesEnabled),
        /// Export welds with assemblies only (IsWeldsEnabled)
        /// </param>
        /// <param name="basePointGuid">Base point guid. This parameter overrides the locationByValue parameter, if the basePointGuid is set</param>
        /// <returns>True if successful, false otherwise.</returns>
        public static bool CreateIFC4ExportFromSelected(string fullPathAndFileName,
                                                        IFCExportViewTypeEnum exportViewType,
                                                        IEnumerable<string> propertySets,
                                                        ExportBasePoint locationByValue,
                                                        string exportLayersAsValue,
                                                        string objectColoring,
                                                        IFCExportFlags flags,
                                                        string basePointGuid)
        {
            bool ok = false;
            try
            {
                if (ValidateIfc4ExportInputParameters(fullPathAndFileName, exportViewType, propertySets, locationByValue, exportLayersAsValue, objectColoring, flags, basePointGuid))
                {
                    string targetFolder = Path.GetDirectoryName(fullPathAndFileName);
                    string targetFileName = Path.GetFileName(fullPathAndFileName);
                    IFCExportViewTypeEnum exportViewTypeFinal = exportViewType != IFCExportViewTypeEnum.UNDEFINED ? exportViewType : IFCExportViewTypeEnum.REFERENCE_VIEW;
                    ok = GarlaDor.ModelInternal.Operation.ExportIFCFromSelected(targetFolder,
                                                                                       targetFileName,
                                                                                       exportViewTypeFinal,
                                                                                       (propertySets != null) ? propertySets.ToList() : new List<string>(),
                                                                                       locationByValue,
                                                                                       exportLayersAsValue,
                                                                                       objectColoring,
                                                                                       flags,
                                                                                       false,
                                                                                       false,
                                                                                       !string.IsNullOrWhiteSpace(basePointGuid) ? basePointGuid : string.Empty);
                }
            }
            catch (Exception e)
            {
                GarlaDor.ModelInternal.Operation.dotWriteToSessionLog($"Ifc4 export: Exception occurred during export: {e.Message}");
            }
            return ok;
        }

        /// <summary>
        /// Creates an IFC4 model file from the all model objects.
        /// </summary>
        /// <param name="fullPathAndFileName">Full path and filename to the target IFC or IFCZIP file.</param>
        /// <param name="exportViewType">Model view type to export.</param>
        /// <param name="propertySets">Property set names to store to the exported file.</param>
        /// <param name="locationByValue"><seealso cref="ExportBasePoint"/> The base point selection value for the export.</param>
        /// <param name="exportLayersAsValue">Selects how to export CSI file layer value.</param>
        /// <param name="objectColoring">Selects exported object coloring.</param>
        /// <param name="flags">
        /// Additional export flags:
        /// Export flat beams as plates (IsFlatBeamsAsPlates),
        /// Use Organizer location settings (IsLocationFromOrganizer),
        /// Use building hierarchy location settings (IsLocationFromBuildingHierarchy),
        /// Use Organizer to export assemblies, rebars and bolts (IsAssembliesEnabled),
        /// Export pouring as IfcFlowSegment (IsPoursEnabled),
        /// Export rebars with assemblies only (IsRebarsEnabled),
        /// Export bolts with assemblies only (IsBoltsEnabled),
        /// Export surface treatments as surfaces (IsSurfaceTreatmentsAndSurfacesEnabled),
        /// Export welds with assemblies only (IsWeldsEnabled)
        /// </param>
        /// <param name="basePointGuid">Base point guid. This parameter overrides the locationByValue parameter, if the basePointGuid is set</param>
        /// <returns>True if successful, false otherwise.</returns>
        public static bool CreateIFC4ExportFromAll(string fullPathAndFileName,
                                                            IFCExportViewTypeEnum exportViewType,
                                                            IEnumerable<string> propertySets,
                                                            ExportBasePoint locationByValue,
                                                            string exportLayersAsValue,
                                                            string objectColoring,
                                                            IFCExportFlags flags,
                                                            string basePointGuid)
        {
            bool ok = false;
            try
            {
                if (ValidateIfc4ExportInputParameters(fullPathAndFileName, exportViewType, propertySets, locationByValue, exportLayersAsValue, objectColoring, flags, basePointGuid))
                {
                    string targetFolder = Path.GetDirectoryName(fullPathAndFileName);
                    string targetFileName = Path.GetFileName(fullPathAndFileName);
                    IFCExportViewTypeEnum exportViewTypeFinal = exportViewType != IFCExportViewTypeEnum.UNDEFINED ? exportViewType : IFCExportViewTypeEnum.REFERENCE_VIEW;
                    ok = GarlaDor.ModelInternal.Operation.ExportIFCFromAll(targetFolder,
                                                 targetFileName,
                                                 exportViewTypeFinal,
                                                 (propertySets != null) ? propertySets.ToList() : new List<string>(),
                                                 locationByValue,
                                                 exportLayersAsValue,
                                                 objectColoring,
                                                 flags,
                                                 false,
                                                 false,
                                                 !string.IsNullOrWhiteSpace(basePointGuid) ? basePointGuid : string.Empty);
                }
            }
            catch (Exception e)
            {
                GarlaDor.ModelInternal.Operation.dotWriteToSessionLog($"Ifc4 export: Exception occurred during export: {e.Message}");
            }
            return ok;
        }


        //Validates input parameters of the IFC4 export methods.
        private static bool ValidateIfc4ExportInputParameters(string fullPathAndFileName,
                                                              IFCExportViewTypeEnum exportViewType,
                                                              IEnumerable<string> propertySets,
                                                              ExportBasePoint locationByValue,
                                                              string exportLayersAsValue,
                                                              string objectColoring,
                                                              IFCExportFlags flags,
                                                              string basePointGuid)
        {
            if (string.IsNullOrWhiteSpace(fullPathAndFileName))
            {
                GarlaDor.ModelInternal.Operation.dotWriteToSessionLog($"Ifc4 export: Invalid target file name and path.");
                return false;
            }

            // The extension comparison ignores case. "model.IFC" and "model.IfcZip" pass.
            // "model.ifc.zip" has the extension ".zip" and is rejected.
            if (string.Compare(Path.GetExtension(fullPathAndFileName), ".ifc", StringComparison.OrdinalIgnoreCase) != 0 &&
                string.Compare(Path.GetExtension(fullPathAndFileName), ".ifcZip", StringComparison.OrdinalIgnoreCase) != 0)
            {
                GarlaDor.ModelInternal.Operation.dotWriteToSessionLog($"Ifc4 export: incorrect file extension, needs to be either .ifc or .ifcZip");
                return false;
            }

            // UNDEFINED is rejected here. The export methods therefore only continue with a
            // defined view type.
            if (exportViewType == IFCExportViewTypeEnum.UNDEFINED)
            {
                GarlaDor.ModelInternal.Operation.dotWriteToSessionLog($"Ifc4 export: View type is undefined.");
                return false;
            }

            // Any existing file at the target path is deleted only after the name, extension and
            // view type checks have passed, so a rejected export leaves it in place. If the
            // delete throws, for example on a locked file, the exception goes to the catch in the
            // calling export method, which logs it and returns false.
            if (File.Exists(fullPathAndFileName))
            {
                File.Delete(fullPathAndFileName);
            }
            return true;
        }

        /// <summary>
        /// Creates DGNv8 export from the objects selected in Model view. 
        /// </summary>
        /// <param name="FileName">
        /// DGN file name. File extension .DGN is automatically added to the end of the file name. 
        /// Pass the file name only (mydgn.dgn)
        /// </param>
        /// <param name="Folder">
        /// Export file location (dgn)
        /// </param>
        /// <param name="BasePoint">
        /// ExportBasePoint.GLOBAL = 0
        /// ExportBasePoint.WORK_PLANE = 1
        /// ExportBasePoint.BASE_POINT = 2
        /// </param>
        public static bool CreateDGNv8Export(String FileName, String Folder, 
          ExportBasePoint BasePoint, 
          String BasePointGuid,
          String ObjectColoring,
          String ExportLayersAs,
          bool OnlyFromSelectedObjects
          )
        {
	        int Unused1, Unused2;
	        string Unused3;
	        // Only the return code is used. The three out values are discarded.
	        var result = GarlaDor.ModelInternal.Operation.DoExportDgn(FileName, Folder, BasePoint, BasePointGuid, ObjectColoring, ExportLayersAs, OnlyFromSelectedObjects, out Unused1, out Unused2, out Unused3);
	        return result > 0;
        }


        /// <summary>
        /// Executes a tekla macro. System will wait for the user to finish
        /// </summary>
        /// <param name="FileName">File name of the macro file. If full path is not specified then USER macros folder is assumed</param>
        /// <returns></returns>
        public static bool RunMacro(string FileName)
        {
            if (DelegateProxy.Delegate.ExportRunMacro(FileName) > 0)
            { 
                return true; 
            }
            return false;
        }

        /// <summary>
        /// Returns whether a macro is running
        /// </summary>
        /// <returns></returns>
        public static bool IsMacroRunning()
        {
            bool running = false;
            if (DelegateProxy.Delegate.IsMacroRunning() > 0)
            {
                running = true;
            }

            return running;
        }

        /// <summary>
        /// Opens a model. Use this only in event handlers, not to initialize a main or a dialog.
        /// </summary>
        /// <param name="ModelFolder"></param>
        /// <returns>true if succesful; otherwise false</returns>
        [Obsolete("Use the method in ModelHandler class instead. Will be removed in near future.")]
        public static bool Open(String ModelFolder)
        {
            // Opens without the autosaved copy.
            return Open(ModelFolder, false);
        }

        /// <summary>
        /// Opens a model. Use this only in event handlers, not to initialize a main or a dialog.
        /// </summary>
        /// <param name="ModelFolder"></param>
        /// <param name="OpenAutoSaved"></param>
        /// <returns>true if successful; otherwise false</returns>
        [Obsolete("Use the method in ModelHandler class instead. Will be removed in near future.")]
        public static bool Open(String ModelFolder, bool OpenAutoSaved)
        {
            // Each call creates a new ModelHandler.
            return new ModelHandler().Open(ModelFolder, OpenAutoSaved);
        }

        /// <summary>
        /// Checks whether a model is autosaved.
        /// </summary>
        /// <param name="ModelFolder"></param>
        /// <returns>true if object is autosaved; otherwise false</returns>
        [Obsolete("Use the method in ModelHandler class instead. Will be removed in near future.")]
        public static bool IsModelAutoSaved(String ModelFolder)
        {
            return new ModelHandler().IsModelAutoSaved(ModelFolder);
        }

        /// <summary>
        /// Saves the model as web model. 
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static bool SaveAsWebModel(String Filename)
        {
            return CreateWebModel(Filename, false);
        }

        /// <summary>
        /// Saves only the selected objects as web model
        /// </summary>
        /// <param name="Filename">
        /// Example: Filename =  c:\Temp\Webmodel1.txmz;c:\Temp\Webmodel2.txmz'
        /// For multimodels, you can give the file names as a semi colon separated list in the order of models in multimodel">
        /// </param>
        /// <returns></returns>
        public static bool SaveSelectedAsWebModel(String Filename)
        {
            // A semicolon-separated list of file names is passed through unchanged.
            return CreateWebModel(Filename, true);
        }

        private static bool CreateWebModel(String Filename, bool OnlySelected)
        {
            dotSaveAsWebModel_t web_model_settings = new dotSaveAsWebModel_t();
            bool ok = false;
            web_model_settings.Filename = Filename.Clone() as string;
            web_model_settings.OnlySelected = OnlySelected ? 1 : 0;
            // Success needs both a nonzero call result and a nonzero Result field in the settings.
            if (DelegateProxy.Delegate.ExportSaveAsWebModel(ref web_model_settings) != 0)
            {
                ok = web_model_settings.Result != 0;
            }

            return ok;
        }



        /// <summary>
        /// Method that performs cast unit conversion for a selected Part object. The original Part instance is converted into a corresponding Brep object.
        /// </summary>
        /// <param name="originalPart">
        ///     The input Part instance to convert.
        ///     Must be either an instance of CastUnitBottom class or a CastUnitMesh instance
        /// </param>
        /// <param name="newItem">
        ///     The result of the conversion. It is a corresponding Brep instance but the actual type of conversion depends on the given input Part.
        ///     A CastUnitBottom instance will generate a ConcreteSolid, whereas a CastUnitMesh instance will result in a FacetedSurface Brep.
        ///     Note: The boolean method result will be used to set the instance state
        /// </param>
        /// <returns>True if the operation was successful, False otherwise</returns>
        public static bool ConvertPartToItem(in Part originalPart, out Brep newItem)
        {
            if (originalPart == null)
            {
                throw new ArgumentNullException("Input cannot be null");
            }

            int outputObjectID = 0;
            // newItem always holds a value when the method returns. On failure it is an empty
            // Brep.
            newItem = new Brep();

            if (DelegateProxy.Delegate.ExportConvertPartToItem(originalPart.Identifier.ID, ref outputObjectID) != 0)
            {
                Identifier identifier = new Identifier(outputObjectID);
                // The method returns true even if the created object cannot be selected as a Brep.
                // In that case newItem is null.
                newItem = new Model().SelectModelObject(identifier) as Brep;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method that exports the geometric information of a selected Part onto a Shape.
        /// The original Part instance is converted into a corresponding Shape file, and the absolute path is returned as a string.
        ///
        /// Any Parts that has solid geometry can be exported as Shapes.
        /// Solid geometry can be obtained using Tekla Open API methods Solid.GetSolid or Solid.ApplyRestrictedCuttings
        /// </summary>
        /// <param name="originalPart">
        ///     The input Part instance to convert and export.        
        /// </param>
        /// <returns>An identifier string for the exported Shape's absoulute path, empty string in case of failure</returns>
        public static string CreateShapeFromGeometry(Part originalPart)
        {
            if (originalPart == null)
            {
                throw new ArgumentNullException("Input cannot be null");
            }

            string outputShapeIdentifier = "";

            // A failed native call gives an empty string, never null.
            if (DelegateProxy.Delegate.ExportCreateShapeFromGeometry(originalPart.Identifier.ID, ref outputShapeIdentifier) != 0)
            {
                return outputShapeIdentifier;
            }
            return "";
        }

        /// <summary>
        /// Moves an object with a vector.
        /// </summary>
        /// <param name="Object">Object to be moved.</param>
        /// <param name="TranslationVector">Vector used to move the object. 
        /// The vector should be from global origin so that global origin becomes the new locations origin.</param>
        /// <returns>True if successful.</returns>
        public static bool MoveObject(ModelObject Object, Vector TranslationVector)
        {
            bool result = false;
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            // The translation vector goes in Point1. The move manipulation type tells the native
            // side to treat it as a vector.
            manipulation_settings.Point1.ToStruct(TranslationVector);
            manipulation_settings.Identifier.ToStruct(Object.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_MOVE_OBJECT_WITH_VECTOR;
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) != 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        ///  Moves an object with coordinatesystem.
        /// </summary>
        /// <param name="Object">Object to be moved.</param>
        /// <param name="StartCoordinateSystem">CoordinateSystem where the object is located on before manipulation.
        /// OriginValue is always Global 0,0,0.</param>
        /// <param name="EndCoordinateSystem">CoordinateSystem where the object is moved to. OriginValue is the Translation vector</param>
        /// <returns>True if successful.</returns>
        public static bool MoveObject(ModelObject Object, CoordinateSystem StartCoordinateSystem, CoordinateSystem EndCoordinateSystem)
        {
            bool result = false;
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            // Each coordinate system is sent as three points: origin, origin plus AxisX, and
            // origin plus AxisY. Example: origin (0,0,0), AxisX (1,0,0) and AxisY (0,1,0) give
            // (0,0,0), (1,0,0) and (0,1,0).
            manipulation_settings.Point1.ToStruct(StartCoordinateSystem.Origin);
            manipulation_settings.Point2.ToStruct(StartCoordinateSystem.Origin + StartCoordinateSystem.AxisX);
            manipulation_settings.Point3.ToStruct(StartCoordinateSystem.Origin + StartCoordinateSystem.AxisY);
            manipulation_settings.EndPoint1.ToStruct(EndCoordinateSystem.Origin);
            manipulation_settings.EndPoint2.ToStruct(EndCoordinateSystem.Origin + EndCoordinateSystem.AxisX);
            manipulation_settings.EndPoint3.ToStruct(EndCoordinateSystem.Origin + EndCoordinateSystem.AxisY);
            manipulation_settings.Identifier.ToStruct(Object.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_MOVE_OBJECT_WITH_COORDINATESYSTEM;
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) != 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Copies an object with vector.
        /// </summary>
        /// <param name="Object">Object to be copied.</param>
        /// <param name="CopyVector">Vector vector used to identify the new location of the copy. 
        /// The vector should be from global origin so that global origin becomes the new locations origin.</param>
        /// <returns>Copy of the given object.</returns>
        public static ModelObject CopyObject(ModelObject Object, Vector CopyVector)
        {
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            ModelObject model_object = null;
            manipulation_settings.Point1.ToStruct(CopyVector);
            manipulation_settings.Identifier.ToStruct(Object.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_COPY_OBJECT_WITH_VECTOR;
            // The copy's ID comes back in Result. The method returns null when the call fails or
            // that ID cannot be selected.
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) != 0)
            {
                Identifier id = new Identifier();
                manipulation_settings.Result.FromStruct(id);
                Model model = new Model();
                model_object = model.SelectModelObject(id);
            }
            return model_object;
        }

        /// <summary>
        /// Copies an object with coordinatesystem.
        /// </summary>
        /// <param name="Object">Object to be copied.</param>
        /// <param name="StartCoordinateSystem">CoordinateSystem where the object is located on before manipulation.
        /// OriginValue is always Global 0,0,0.</param>
        /// <param name="EndCoordinateSystem">CoordinateSystem where the object is copied to.</param>
        /// <returns>Copy of the given object.</returns>
        public static ModelObject CopyObject(ModelObject Object, CoordinateSystem StartCoordinateSystem, CoordinateSystem EndCoordinateSystem)
        {
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            ModelObject model_object = null;
            manipulation_settings.Point1.ToStruct(StartCoordinateSystem.Origin);
            manipulation_settings.Point2.ToStruct(StartCoordinateSystem.Origin + StartCoordinateSystem.AxisX);
            manipulation_settings.Point3.ToStruct(StartCoordinateSystem.Origin + StartCoordinateSystem.AxisY);
            manipulation_settings.EndPoint1.ToStruct(EndCoordinateSystem.Origin);
            manipulation_settings.EndPoint2.ToStruct(EndCoordinateSystem.Origin + EndCoordinateSystem.AxisX);
            manipulation_settings.EndPoint3.ToStruct(EndCoordinateSystem.Origin + EndCoordinateSystem.AxisY);
            manipulation_settings.Identifier.ToStruct(Object.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_COPY_OBJECT_WITH_COORDINATESYSTEM;
            // The copy's ID comes back in Result. The method returns null when the call fails or
            // that ID cannot be selected.
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) != 0)
            {
                Identifier id = new Identifier();
                manipulation_settings.Result.FromStruct(id);
                Model model = new Model();
                model_object = model.SelectModelObject(id);
            }
            return model_object;
        }

        /// <summary>
        /// Combines two objects.
        /// </summary>
        /// <param name="ObjectToCombineTo">Object to be modified.</param>
        /// <param name="ObjectToBeCombined">Object that will be combined to the first one.</param>
        /// <returns>result object.</returns>
        public static Beam Combine(Beam ObjectToCombineTo, Beam ObjectToBeCombined)
        {
            Beam result = new Beam();
            // The combined result keeps the identifier of ObjectToCombineTo. That object is
            // re-read after the call.
            result.Identifier = ObjectToCombineTo.Identifier;
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            manipulation_settings.Identifier.ToStruct(ObjectToCombineTo.Identifier);
            manipulation_settings.Identifier2.ToStruct(ObjectToBeCombined.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_COMBINE_PARTS;
            // Select runs only after a successful manipulation, because || short-circuits. Either
            // failure gives null.
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) == 0 || !result.Select())
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Combines two objects.
        /// </summary>
        /// <param name="ObjectToCombineTo">Object to be modified.</param>
        /// <param name="ObjectToBeCombined">Object that will be combined to the first one.</param>
        /// <returns>result object.</returns>
        public static SingleRebar Combine(SingleRebar ObjectToCombineTo, SingleRebar ObjectToBeCombined)
        {
            SingleRebar result = new SingleRebar();
            result.Identifier = ObjectToCombineTo.Identifier;
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            manipulation_settings.Identifier.ToStruct(ObjectToCombineTo.Identifier);
            manipulation_settings.Identifier2.ToStruct(ObjectToBeCombined.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_COMBINE_REBARS;
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) == 0 || !result.Select())
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Combines two Rebars.
        /// </summary>
        /// <param name="ObjectToCombineTo">RebarGroup to be modified.</param>
        /// <param name="ObjectToBeCombined">RebarGroup that will be combined to the first one.</param>
        /// <returns>Reults RebarGrop.</returns>
        public static RebarGroup Combine(RebarGroup ObjectToCombineTo, RebarGroup ObjectToBeCombined)
        {
            // Curved stirrup groups are rejected before any native call. ObjectToCombineTo is
            // checked first and named in the exception.
            if (ObjectToCombineTo.StirrupType == GarlaDor.Model.RebarGroup.RebarGroupStirrupTypeEnum.STIRRUP_TYPE_TAPERED_CURVED)
            {
                throw new ArgumentException("This operation is not supported for Curved Reinforcements", "ObjectToCombineTo");
            }
            else if (ObjectToBeCombined.StirrupType == GarlaDor.Model.RebarGroup.RebarGroupStirrupTypeEnum.STIRRUP_TYPE_TAPERED_CURVED)
            {
                throw new ArgumentException("This operation is not supported for Curved Reinforcements", "ObjectToBeCombined");
            }
            RebarGroup result = new RebarGroup();
            result.Identifier = ObjectToCombineTo.Identifier;
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            manipulation_settings.Identifier.ToStruct(ObjectToCombineTo.Identifier);
            manipulation_settings.Identifier2.ToStruct(ObjectToBeCombined.Identifier);
            // Rebar groups and single rebars use the same combine type.
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_COMBINE_REBARS;
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) == 0 || !result.Select())
            {
                result = null;
            }
            return result;
        }


        /// <summary>
        /// Splits a given object with a point.
        /// </summary>
        /// <param name="Object">Object to be splitted.</param>
        /// <param name="SplitPoint">Point used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static Beam Split(Beam Object, Point SplitPoint)
        {
            return SplitPartWithOnePoint<Beam>(Object, SplitPoint);
        }

        /// <summary>
        /// Splits a given object with a point.
        /// </summary>
        /// <param name="Object">Object to be splitted.</param>
        /// <param name="SplitPoint">Point used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static PolyBeam Split(PolyBeam Object, Point SplitPoint)
        {
            return SplitPartWithOnePoint<PolyBeam>(Object, SplitPoint);
        }

        /// <summary>
        /// Splits a given object with a point.
        /// </summary>
        /// <param name="Object">Object to be splitted.</param>
        /// <param name="SplitPoint">Point used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static LoftedPlate Split(LoftedPlate Object, Point SplitPoint)
        {
            return SplitPartWithOnePoint<LoftedPlate>(Object, SplitPoint);
        }

        private static T SplitPartWithOnePoint<T>(T Object, Point SplitPoint) where T : Part
        {
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            T newobject = null;
            manipulation_settings.Point1.ToStruct(SplitPoint);
            manipulation_settings.Identifier.ToStruct(Object.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_SPLIT_OBJECT;
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) != 0)
            {
                Identifier id = new Identifier();
                manipulation_settings.Result.FromStruct(id);
                Model model = new Model();
                // The new object is cast to T. If the created object is of another type, the
                // result is null even though the split was done.
                newobject = model.SelectModelObject(id) as T;
            }

            return newobject;
        }

        private static Reinforcement SplitRebar(Reinforcement Object, Line SplitLine)
        {
            Reinforcement newobject = null;
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            // The split line is sent as two points: Origin and Origin plus Direction. Example:
            // origin (0,0,0) with direction (0,0,1000) gives (0,0,0) and (0,0,1000).
            manipulation_settings.Point1.ToStruct(SplitLine.Origin);
            manipulation_settings.Point2.ToStruct(SplitLine.Origin + SplitLine.Direction);
            manipulation_settings.Identifier.ToStruct(Object.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_SPLIT_OBJECT;
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) != 0)
            {
                Identifier id = new Identifier();
                manipulation_settings.Result.FromStruct(id);
                Model model = new Model();
                newobject = model.SelectModelObject(id) as Reinforcement;
            }
            return newobject;
        }

        /// <summary>
        /// Splits a given object with an 3dline.
        /// </summary>
        /// <param name="Object">Object to be splitted.</param>
        /// <param name="SplitLine">3dline used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static SingleRebar Split(SingleRebar Object, Line SplitLine)
        {
            return SplitRebar(Object, SplitLine) as SingleRebar;
        }

        /// <summary>
        /// Splits a given object with an 3dline.
        /// </summary>
        /// <param name="Object">Object to be splitted.</param>
        /// <param name="SplitLine">3dline used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static CurvedRebarGroup Split(CurvedRebarGroup Object, Line SplitLine)
        {
            // The result is null if the created object is not a CurvedRebarGroup.
            return SplitRebar(Object, SplitLine) as CurvedRebarGroup;
        }
        /// <summary>
        /// Splits a given object with an 3dline.
        /// </summary>
        /// <param name="Object">Object to be splitted.</param>
        /// <param name="SplitLine">3dline used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static CircleRebarGroup Split(CircleRebarGroup Object, Line SplitLine)
        {
            return SplitRebar(Object, SplitLine) as CircleRebarGroup;
        }
        /// <summary>
        /// Splits a given object with an 3dline.
        /// </summary>
        /// <param name="Object">Object to be splitted.</param>
        /// <param name="SplitLine">3dline used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static RebarGroup Split(RebarGroup Object, Line SplitLine)
        {
            return SplitRebar(Object, SplitLine) as RebarGroup;
        }

        /// <summary>
        /// Splits a contour plate with a polygon
        /// </summary>
        /// <param name="Object">Object to split</param>
        /// <param name="SplitPolygon">3dPolygon used for splitting.</param>
        /// <returns>The object that was created.</returns>
        public static ContourPlate Split(ContourPlate Object, Polygon SplitPolygon)
        {
            ContourPlate newobject = null;
            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            SplitPolygon.ToStruct(ref manipulation_settings.Polygon);
            manipulation_settings.Identifier.ToStruct(Object.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_SPLIT_OBJECT;
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) != 0)
            {
                Identifier id = new Identifier();
                manipulation_settings.Result.FromStruct(id);
                Model model = new Model();
                newobject = model.SelectModelObject(id) as ContourPlate;
            }

            return newobject;
        }

        /// <summary>
        /// Splits a slab with Polymesh.
        /// </summary>
        /// <param name="PartId">PartId for part to split</param>
        /// <param name="Polymesh">List of 4 corners of the Polymesh for cutting</param>
        /// <returns>Process result.</returns>
        public static bool SplitSlab(int PartId, GarlaDor.Geometry3d.FacetedBrep Polymesh)
        {
            // IDs below 1 and a null mesh give false without a native call.
            if (PartId < 1 || Polymesh == null)
            {
                return false;
            }
            dotPolymeshObject_t ps_data = new dotPolymeshObject_t();
            // The client ID goes into the struct so the native side can return data to this
            // client.
            ps_data.Polymesh.ClientId = dotClientId_t.GetClientId();
            GarlaDor.Model.Polymesh.ConvertToStruct(Polymesh, ref ps_data.Polymesh);
            return GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportSplitPart(PartId, ref ps_data) != 0;
        }

        /// <summary>
        /// Ungroups the given reinforcement into single rebars.
        /// </summary>
        /// <param name="Reinforcement">The reinforcement to ungroup.</param>
        /// <returns>A ModelObjectEnumerator containing the ungrouped parts.</returns>
        private static ModelObjectEnumerator UngroupReinforcement(Reinforcement Reinforcement)
        {
            if (Reinforcement == null)
            {
                throw new System.ArgumentNullException("Reinforcement");
            }
            if (!Reinforcement.Identifier.IsValid())
            {
                throw new System.ArgumentException("Reinforcement");
            }
            ArrayList ObjectArray = new ArrayList();
            ArrayList TypeArray = new ArrayList();
            IntList ungroupedRebarIds = new IntList();

            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            manipulation_settings.Identifier.ToStruct(Reinforcement.Identifier);
            manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_UNGROUP_REBARS;
            manipulation_settings.ClientID = dotClientId_t.GetClientId();
            // On a failed call the ID list stays empty. The caller then gets an empty enumerator
            // instead of an exception.
            if (DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings) > 0)
            {
                GarlaDor.ModelInternal.ListExporter.ImportIntList(ungroupedRebarIds);
            }

            foreach (int id in ungroupedRebarIds)
            {
                ObjectArray.Add(new Identifier(id));
                // Every entry is typed as SINGLEREBAR, because ungrouping always produces single
                // rebars.
                TypeArray.Add(ModelObject.ModelObjectEnum.SINGLEREBAR);
            }

            return new ModelObjectEnumerator(ObjectArray, TypeArray);
        }

        /// <summary>
        /// Ungroups the objects of the selected RebarGroup.
        /// </summary>
        /// <param name="Reinforcement">RebarGroup to be ungrouped.</param>
        /// <returns>ModelObjectEnumerator list of the parts.</returns>
        public static ModelObjectEnumerator Ungrouping(RebarGroup Reinforcement)
        {
            return UngroupReinforcement(Reinforcement);
        }

        /// <summary>
        /// Ungroups the objects of the selected RebarMesh.
        /// </summary>
        /// <param name="Reinforcement">RebarGroup to be ungrouped.</param>
        /// <returns>ModelObjectEnumerator list of the parts.</returns>
        public static ModelObjectEnumerator Ungrouping(RebarMesh Reinforcement)
        {
            return UngroupReinforcement(Reinforcement);
        }

        /// <summary>
        /// Groups the selected parts to a RebarGroup.
        /// </summary>
        /// <param name="RebarList">List of reinforcements to group.</param>
        /// <returns>Identifier of the RebarGroup.</returns>
        public static RebarGroup Group(IEnumerable RebarList)
        {
            if (RebarList == null)
            {
                throw new System.ArgumentNullException("RebarList");
            }

            int returnvalue = 0;

            // Items that are not Reinforcement, or that have an invalid identifier, are skipped
            // without error.
            System.Collections.IEnumerator enu = RebarList.GetEnumerator();
            IntList ids = new IntList();
            while (enu.MoveNext() != false)
            {
                Reinforcement reinf = enu.Current as Reinforcement;
                if (reinf != null && reinf.Identifier.IsValid())
                {
                    ids.Add(reinf.Identifier.ID);
                }
            }

            dotManipulateObject_t manipulation_settings = new dotManipulateObject_t();
            // The IDs reach the native side through the list exporter and not through the struct.
            // They must be exported before the call. With no valid IDs, or a failed export, no
            // call is made and the method returns null.
            if (ids.Count > 0 && GarlaDor.ModelInternal.ListExporter.ExportIntList(ids))
            {
                manipulation_settings = new dotManipulateObject_t();
                manipulation_settings.ManipulationType = (int)ObjectManipulationTypeEnum.DOT_GROUP_REBARS;
                manipulation_settings.ClientID = dotClientId_t.GetClientId();
                returnvalue = DelegateProxy.Delegate.ExportManipulateObject(ref manipulation_settings);
            }

            RebarGroup obj = null;
            // The new group's ID is read back from the struct's Identifier after the call. The
            // group is then selected so the caller gets a fully loaded RebarGroup, or null.
            if (returnvalue > 0 && manipulation_settings.Identifier.ID > 0)
            {
                obj = new RebarGroup();
                obj.Identifier.ID = manipulation_settings.Identifier.ID;
                if (!obj.Select())
                    obj = null;
            }

            return obj;
        }

        /// <summary>
        /// Displays selected objects and hides unselected.
        /// </summary>
        /// <param name="UnselectedMode">How to display unselected objects.</param>
        public static void ShowOnlySelected(UnselectedModeEnum UnselectedMode)
        {
            // Each mode maps to a pair of flags: Hidden is (true, false), Transparent is (false,
            // false) and AsSticks is (false, true). A value outside the enum does nothing.
            switch (UnselectedMode)
            {
                case UnselectedModeEnum.Hidden:
                    DelegateProxy.Delegate.ExportViewHideUnselected(true, false);
                    break;
                case UnselectedModeEnum.Transparent:
                    DelegateProxy.Delegate.ExportViewHideUnselected(false, false);
                    break;
                case UnselectedModeEnum.AsSticks:
                    DelegateProxy.Delegate.ExportViewHideUnselected(false, true);
                    break;
            }
        }

        private static void FaceVerticesToPolygon(ref dotPolygon_t facePolygon, IList<Point> currentLoopPoints)
        {
            // nPoints is set to the list length. Callers here pass exactly four points.
            facePolygon.nPoints = currentLoopPoints.Count;
            for (int i = 0; i < currentLoopPoints.Count; ++i)
            {
                facePolygon.aX[i] = currentLoopPoints[i].X;
                facePolygon.aY[i] = currentLoopPoints[i].Y;
                facePolygon.aZ[i] = currentLoopPoints[i].Z;
            }
        }

        private static IList<Point> SolidFaceToPointList(GarlaDor.Solid.Face solidFace)
        {
            IList<Point> polygonList = new List<Point>();
            LoopEnumerator loopEnumerator = solidFace.GetLoopEnumerator();
            // Only the vertices of the first loop are used. A face with no loops gives an empty
            // list, which then fails the four-point check in the list-based overload.
            if (loopEnumerator.MoveNext())
            {
                VertexEnumerator vertexEnumerator = loopEnumerator.Current.GetVertexEnumerator();
                while (vertexEnumerator.MoveNext())
                {
                    polygonList.Add(vertexEnumerator.Current);
                }
            }
            return polygonList;
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// /// <param name="part1">The first part.</param>
        /// <param name="part2">The second part.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByParts(Part part1, Part part2, BentPlate.BendShape bendShape)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null)
            {
                // On OK the bent plate takes part1's identifier. The same ID is then re-selected
                // as a BentPlate. If the selection fails, the result is null.
                BentPlateGeometrySolver.OperationStatus consolidatedStatus = (BentPlateGeometrySolver.OperationStatus)DelegateProxy.Delegate.ExportCreateBentPlateByParts(part1.Identifier.ID, part2.Identifier.ID, (int)bendShape);

                if (consolidatedStatus == BentPlateGeometrySolver.OperationStatus.Success)
                {
                    result = new BentPlate();
                    result.Identifier = part1.Identifier;
                    if (!result.Select())
                    {
                        result = null;
                    }
                }
                else
                {
                    // For any status other than OK, result stays null and the status goes to
                    // ThrowConnectiveGeometryException.
                    BentPlateGeometrySolver.ThrowConnectiveGeometryException(consolidatedStatus);
                }
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="part2">The second part.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByParts(Part part1, Part part2)
        {
            return CreateBentPlateByParts(part1, part2, BentPlate.BendShape.Cylindrical);
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="radius">The radius circular arc.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByParts(Part part1, Part part2, double radius)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null)
            {
                BentPlateGeometrySolver.OperationStatus consolidatedStatus = (BentPlateGeometrySolver.OperationStatus)DelegateProxy.Delegate.ExportCreateBentPlateByPartsAndRadius(part1.Identifier.ID, part2.Identifier.ID, radius);
                if (consolidatedStatus == BentPlateGeometrySolver.OperationStatus.Success)
                {
                    result = new BentPlate();
                    result.Identifier = part1.Identifier;
                    if (!result.Select())
                    {
                        result = null;
                    }
                }
                else
                {
                    BentPlateGeometrySolver.ThrowConnectiveGeometryException(consolidatedStatus);
                }
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Method to create a conical bent plate based on an aperture angle. The radius is defined as the distance at the edge between the two parts.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="largestRadius">The radius at the edge between the two parts.</param>
        /// <param name="halfAperture">The aperture of the cone.</param>
        /// <returns>The calculated conical Bentplate.</returns>
        public static BentPlate CreateConicalBentPlateByPartsAndAperture(Part part1, Part part2, double largestRadius, double halfAperture)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null)
            {
                // The radius and half-aperture go to the native solver unchanged. No range check
                // is made here.
                BentPlateGeometrySolver.OperationStatus consolidatedStatus = (BentPlateGeometrySolver.OperationStatus)DelegateProxy.Delegate.ExportCreateConicalBentPlateByPartsAndRadiusAperture(
                    part1.Identifier.ID,
                    part2.Identifier.ID,
                    largestRadius,
                    halfAperture);
                if (consolidatedStatus == BentPlateGeometrySolver.OperationStatus.Success)
                {
                    result = new BentPlate();
                    result.Identifier = part1.Identifier;
                    if (!result.Select())
                    {
                        result = null;
                    }
                }
                else
                {
                    BentPlateGeometrySolver.ThrowConnectiveGeometryException(consolidatedStatus);
                }
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Create a new Conical bent plate with two existing radiuses, the smaller one between part1 and part2.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="firstRadius">The radius of the plane in closest to part1.</param>
        /// <param name="secondRadius">The radius of the plane in closest to part2.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateConicalBentPlateByPartsAndTwoRadiuses(Part part1, Part part2, double firstRadius, double secondRadius)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null)
            {
                BentPlateGeometrySolver.OperationStatus consolidatedStatus = (BentPlateGeometrySolver.OperationStatus)DelegateProxy.Delegate.ExportCreateConicalBentPlateByPartsAndTwoRadiuses(
                    part1.Identifier.ID,
                    part2.Identifier.ID,
                    firstRadius,
                    secondRadius);
                if (consolidatedStatus == BentPlateGeometrySolver.OperationStatus.Success)
                {
                    result = new BentPlate();
                    result.Identifier = part1.Identifier;
                    if (!result.Select())
                    {
                        result = null;
                    }
                }
                else
                {
                    BentPlateGeometrySolver.ThrowConnectiveGeometryException(consolidatedStatus);
                }
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByFaces(Part part1, IList<Point> face1, Part part2, IList<Point> face2, BentPlate.BendShape bendShape)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null)
            {
                // Both faces must have exactly four corner points in face order. Any other count
                // throws before the native call.
                if (face1.Count == 4 && face2.Count == 4)
                {
                    dotPolygon_t facePolygon1 = new dotPolygon_t(99);
                    dotPolygon_t facePolygon2 = new dotPolygon_t(99);
                    FaceVerticesToPolygon(ref facePolygon1, face1);
                    FaceVerticesToPolygon(ref facePolygon2, face2);
                    int firstPartID = part1.Identifier.ID;
                    int secondPartID = part2.Identifier.ID;
                    BentPlateGeometrySolver.OperationStatus consolidatedStatus = (BentPlateGeometrySolver.OperationStatus)DelegateProxy.Delegate.ExportCreateBentPlateByFaces(firstPartID, secondPartID, ref facePolygon1, ref facePolygon2, (int)bendShape);
                    if (consolidatedStatus == BentPlateGeometrySolver.OperationStatus.Success)
                    {
                        result = new BentPlate();
                        // The bent plate is read back under the first part's ID, captured before
                        // the call.
                        result.Identifier = new Identifier(firstPartID);
                        if (!result.Select())
                        {
                            result = null;
                        }
                    }
                    else
                    {
                        BentPlateGeometrySolver.ThrowConnectiveGeometryException(consolidatedStatus);
                    }
                }
                else
                {
                    throw new ArgumentException("The selected face has a number of corner points other than four. The selected side faces must have 4 vertices.");
                }
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByFaces(Part part1, IList<Point> face1, Part part2, IList<Point> face2)
        {
            return CreateBentPlateByFaces(part1, face1, part2, face2, BentPlate.BendShape.Cylindrical);
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByFaces(Part part1, GarlaDor.Solid.Face face1, Part part2, GarlaDor.Solid.Face face2, BentPlate.BendShape bendShape)
        {
            BentPlate result = null;
            // The faces are null-checked here, before conversion to point lists.
            if (part1 != null && part2 != null && face1 != null && face2 != null)
            {
                IList<Point> face1Points = SolidFaceToPointList(face1);
                IList<Point> face2Points = SolidFaceToPointList(face2);
                result = CreateBentPlateByFaces(part1, face1Points, part2, face2Points, bendShape);
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }
        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByFaces(Part part1, GarlaDor.Solid.Face face1, Part part2, GarlaDor.Solid.Face face2)
        {
            return CreateBentPlateByFaces(part1, face1, part2, face2, BentPlate.BendShape.Cylindrical);
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids.</param>
        /// <param name="radius">The radius circular arc.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByFaces(Part part1, IList<Point> face1, Part part2, IList<Point> face2, double radius)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null)
            {
                if (face1.Count == 4 && face2.Count == 4)
                {
                    dotPolygon_t facePolygon1 = new dotPolygon_t(99);
                    dotPolygon_t facePolygon2 = new dotPolygon_t(99);
                    FaceVerticesToPolygon(ref facePolygon1, face1);
                    FaceVerticesToPolygon(ref facePolygon2, face2);
                    int firstPartID = part1.Identifier.ID;
                    int secondPartID = part2.Identifier.ID;
                    BentPlateGeometrySolver.OperationStatus consolidatedStatus = (BentPlateGeometrySolver.OperationStatus)DelegateProxy.Delegate.ExportCreateBentPlateByFacesAndRadius(firstPartID, secondPartID, ref facePolygon1, ref facePolygon2, radius);
                    if (consolidatedStatus == BentPlateGeometrySolver.OperationStatus.Success)
                    {
                        result = new BentPlate();
                        result.Identifier = new Identifier(firstPartID);
                        if (!result.Select())
                        {
                            result = null;
                        }
                    }
                    else
                    {
                        BentPlateGeometrySolver.ThrowConnectiveGeometryException(consolidatedStatus);
                    }
                }
                else
                {
                    throw new ArgumentException("The selected face has a number of corner points other than four. The selected side faces must have 4 vertices.");
                }
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Create a new cylindrical bent plate if the connective geometry applies.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids.</param>
        /// <param name="radius">The radius circular arc.</param>
        /// <returns>The newly created BentPlate.</returns>
        public static BentPlate CreateBentPlateByFaces(Part part1, GarlaDor.Solid.Face face1, Part part2, GarlaDor.Solid.Face face2, double radius)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null && face1 != null && face2 != null)
            {
                IList<Point> face1Points = SolidFaceToPointList(face1);
                IList<Point> face2Points = SolidFaceToPointList(face2);

                result = CreateBentPlateByFaces(part1, face1Points, part2, face2Points, radius);
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Method to create a conical bent plate based on an aperture angle. The radius is defined in the closest distance to the radiuses' center.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids or a list of four points in the order as they appear in the face.</param>
        /// <param name="largestRadius">The radius at the edge between the two parts.</param>
        /// <param name="halfAperture">The aperture of the cone.</param>
        /// <returns>The calculated conical Bentplate.</returns>
        public static BentPlate CreateConicalBentPlateByFaces(Part part1, IList<Point> face1, Part part2, IList<Point> face2, double largestRadius, double halfAperture)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null)
            {
                if (face1.Count == 4 && face2.Count == 4)
                {
                    dotPolygon_t facePolygon1 = new dotPolygon_t(99);
                    dotPolygon_t facePolygon2 = new dotPolygon_t(99);
                    FaceVerticesToPolygon(ref facePolygon1, face1);
                    FaceVerticesToPolygon(ref facePolygon2, face2);
                    int firstPartID = part1.Identifier.ID;
                    int secondPartID = part2.Identifier.ID;
                    BentPlateGeometrySolver.OperationStatus consolidatedStatus = (BentPlateGeometrySolver.OperationStatus)DelegateProxy.Delegate.ExportCreateConicalBentPlateByFacesAndRadiusAperture(
                        firstPartID,
                        secondPartID,
                        ref facePolygon1,
                        ref facePolygon2,
                        largestRadius,
                        halfAperture);
                    if (consolidatedStatus == BentPlateGeometrySolver.OperationStatus.Success)
                    {
                        result = new BentPlate();
                        result.Identifier = new Identifier(firstPartID);
                        if (!result.Select())
                        {
                            result = null;
                        }
                    }
                    else
                    {
                        BentPlateGeometrySolver.ThrowConnectiveGeometryException(consolidatedStatus);
                    }
                }
                else
                {
                    throw new ArgumentException("The selected face has a number of corner points other than four. The selected side faces must have 4 vertices.");
                }
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Method to create a conical bent plate based on an aperture angle. The radius is defined in the closest distance to the radiuses' center.
        /// </summary>
        /// <param name="part1">The first part.</param>
        /// <param name="face1">The face on part one that the bending starts at. 
        /// A handle to a Face object acquired from Solids.</param>
        /// <param name="part2">The second part.</param>
        /// <param name="face2">The face on part two that the bending starts at. 
        /// A handle to a Face object acquired from Solids.</param>
        /// <param name="largestRadius">The radius at the edge between the two parts.</param>
        /// <param name="halfAperture">The aperture of the cone.</param>
        /// <returns>The calculated conical Bentplate.</returns>
        public static BentPlate CreateConicalBentPlateByFaces(Part part1, GarlaDor.Solid.Face face1, Part part2, GarlaDor.Solid.Face face2, double largestRadius, double halfAperture)
        {
            BentPlate result = null;
            if (part1 != null && part2 != null && face1 != null && face2 != null)
            {
                IList<Point> face1Points = SolidFaceToPointList(face1);
                IList<Point> face2Points = SolidFaceToPointList(face2);
                result = CreateConicalBentPlateByFaces(part1, face1Points, part2, face2Points, largestRadius, halfAperture);
            }
            else
            {
                throw new ArgumentException("Unsupported bent plate creation input");
            }
            return result;
        }

        /// <summary>
        /// Explodes a bentplate into single plate parts
        /// </summary>
        /// <param name="bentPlate">The bentPlate to explode.</param>
        /// <returns>True if the parts were successfully created.</returns>
        public static bool ExplodeBentPlate(BentPlate bentPlate)
        {
            // Only the identifier is checked. Any nonzero native result counts as success.
            if (!bentPlate.Identifier.IsValid())
            {
                throw new System.ArgumentException("Identifier not valid");
            }

            return Convert.ToBoolean(DelegateProxy.Delegate.ExplodeBentPlate(bentPlate.Identifier.ID));
        }

        // Helper mothod to check is given model object is accepted type for pour unit
        // Accepted types : ASSEMBLY, REBARGROUP, REBARMESH, BOLT_ARRAY, REBAR_SET
        internal static bool IsAcceptedTypeForPourUnit(ModelObject modelObject)
        {
            // The runtime type is mapped to the model object enum, so subclasses count as whatever
            // type TypeMapper maps them to.
            switch (TypeMapper.MapTypesToIntList(new Type[] { modelObject.GetType() })[0])
            {
                case ModelObject.ModelObjectEnum.ASSEMBLY:
                case ModelObject.ModelObjectEnum.REBARGROUP:
                case ModelObject.ModelObjectEnum.REBARMESH:
                case ModelObject.ModelObjectEnum.BOLT_ARRAY:
                case ModelObject.ModelObjectEnum.REBAR_SET:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Assign objects to a pour unit.
        /// </summary>
        /// <param name="inputPourUnit">Pour unit to assign to</param>
        /// <param name="objectsToBeAdded">The objects which will be added to PourUnit</param>
        /// <returns></returns>
        public static bool AddToPourUnit(PourUnit inputPourUnit, List<ModelObject> objectsToBeAdded)
        {
            // Null arguments give false without an exception, unlike an invalid pour unit or
            // invalid objects.
            if (inputPourUnit == null || objectsToBeAdded == null)
            {
                return false;
            }

            // The pour unit is re-read from the model before use. An unknown pour unit throws
            // instead of returning false.
            if (!inputPourUnit.Select())
            {
                throw new ArgumentException("The value passed for the inputPour is invalid");
            }

            StringList guidList = new StringList();
            List<string> invalidObjectIDList = new List<string>();
            // All objects are validated before anything is sent. One unsupported or unsaved object
            // rejects the whole list, and none of them is added.
            foreach (ModelObject objectToBeAdded in objectsToBeAdded)
            {
                if (!objectToBeAdded.Identifier.IsValid() || !IsAcceptedTypeForPourUnit(objectToBeAdded))
                {
                    invalidObjectIDList.Add(objectToBeAdded.Identifier.GUID.ToString().ToUpper());
                    continue;
                }
                // GUIDs are sent as upper-case strings. Removal uses the same format.
                guidList.Add(objectToBeAdded.Identifier.GUID.ToString().ToUpper());
            }

            if (invalidObjectIDList.Count > 0)
            {
                throw new ArgumentException("The following object IDs are not accepted and were not added to pour: " + string.Join(" ", invalidObjectIDList));
            }

            var targetPourUnit = new dotPourUnit_t();
            inputPourUnit.ToStruct(ref targetPourUnit);

            // The GUID list is passed through the list exporter. It must be exported right before
            // the call that reads it.
            ListExporter.ExportStringList(guidList);
            var client_id = dotClientId_t.GetClientId();
            return DelegateProxy.Delegate.ExportAddToPourUnit(ref targetPourUnit, ref client_id);
        }

        /// <summary>
        /// Remove objects from a pour unit.
        /// </summary>
        /// <param name="objectsToBeRemoved">The objects which will be removed from PourUnit</param>
        /// <returns></returns>
        public static bool RemoveFromPourUnit(List<ModelObject> objectsToBeRemoved)
        {
            List<String> invalidObjectIdList = new List<string>();
            StringList guidList = new StringList();

            // As with adding, one unsupported or unsaved object rejects the whole list before
            // anything is sent.
            foreach (ModelObject objectToBeRemoved in objectsToBeRemoved)
            {
                if (!objectToBeRemoved.Identifier.IsValid() || !IsAcceptedTypeForPourUnit(objectToBeRemoved))
                {
                    invalidObjectIdList.Add(objectToBeRemoved.Identifier.GUID.ToString().ToUpper());
                    continue;
                }
                guidList.Add(objectToBeRemoved.Identifier.GUID.ToString().ToUpper());
            }

            if (invalidObjectIdList.Count > 0)
            {
                throw new ArgumentException("The following object IDs are not accepted and were not added to pour: " + string.Join(" ", invalidObjectIdList));
            }

            // The GUID list is passed through the list exporter. It must be exported right before
            // the call that reads it.
            ListExporter.ExportStringList(guidList);
            var client_id = dotClientId_t.GetClientId();
            return DelegateProxy.Delegate.ExportRemoveFromPourUnit(ref client_id);
        }

        /// <summary>
        /// Calculate pour units.
        /// </summary>
        /// <returns></returns>
        public static bool CalculatePourUnits()
        {
            return DelegateProxy.Delegate.ExportCalculatePourUnits();
        }

        /// <summary>
        ///     Get the list of handle points for modifier
        /// </summary>
        /// <param name="guid">tag object comes from the guid attribute of the HandlePoints XML tag of the editor modifier</param>
        /// <returns></returns>
        public static List<Point> GetHandlePoints(string guid)
        {
            List<Point> handlePoints = new List<Point>();
            // A null or empty GUID gives an empty list without a native call.
            if (string.IsNullOrEmpty(guid))
            {
                return handlePoints;
            }
            var clientId = dotClientId_t.GetClientId();
            DelegateProxy.Delegate.ExportGetHandlePoints(clientId, guid, ref handlePoints);

            return handlePoints;
        }

        /// <summary>
        /// Set handle points for modifier. The count of points will set to the count of parameter points of modifier.
        /// </summary>
        /// <param name="guid">tag object comes from the guid attribute of the HandlePoints XML tag of the editor modifier</param>
        /// <param name="HandlePoints"></param>
        /// <returns></returns>
        public static bool SetHandlePoints(string guid, List<Point>HandlePoints)
        {
            // A null or empty GUID, or null points, give false without a native call.
            if (string.IsNullOrEmpty(guid) || HandlePoints == null)
            {
                return false;
            }
            var clientId = dotClientId_t.GetClientId();
            PointList list = new PointList();
            foreach (var item in HandlePoints)
            {
                list.Add(item);
            }

            // The points reach the native side through the list exporter, so they must be exported
            // before ExportSetHandlePoints reads them.
            ListExporter.ExportPointList(list);

            return DelegateProxy.Delegate.ExportSetHandlePoints(ref clientId, guid);
        }

        /// <summary>
        /// Highlight Model Objects
        /// </summary>
        /// <param name="ModelObjects"></param>
        /// <returns></returns>
        public static bool Highlight(List<ModelObject> ModelObjects)
        {
            if (ModelObjects == null)
            {
                return false;
            }
            // Objects go to the viewer in batches of at most ENUM_DEFAULT_SIZE. The first call,
            // with NEW_HIGHLIGHT and no objects, starts a fresh highlight. Each full batch is then
            // sent with ADD_TO_PREVIOUS_HIGHLIGHT, and a closing HIGHLIGHT_FINISHED call carries
            // whatever is left. For 250 objects that is one empty opening call, two batches of 100
            // and a finishing call with 50. For exactly 200 the finishing call carries 0. For an
            // empty list only the opening and finishing calls are made.
            dotUIModelObjectHighlighter_t dot = new dotUIModelObjectHighlighter_t();
            // The array size matches the batch size checked in the loop below. If one changes
            // without the other, the loop overruns or under-fills the array.
            dot.AObjects = new dotIdentifier_t[ENUM_DEFAULT_SIZE];
            dot.NObjects = 0;
            dot.Functionality = Convert.ToInt32(HighlightFunctionalityEnum.NEW_HIGHLIGHT);
            ICDelegate d = DelegateProxy.Delegate;
            if (d.ExportUIObjectHighlight(ref dot) <= 0)
            {
                return false;
            }
            int ix = 0;
            foreach (ModelObject mo in ModelObjects)
            {
                dot.AObjects[ix] = new dotIdentifier_t(mo.Identifier);
                ++ix;
                ++dot.NObjects;
                // The array holds ENUM_DEFAULT_SIZE entries, so the batch has to be flushed when
                // the index reaches that size. Without the flush the next write would run past the
                // end. Example: with a size of 100 the flush happens after index 99 is filled.
                if (ix == ENUM_DEFAULT_SIZE)
                {
                    dot.Functionality = Convert.ToInt32(HighlightFunctionalityEnum.ADD_TO_PREVIOUS_HIGHLIGHT);
                    if (d.ExportUIObjectHighlight(ref dot) <= 0)
                    {
                        return false;
                    }
                    // Both the write index and the count restart at 0, so each batch reports only
                    // its own objects and refills the same array from the start.
                    ix = 0;
                    dot.NObjects = 0;
                }
            }
            // This call has to come last. It carries the final partial batch, and its result is
            // the method's result.
            dot.Functionality = Convert.ToInt32(HighlightFunctionalityEnum.HIGHLIGHT_FINISHED);
            return DelegateProxy.Delegate.ExportUIObjectHighlight(ref dot) > 0;
        }

        /// <summary>
        /// The numeric values 0, 1 and 2 are sent to the viewer as the Functionality field, so they
        /// must stay as written.
        /// </summary>
        internal enum HighlightFunctionalityEnum : int
        {
            NEW_HIGHLIGHT = 0,
            ADD_TO_PREVIOUS_HIGHLIGHT = 1,
            HIGHLIGHT_FINISHED = 2
        }

        /// <summary>
        ///  A progress bar to visualize the progress of a particular operation. 
        /// </summary>
        public class ProgressBar
        {
            /// <summary>
            /// DISPLAY starts at 1, so CLOSE is 2, SET_PROGRESS is 3 and QUERY_CANCELED is 4. These
            /// ints are sent as the Operation field.
            /// </summary>
            internal enum OperationEnum : int
            {
                DISPLAY = 1,
                CLOSE,
                SET_PROGRESS,
                QUERY_CANCELED
            }
            private bool progressBarDisplayed = false;
            /// <summary>
            /// Displays the progress bar.
            /// </summary>
            /// <param name="SleepTime">Length of the progress bar animation in milliseconds</param>
            /// <param name="Title">Title to be displayed in the progress bar</param>
            /// <param name="Message">Message to be displayed in the progress bar.</param>
            /// <param name="CancelButtonLabel">Label for the cancel button.</param>
            /// <param name="ProgressLabel">Label for the progress indicator.</param>
            /// <returns>true if the progress bar was displayed; otherwise false.</returns>
            public bool Display(int SleepTime, string Title, string Message, string CancelButtonLabel, string ProgressLabel)
            {
                // The native display runs only the first time on an instance. Later calls return
                // the stored flag without showing the bar again.
                if (!progressBarDisplayed)
                {
                    dotProgressBar_t progress_settings = new dotProgressBar_t();
                    progress_settings.Operation = (int)OperationEnum.DISPLAY;
                    progress_settings.SleepTime = SleepTime;
                    progress_settings.aTitle = Title;
                    progress_settings.aMessage = Message;
                    progress_settings.aCancelButtonLabel = CancelButtonLabel;
                    progress_settings.aProgressLabel = ProgressLabel;

                    progressBarDisplayed = (DelegateProxy.Delegate.ExportProgressBarOperation(ref progress_settings) != 0) ? true : false;
                }
                return progressBarDisplayed;
            }
            /// <summary>
            /// Close the progress bar.
            /// </summary>
            public void Close()
            {
                if (progressBarDisplayed)
                {
                    dotProgressBar_t progress_settings = new dotProgressBar_t();
                    progress_settings.Operation = (int)OperationEnum.CLOSE;
                    DelegateProxy.Delegate.ExportProgressBarOperation(ref progress_settings);
                }
            }
            /// <summary>
            /// Set the progress, also updates the progress bar’s label.
            /// </summary>
            /// <param name="ProgressLabel">Label for the progress indicator.</param>
            /// <param name="Progress">The progress as a whole number percentage, like 35.</param>
            public void SetProgress(string ProgressLabel, int Progress)
            {
                // Progress updates are ignored until Display has succeeded.
                if (progressBarDisplayed)
                {
                    dotProgressBar_t progress_settings = new dotProgressBar_t();
                    progress_settings.Operation = (int)OperationEnum.SET_PROGRESS;
                    progress_settings.aProgressLabel = ProgressLabel;
                    // A whole-number percentage. Example: 35 means 35 percent.
                    progress_settings.Progress = Progress;
                    DelegateProxy.Delegate.ExportProgressBarOperation(ref progress_settings);                    
                }
            }
            /// <summary>
            /// Returns whether the cancel button of the progress bar has been pressed.
            /// </summary>
            /// <returns>true if the user clicked the cancel button; otherwise false.</returns>
            public bool Canceled()
            {
                // Without a displayed bar there is nothing to cancel, so the native side is not
                // queried.
                if (!progressBarDisplayed)
                {
                    return false;
                }

                dotProgressBar_t progress_settings = new dotProgressBar_t();
                progress_settings.Operation = (int)OperationEnum.QUERY_CANCELED;
                DelegateProxy.Delegate.ExportProgressBarOperation(ref progress_settings);

                if (progress_settings.Canceled != 0)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Displays a prompt message in the status bar. This method is meant to be called from an event handler; calling from the intializer will corrupt the model status bar.
        /// </summary>
        /// <param name="Message"></param>
        /// <returns>true if succesful; otherwise false</returns>
        public static bool DisplayPrompt(string Message)
        {
            bool success = true;

            // A null message throws. A native failure returns false.
            if (Message != null)
            {
                if (DelegateProxy.Delegate.ExportDisplayPrompt(Message) <= 0)
                {
                    success = false;
                }
            }
            else
            {
                throw new System.ArgumentNullException("Invalid message.");
            }

            return success;
        }

        /// <summary>
        /// Checks if object match to a given filter
        /// </summary>
        /// <param name="ModelObject">Model object to be checked</param>
        /// <param name="FilterName">FilterName to be checked. Use either XS_FILTER_INSTALLATION_DIRECTORY or XS_FILTER_DIRECTORY filters</param>
        /// <returns> true is object match to filter</returns>        
        public static bool ObjectMatchesToFilter(ModelObject ModelObject, string FilterName)
        {
            bool res = false;
            if (ModelObject == null)
            {
                throw new System.ArgumentNullException("ModelObject");
            }

            // The object must already exist in the model, because the match is done by its
            // identifier.
            if (!ModelObject.Identifier.IsValid())
            {
                throw new System.ArgumentException("Identifier not valid");
            }

            dotIdentifier_t refobj = new dotIdentifier_t();
            refobj.ToStruct(ModelObject.Identifier);

            if (DelegateProxy.Delegate.ExportObjectMatchesToFilter(ref refobj, FilterName) > 0)
            {
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Checks if object match to a given filter expression. 
        /// Temporary filter file is created with FilterExpressionFileType.SObjGrp -type and it is deleted when function returns
        /// Temporary filter file is placed into {ModelName}/Attributes  folder
        /// </summary>
        /// <param name="ModelObject">Model object to be checked</param>
        /// <param name="FilterExpression">Filter to be used</param>
        /// <returns> true is object match to filter</returns>        
        public static bool ObjectMatchesToFilter(ModelObject ModelObject, FilterExpression FilterExpression)
        {
            Model model = new Model();
            // The temporary filter is written under the model's "attributes" folder with a fixed
            // base name.
            String dir = Path.Combine(Path.Combine(model.GetInfo().ModelPath, "attributes"), "GetObjectsByFilterTempFilter");
            Filter f = new Filter(FilterExpression);
            // CreateFile returns the full path of the file it wrote. That path is kept for the
            // delete below.
            dir = f.CreateFile(FilterExpressionFileType.ObjectGroup, dir);
            // The filter is referenced by file name only. The ".SObjGrp" suffix must match what
            // CreateFile writes for the ObjectGroup type.
            bool res = ObjectMatchesToFilter(ModelObject, "GetObjectsByFilterTempFilter" + ".SObjGrp");

            if (File.Exists(dir))
            {
                File.Delete(dir);
            }
            return res;
        }

        /// <summary>
        /// Flags for IFC export
        /// </summary>
        public struct IFCExportFlags
        {
            /// <summary>
            /// Export flat beams as plates
            /// </summary>
            public bool IsFlatBeamsAsPlates;
            /// <summary>
            /// Use Organizer location settings
            /// </summary>
            public bool IsLocationFromOrganizer;
            /// <summary>
            /// Use building hierarchy location settings
            /// </summary>
            public bool IsLocationFromBuildingHierarchy;
            /// <summary>
            /// Export pouring as IfcFlowSegment
            /// </summary>
            public bool IsPoursEnabled;
            /// <summary>
            /// Export rebarsets as groups of individual bars
            /// </summary>
            public bool ExportRebarSetGroupAsIndividualBars;
            /// <summary>
            /// Use Organizer to export assemblies, rebars and bolts
            /// </summary>
            public bool IsAssembliesEnabled;
            /// <summary>
            /// Export bolts with assemblies only
            /// </summary>
            public bool IsBoltsEnabled;
            /// <summary>
            /// Export welds with assemblies only
            /// </summary>
            public bool IsWeldsEnabled;
            /// <summary>
            /// Export grids
            /// </summary>
            public bool IsGridsEnabled;
            /// <summary>
            /// Export rebars with assemblies only
            /// </summary>
            public bool IsRebarsEnabled;
            /// <summary>
            /// Export surface treatments as surfaces
            /// </summary>
            public bool IsSurfaceTreatmentsAndSurfacesEnabled;
            /// <summary>
            /// Use mapconversion tag in external file
            /// </summary>
            public bool? UseIfcMapConversion { get; set; }
            /// <summary>
            /// Export spaces
            /// </summary>
            public bool IsSpacesEnabled;
        }

        /// <summary>
        /// View types for IFC file export
        /// </summary>
        public enum IFCExportViewTypeEnum : int
        {
            /// <summary>
            /// UNDEFINED is rejected by the IFC4 export validation.
            /// </summary>
            UNDEFINED = 0,
            REFERENCE_VIEW = 1,
            DESIGN_TRANSFER_VIEW = 2,
            PRECAST_VIEW = 3,
            MEP_REFERENCE_VIEW = 4,
            MEP_DESIGN_TRANSFER_VIEW = 5,
            BRIDGE_VIEW = 6
        }
        /// <summary>
        /// The base point selection value for the export.
        /// </summary>
        public enum ExportBasePoint : int
        {
        /// <summary>
        /// Global Coordinate system
        /// </summary>
        GLOBAL = 0,
        /// <summary>
        /// Global Workplane
        /// </summary>
        WORK_PLANE,
        /// <summary>
        /// Tekla Base Point
        /// </summary>
        BASE_POINT
        }

        /// <summary>
        /// MIS Filetypes
        /// </summary>
        public enum MISExportTypeEnum : int
        {
            /// <summary>
            /// These values are sent as ExportType. Their order sets the int each file type gets.
            /// </summary>
            DSTV = 0,
            KISS,
            EJE,
            EPC,
            STEEL2000
        }

        /// <summary>
        /// These values are sent to the native side as ints: DOT_MOVE_OBJECT_WITH_VECTOR is 0 and
        /// DOT_GROUP_REBARS is 8. Inserting or reordering members changes which manipulation runs.
        /// </summary>
        private enum ObjectManipulationTypeEnum : int
        {   
            DOT_MOVE_OBJECT_WITH_VECTOR = 0,            
            DOT_MOVE_OBJECT_WITH_COORDINATESYSTEM,      
            DOT_COPY_OBJECT_WITH_VECTOR,               
            DOT_COPY_OBJECT_WITH_COORDINATESYSTEM,      
            DOT_SPLIT_OBJECT,                          
            DOT_COMBINE_PARTS,                          
            DOT_COMBINE_REBARS,                         
            DOT_UNGROUP_REBARS,                         
            DOT_GROUP_REBARS                            
        }

        /// <summary>
        /// Mode for displaying objects which are not selected.
        /// </summary>
        public enum UnselectedModeEnum : int
        {
            Hidden,
            Transparent,
            AsSticks
        }
        public enum ShapeMetadataResult : int
        {
            NoResult = 0,
            OK = 1,
            DuplicateKeyExist = 2,
            NoMatchingShape = 3,
            NoMatchingKey = 4
        }

    }
}
