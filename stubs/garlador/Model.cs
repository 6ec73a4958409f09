// Stand-in for the CAD application's open model: its project info, settings and objects, kept in a plain file (model.xml) in the model folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>
    /// The model open in the application: read from the model folder's model.xml at start (a new
    /// model when there is none), written back on commit.
    /// </summary>
    [DataContract]
    public sealed class Model
    {
        public const string FileName = "model.xml";

        [DataMember]
        public dotProjectInfo_t ProjectInfo;

        [DataMember]
        public double NorthDirection;

        [DataMember]
        public int CurrentPhase = 1;

        /// <summary>The model's objects, and the identifier given last (identifiers are not reused).</summary>
        [DataMember]
        public List<StoredObject> Objects = new List<StoredObject>();

        [DataMember]
        public int LastId;

        /// <summary>The project info, found by its identifier like an object (for its user properties).</summary>
        [DataMember]
        public StoredObject ProjectInfoObject;

        /// <summary>The model's base points: no model objects, found by their GUID.</summary>
        [DataMember]
        public List<dotBasePointData_t> BasePoints = new List<dotBasePointData_t>();

        public static Model Open(string folder)
        {
            string file = Path.Combine(folder, FileName);
            if (!File.Exists(file))
            {
                var model = new Model();
                model.ProjectInfo.GUID = Guid.NewGuid().ToString();
                return model;
            }
            using (XmlReader reader = XmlReader.Create(file))
            {
                return (Model)Serializer().ReadObject(reader);
            }
        }

        public void Save(string folder)
        {
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(folder, FileName), new XmlWriterSettings { Indent = true }))
            {
                Serializer().WriteObject(writer, this);
            }
        }

        private static DataContractSerializer Serializer()
        {
            return new DataContractSerializer(typeof(Model));
        }
    }

    /// <summary>
    /// An object of the model: its identifier, GUID and type, the struct the API passed for it
    /// (one of the known types), and its user properties (int, double or string).
    /// </summary>
    [DataContract]
    [KnownType(typeof(dotGrid_t))]
    [KnownType(typeof(dotGridPlane_t))]
    [KnownType(typeof(dotControlObject_t))]
    [KnownType(typeof(dotFittingOrCutPlane_t))]
    [KnownType(typeof(StoredPart))]
    [KnownType(typeof(StoredBoltGroup))]
    [KnownType(typeof(StoredAssembly))]
    [KnownType(typeof(dotWeld_t))]
    [KnownType(typeof(LoftedPlateData))]
    [KnownType(typeof(dotReferenceModel_t))]
    [KnownType(typeof(dotTask_t))]
    [KnownType(typeof(dotTaskDependency_t))]
    [KnownType(typeof(dotTaskWorktype_t))]
    [KnownType(typeof(dotBaseComponent_t))]
    [KnownType(typeof(dotLoadGroup_t))]
    [KnownType(typeof(dotLoadCommonAttributes_t))]
    [KnownType(typeof(StoredHierarchic))]
    [KnownType(typeof(dotBuildingHierarchySiteOperation_t))]
    [KnownType(typeof(dotBuildingHierarchyBuildingOperation_t))]
    [KnownType(typeof(dotBuildingHierarchyStoreyOperation_t))]
    [KnownType(typeof(dotBuildingSpacesSpaceOperation_t))]
    [KnownType(typeof(StoredShape))]
    [KnownType(typeof(dotPourObject_t))]
    [KnownType(typeof(dotPourUnit_t))]
    public sealed class StoredObject
    {
        [DataMember]
        public int Id;

        [DataMember]
        public string Guid;

        [DataMember]
        public dotModelObjectType_t Type;

        [DataMember]
        public object Data;

        [DataMember]
        public Dictionary<string, object> UserProperties = new Dictionary<string, object>();
    }
}
