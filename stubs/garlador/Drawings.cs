// Stand-in for the CAD application's drawings of the open model: the drawings, their objects and the user colours, kept in a plain file (drawings.xml) in the model folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using GarlaDor.DrawingInternal;

namespace GarlaDorHost
{
    /// <summary>
    /// The drawings of the open model: read from the model folder's drawings.xml at start (none
    /// when there is no such file), written back when a drawing is inserted, deleted, issued or
    /// saved.
    /// </summary>
    [DataContract]
    public sealed class Drawings
    {
        public const string FileName = "drawings.xml";

        /// <summary>The drawings, and the identifier given last to a drawing, sheet or drawing object (identifiers are not reused).</summary>
        [DataMember]
        public List<StoredDrawing> Items = new List<StoredDrawing>();

        [DataMember]
        public List<StoredDrawingObject> Objects = new List<StoredDrawingObject>();

        [DataMember]
        public int LastId;

        /// <summary>The user colours (ARGB values) by their order: the first has the first index after the standard ones.</summary>
        [DataMember]
        public List<int> UserColors = new List<int>();

        public static Drawings Open(string folder, IEnumerable<Type> objectTypes)
        {
            string file = Path.Combine(folder, FileName);
            if (!File.Exists(file))
            {
                return new Drawings();
            }
            using (XmlReader reader = XmlReader.Create(file))
            {
                return (Drawings)Serializer(objectTypes).ReadObject(reader);
            }
        }

        public void Save(string folder, IEnumerable<Type> objectTypes)
        {
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(folder, FileName), new XmlWriterSettings { Indent = true }))
            {
                Serializer(objectTypes).WriteObject(writer, this);
            }
        }

        /// <summary>The objects of the drawing under the father (a view, the drawing's sheet or the drawing itself), its direct children or all below it.</summary>
        public IEnumerable<StoredDrawingObject> Children(StoredDrawing drawing, int father, bool allBelow)
        {
            List<StoredDrawingObject> inDrawing = Objects.Where(stored => stored.DrawingId == drawing.Id).ToList();
            if (father == drawing.Id)
            {
                return inDrawing;
            }
            var fathers = new HashSet<int> { father };
            if (father == drawing.SheetId || father == SheetId)
            {
                fathers.UnionWith(new[] { drawing.SheetId, SheetId });
            }
            var found = new List<StoredDrawingObject>();
            for (List<StoredDrawingObject> level = inDrawing.Where(stored => fathers.Contains(stored.ViewId)).ToList(); level.Count > 0;)
            {
                found.AddRange(level);
                var ids = new HashSet<int>(level.Select(stored => stored.Id));
                level = allBelow ? inDrawing.Where(stored => ids.Contains(stored.ViewId)).ToList() : new List<StoredDrawingObject>();
            }
            return found;
        }

        /// <summary>The identifier the API gives the sheet of every drawing.</summary>
        public const int SheetId = -1;

        private static DataContractSerializer Serializer(IEnumerable<Type> objectTypes)
        {
            return new DataContractSerializer(typeof(Drawings), objectTypes.Concat(new[] { typeof(dotGrDrawingAttributes_t) }));
        }
    }

    /// <summary>A drawing: its identifier, GUID and sheet, the record the API passed for it, and its user properties.</summary>
    [DataContract]
    public sealed class StoredDrawing
    {
        [DataMember]
        public int Id;

        [DataMember]
        public string Guid;

        [DataMember]
        public int SheetId;

        [DataMember]
        public dotGrDrawingAttributes_t Data;

        [DataMember]
        public Dictionary<string, object> UserProperties = new Dictionary<string, object>();
    }

    /// <summary>
    /// A drawing object: its identifier, its drawing and the view it is in, its object type, the
    /// record the API passed for it (of the type its entry point takes), the points that came with
    /// it, and its user properties.
    /// </summary>
    [DataContract]
    public sealed class StoredDrawingObject
    {
        [DataMember]
        public int Id;

        [DataMember]
        public int DrawingId;

        [DataMember]
        public int ViewId;

        [DataMember]
        public int Type;

        [DataMember]
        public object Data;

        [DataMember]
        public List<double> Points = new List<double>();

        [DataMember]
        public Dictionary<string, object> UserProperties = new Dictionary<string, object>();
    }
}
