// Stand-in for the CAD application's analysis models: their objects, property groups, results and selection, kept in a plain file (analysis.xml) in the model folder.
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using GarlaDor.AnalysisInternal;
using GarlaDor.Internal;

namespace GarlaDorHost
{
    /// <summary>
    /// The analysis models of the open model: read from the model folder's analysis.xml at start
    /// (none when there is no file), written back after each change.
    /// </summary>
    [DataContract]
    public sealed class AnalysisStore
    {
        public const string FileName = "analysis.xml";

        /// <summary>The analysis models and their objects, and the identifier given last (identifiers are not reused).</summary>
        [DataMember]
        public List<AnalysisRecord> Objects = new List<AnalysisRecord>();

        [DataMember]
        public int LastId;

        /// <summary>The six property groups of each model (Design, Job, ModalAnalysis, Output, Seismic, Spectrum), by model name.</summary>
        [DataMember]
        public List<AnalysisRecord> Properties = new List<AnalysisRecord>();

        /// <summary>The load cases of the results (their LoadCaseId numbers them from 1) and the result values.</summary>
        [DataMember]
        public List<dotADResultCase_t> ResultCases = new List<dotADResultCase_t>();

        [DataMember]
        public List<dotADResultValue_t> Results = new List<dotADResultValue_t>();

        [DataMember]
        public List<dotADSelectedObject_t> Selection = new List<dotADSelectedObject_t>();

        [DataMember]
        public int ActiveModelId;

        /// <summary>The design parameters, by model, fathers (the part, bar or member they belong to) and parameter ID.</summary>
        [DataMember]
        public List<AnalysisRecord> DesignParameters = new List<AnalysisRecord>();

        /// <summary>The analysis engines, by name.</summary>
        [DataMember]
        public List<AnalysisRecord> Engines = new List<AnalysisRecord>();

        public static AnalysisStore Open(string folder)
        {
            string file = Path.Combine(folder, FileName);
            if (!File.Exists(file))
            {
                return new AnalysisStore();
            }
            using (XmlReader reader = XmlReader.Create(file))
            {
                return (AnalysisStore)Serializer().ReadObject(reader);
            }
        }

        public void Save(string folder)
        {
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(folder, FileName), new XmlWriterSettings { Indent = true }))
            {
                Serializer().WriteObject(writer, this);
            }
        }

        /// <summary>A file written before the design parameters and engines were kept has none.</summary>
        [OnDeserializing]
        private void Empty(StreamingContext context)
        {
            DesignParameters = new List<AnalysisRecord>();
            Engines = new List<AnalysisRecord>();
        }

        private static DataContractSerializer Serializer()
        {
            return new DataContractSerializer(typeof(AnalysisStore));
        }
    }

    /// <summary>
    /// An analysis object: the entry family it came through (Model, Node, Bar, ...), its header
    /// (identifier, type, model, fathers), its name where it is found by name, and the struct the
    /// API passed for it, as the bytes the application received (with a sub-section's points).
    /// </summary>
    [DataContract]
    public sealed class AnalysisRecord
    {
        [DataMember]
        public string Kind;

        [DataMember]
        public string Name;

        [DataMember]
        public byte[] Data;

        /// <summary>A sub-section's points.</summary>
        [DataMember(EmitDefaultValue = false)]
        public List<dotPoint_t> Points;

        public AnalysisHeader Header
        {
            get
            {
                GCHandle pinned = GCHandle.Alloc(Data, GCHandleType.Pinned);
                try
                {
                    return Marshal.PtrToStructure<AnalysisHeader>(pinned.AddrOfPinnedObject());
                }
                finally
                {
                    pinned.Free();
                }
            }
            set
            {
                GCHandle pinned = GCHandle.Alloc(Data, GCHandleType.Pinned);
                try
                {
                    Marshal.StructureToPtr(value, pinned.AddrOfPinnedObject(), false);
                }
                finally
                {
                    pinned.Free();
                }
            }
        }
    }

    /// <summary>The header every analysis struct begins with, laid out as the API's DotAnalysisObject.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AnalysisHeader
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string ModelName;
        public dotIdentifier_t Id;
        public int Type;
        public dotIdentifier_t FatherId;
        public int FatherType;
        public dotIdentifier_t Father2Id;
        public int Father2Type;
    }
}
