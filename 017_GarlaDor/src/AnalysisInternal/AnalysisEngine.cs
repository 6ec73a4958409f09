namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    using GarlaDor.Analysis;
    using GarlaDor.Analysis.Remoting;

    /// <summary>
    /// Class for creating, modifying and removing analysis engines in GarlaDor. Analysis engines
    /// enable to define how GarlaDor connects to your analysing/designing software.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3E26EEF1-1664-4061-A13D-0A6FCF68FDA1")]
    public class AnalysisEngine
    {
        /// <summary>
        /// Collection of engine parameter IDs
        /// </summary>
        public enum ParameterEnum
        {
            /// <summary>
            /// Label
            /// </summary>
            Label = 1,
            /// <summary>
            /// Design code file
            /// </summary>
            DesignCodeFile = 3,
            /// <summary>
            /// Design code AIL file
            /// </summary>
            DesignCodeAilFile = 4,
            /// <summary>
            /// Connectivity splitting
            /// </summary>
            ConnectivitySplitting = 5,
            /// <summary>
            /// Rigid diaphragm master/slave
            /// </summary>
            RigidDiaphMasterSlave = 6,
            /// <summary>
            /// Split plate outlines
            /// </summary>
            SplitPlateOutlines = 7,
            /// <summary>
            /// Create plate load nodes
            /// </summary>
            CreatePlateLoadNodes = 8,
            /// <summary>
            /// Results exist check file
            /// </summary>
            ResultsExistCheckFile = 9,
            /// <summary>
            /// Results clear files
            /// </summary>
            ResultsClearFiles = 10,
            /// <summary>
            /// Startup parameter
            /// </summary>
            StartupParameter = 12,
            /// <summary>
            /// Open run
            /// </summary>
            OpenRun = 13,
            /// <summary>
            /// Open run parameters
            /// </summary>
            OpenRunParameters = 14,
            /// <summary>
            /// Open create model
            /// </summary>
            OpenCreateModel = 15,
            /// <summary>
            /// Open create model parameters
            /// </summary>
            OpenCreateModelParameters = 16,
            /// <summary>
            /// Open view results
            /// </summary>
            OpenViewResults = 17,
            /// <summary>
            /// Open view results parameters
            /// </summary>
            OpenViewResultsParameters = 18,
            /// <summary>
            /// Flag shows whether the Run step is sent to an external process with Process.Start or if it is ran within the same GarlaDor process.
            /// </summary>
            RunIsExternal = 19,
            /// <summary>
            /// Flag shows whether the ViewResults step is sent to an external process with Process.Start or if it is ran within the same GarlaDor process.
            /// </summary>
            ViewResultsIsExternal = 20,
            /// <summary>
            /// Export profile mapping file
            /// </summary>
            ExportProfileMappingFile = 21,
            /// <summary>
            /// Import profile mapping file
            /// </summary>
            ImportProfileMappingFile = 22,
            /// <summary>
            /// Used with the FemImport plug-in's ServiceName property when ImportOnLoad is selected.
            /// The RuncheckProcessName is compared to the executing process's name.
            /// If it matches the import runs in that process.
            /// IF NO match is found, the import runs in the current process, and the FemImport plug-in step is ignored.
            /// </summary>
            RuncheckProcessName = 23,
            /// <summary>
            /// Flag shows whether the component is with FEM import ability installed or not
            /// </summary>
            FemImport = 24,
            /// <summary>
            /// Flag shows whether the component is with Import ability installed or not
            /// </summary>
            Import = 25,
            /// <summary>
            /// Extension of the result files used in updating the Session information
            /// </summary>
            FileExtension = 26,
            /// <summary>
            /// Analysis plug-in path and filename
            /// </summary>
            GetResultsPlugin = 27,
            /// <summary>
            /// ProgID of Analysis Com class
            /// </summary>
            ComProgidAnalysis = 28,
            /// <summary>
            /// ProgID of Material Com class
            /// </summary>
            ComProgidMaterial = 29,
            /// <summary>
            /// ProgID of CrossSection Com class
            /// </summary>
            ComProgidCrossSection = 30,
            /// <summary>
            /// Send physical members
            /// </summary>
            ComSendPhysicalMembers = 31,
            /// <summary>
            /// Send guids
            /// </summary>
            ComSendGuids = 32,
            /// <summary>
            /// Send load group types
            /// </summary>
            ComSendLoadGroupTypes = 33,
            /// <summary>
            /// Send design groups
            /// </summary>
            ComSendDesignGroups = 34,
            /// <summary>
            /// Send part position
            /// </summary>
            ComSendPartPosition = 35,
            /// <summary>
            /// Send part assembly position
            /// </summary>
            ComSendPartAssemblyPosition = 36
        };

        /// <summary>
        /// Type of the analysis engine
        /// </summary>
        public enum TypeEnum
        {
            /// <summary>
            /// .NET
            /// </summary>
            DotNet = 1,
            /// <summary>
            /// 32-bit COM
            /// </summary>
            COM32,
            /// <summary>
            /// 64-bit COM
            /// </summary>
            COM64
        };

        /// <summary>
        /// Constructs an AnalysisEngine with default values.
        /// </summary>
        public AnalysisEngine()
        {
            // Name is empty and Parameters is an empty dictionary, so ToStruct can run without
            // null checks on a fresh instance.
            Name = string.Empty;
            Type = TypeEnum.DotNet;
            Parameters = new Dictionary<ParameterEnum, string>();
        }

        /// <summary>
        /// Name of the analysis engine
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Type of the analysis engine
        /// </summary>
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Analysis engine parameters
        /// </summary> 
        public Dictionary<ParameterEnum, string> Parameters { get; set; }

        /// <summary>
        /// Inserts this analysis engine to GarlaDor' model.
        /// </summary>
        /// <returns>True if successful, false if the analysis engine already exists.</returns>
        public bool Insert()
        {
            // Insert, Modify, Delete and Select each build a fresh struct and differ only in the
            // OperationEnum sent.
            DotAnalysisEngine dotAnalysisEngine = new DotAnalysisEngine();
            dotAnalysisEngine.ToStruct(this, DotAnalysisEngine.OperationEnum.Insert);
            // A nonzero return from the core means success.
            return AnalysisDelegateProxy.Delegate.ExportAnalysisEngineOperation(ref dotAnalysisEngine) != 0;
        }

        /// <summary>
        /// Modifies this analysis engine on GarlaDor' model.
        /// </summary>
        /// <returns>True if successful, false if the modifying failed.</returns>
        public bool Modify()
        {
            DotAnalysisEngine dotAnalysisEngine = new DotAnalysisEngine();
            dotAnalysisEngine.ToStruct(this, DotAnalysisEngine.OperationEnum.Modify);
            return AnalysisDelegateProxy.Delegate.ExportAnalysisEngineOperation(ref dotAnalysisEngine) != 0;
        }

        /// <summary>
        /// Deletes this analysis engine from GarlaDor' model.
        /// </summary>
        /// <returns>True if successful, false if the deleting failed.</returns>
        public bool Delete()
        {
            DotAnalysisEngine dotAnalysisEngine = new DotAnalysisEngine();
            dotAnalysisEngine.ToStruct(this, DotAnalysisEngine.OperationEnum.Delete);
            return AnalysisDelegateProxy.Delegate.ExportAnalysisEngineOperation(ref dotAnalysisEngine) != 0;
        }

        /// <summary>
        /// Selects this analysis engine in GarlaDor' model.
        /// </summary>
        /// <returns>True if successful, false if the selecting failed.</returns>
        public bool Select()
        {
            DotAnalysisEngine dotAnalysisEngine = new DotAnalysisEngine();
            dotAnalysisEngine.ToStruct(this, DotAnalysisEngine.OperationEnum.Select);
            // When the core reports failure, this instance is left unchanged.
            if (AnalysisDelegateProxy.Delegate.ExportAnalysisEngineOperation(ref dotAnalysisEngine) == 0)
                return false;
            // On success the struct returned by the core overwrites Name, Type and Parameters,
            // replacing the dictionary instance.
            dotAnalysisEngine.FromStruct(this);
            return true;
        }
    }

    /// <summary>
    /// Analysis engine
    /// </summary>
    [Serializable]
    [Guid("383A562B-896F-4E52-9621-36A9930175FD")]
    public struct DotAnalysisEngine
    {
        /// <summary>
        /// The core identifies the operation by its numeric value, Insert = 1 through Select = 4.
        /// Reordering these members changes what gets requested.
        /// </summary>
        public enum OperationEnum
        {
            Insert = 1,
            Modify,
            Delete,
            Select
        };

        /// <summary>
        /// The first field in the layout, so the core reads the operation before the name.
        /// </summary>
        OperationEnum operation;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        String analysisEngineName;
        Int32 type;
        /// <summary>
        /// All parameters travel as one string with a fixed limit of 2048 characters. Text beyond
        /// the buffer does not reach the core.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        String parameters;

        internal void ToStruct(AnalysisEngine analysisEngine, OperationEnum operation)
        {
            analysisEngineName = analysisEngine.Name;
            type = (int)analysisEngine.Type;
            parameters = ParametersToString(analysisEngine);
            // The operation is stored last here, but the position of the field in the struct
            // decides the layout, not the order of assignment.
            this.operation = operation;
        }

        internal void FromStruct(AnalysisEngine analysisEngine)
        {
            analysisEngine.Name = analysisEngineName;
            analysisEngine.Type = (AnalysisEngine.TypeEnum)type;
            analysisEngine.Parameters = ParametersFromString(parameters);
        }

        /// <summary>
        /// Serialises the parameters as "key=value" lines joined by '\n', using the numeric key.
        /// For example, {Label: "A", DesignCodeFile: "x.dat"} gives "1=A\n3=x.dat". A value that
        /// contains '\n' splits into separate lines when read back.
        /// </summary>
        string ParametersToString(AnalysisEngine analysisEngine)
        {
            string parameters = string.Empty;
            foreach (KeyValuePair<AnalysisEngine.ParameterEnum, string> parameter in analysisEngine.Parameters)
            {
                // Adds the separator only between entries, so there is no trailing newline. An
                // empty dictionary gives an empty string.
                if (parameters != string.Empty)
                    parameters += '\n';
                parameters += (int)parameter.Key + "=" + parameter.Value;
            }
            return parameters;
        }

        Dictionary<AnalysisEngine.ParameterEnum, string> ParametersFromString(string parameters)
        {
            Dictionary<AnalysisEngine.ParameterEnum, string> parameterDictionary = new Dictionary<AnalysisEngine.ParameterEnum, string>();
            // An empty input gives a single empty entry, which is skipped, so the result is an
            // empty dictionary.
            string[] parameterList = parameters.Split('\n');
            foreach (string parameter in parameterList)
            {
                // Only the first '=' separates key from value, so a value may itself contain '='.
                // For example, "14=a=b" gives key 14 with value "a=b".
                int separatorIndex = parameter.IndexOf('=');
                int intParameter;
                // Lines with no key, a key that is not numeric, or no '=' are skipped silently.
                // Numeric keys outside ParameterEnum are still cast and kept.
                if (separatorIndex > 0 && Int32.TryParse(parameter.Substring(0, separatorIndex), out intParameter))
                    parameterDictionary.Add((AnalysisEngine.ParameterEnum)intParameter, parameter.Substring(separatorIndex + 1));
            }
            return parameterDictionary;
        }
    }
}
