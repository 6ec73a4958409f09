// Stand-in for the CAD application's answers to the model interface's entry points that the 54 once-failing ICDelegate members reach: all user properties, dynamic string properties, picking, temporary graphics, colours and states, lofted plates, modifiers' handle points and the change manager's flags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>An entry point as the native library hands it on: its first nine arguments.</summary>
    public delegate int ModelDelegateEntry(IntPtr a, IntPtr b, IntPtr c, IntPtr d, IntPtr e, IntPtr f, IntPtr g, IntPtr h, IntPtr i);

    public sealed partial class Application
    {
        /// <summary>What the user picks, one pick a line: an object's ID or GUID, or a point's "X Y Z".</summary>
        public const string PicksFileName = "picks.txt";

        /// <summary>What only the application does (drawing, colouring, its settings), one line a call.</summary>
        public const string LogFileName = "application.log";

        /// <summary>The objects' dynamic string properties, by "GUID/NAME".</summary>
        public const string DynamicStringsFileName = "dynamicstrings.xml";

        /// <summary>The modifiers' handle points, a line a modifier: its GUID, then X Y Z of each point.</summary>
        public const string HandlePointsFileName = "handlepoints.txt";

        /// <summary>The points each client (process/thread) exported last, as X Y Z values.</summary>
        private readonly Dictionary<string, List<double>> exportedPoints = new Dictionary<string, List<double>>();

        /// <summary>Keeps the handlers alive while the native library holds them.</summary>
        private readonly List<ModelDelegateEntry> modelDelegateHandlers = new List<ModelDelegateEntry>();

        private Dictionary<string, string> dynamicStrings;

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterModelDelegateEntry(string entry, ModelDelegateEntry handler);

        partial void RegisterModelDelegate()
        {
            string stringsFile = Path.Combine(ModelFolder, DynamicStringsFileName);
            dynamicStrings = File.Exists(stringsFile) ? ReadDynamicStrings(stringsFile) : new Dictionary<string, string>();
            Register("dotExportGetAllProperties", (pointer, names, types, integers, numbers, strings, count, unused1, unused2) => GetAllProperties(pointer, names, types, integers, numbers, strings, count));
            Register("dotExportGetStringTableProperty", Struct((ref dotStringProperty_t property) =>
            {
                // The text goes out in parts of the struct's 512 characters, ValueStringIteration naming the next part or 0 after the last.
                if (Find(property.FatherId) == null || !dynamicStrings.TryGetValue(DynamicStringKey(property), out string text))
                {
                    return 0;
                }
                int start = Math.Min(property.ValueStringIteration * 512, text.Length);
                property.aValueString = text.Substring(start, Math.Min(512, text.Length - start));
                property.ValueStringIteration = start + 512 < text.Length ? property.ValueStringIteration + 1 : 0;
                return 1;
            }));
            Register("dotExportSetStringTableProperty", Struct((ref dotStringProperty_t property) =>
            {
                if (Find(property.FatherId) == null)
                {
                    return 0;
                }
                string key = DynamicStringKey(property);
                dynamicStrings[key] = (property.ValueStringIteration == 0 ? string.Empty : dynamicStrings[key]) + property.aValueString;
                WriteDynamicStrings(stringsFile);
                return 1;
            }));
            Register("dotExportUIObjectPick", Struct<dotUIPicker_t>(Pick));
            Register("dotExportSelectLoftedPlate", (pointer, faceType, curves, count, counts, unused1, unused2, unused3, unused4) =>
            {
                if (!(Find(Marshal.PtrToStructure<dotModelObject_t>(pointer).Object.Identifier)?.Data is LoftedPlateData plate))
                {
                    return 0;
                }
                Marshal.StructureToPtr(plate.Part, pointer, false);
                Marshal.WriteInt32(faceType, plate.FaceType);
                Marshal.WriteIntPtr(curves, Give(plate.BaseCurves.Select(curve => Give(curve.ToArray())).ToArray()));
                Marshal.WriteIntPtr(counts, Give(plate.BaseCurves.Select(curve => curve.Count).ToArray()));
                Marshal.WriteInt32(count, plate.BaseCurves.Count);
                return 1;
            });
            Register("dotExportRenderGraphicContainer", (pointer, points, lines, polyLines, surfaces, texts, unused1, unused2, unused3) =>
            {
                var container = Marshal.PtrToStructure<dotGraphicObjectContainer_t>(pointer);
                Log(string.Format(CultureInfo.InvariantCulture, "draw graphics {0} {1}: {2} points, {3} lines, {4} polylines, {5} faces, {6} texts", container.Guid, container.aSchema, (int)(long)points, (int)(long)lines, (int)(long)polyLines, (int)(long)surfaces, (int)(long)texts));
                return 1;
            });
            Register("dotExportDeleteGraphicObjectContainer", Struct((ref dotGraphicObjectContainer_t container) => Log("remove graphics " + container.Guid + " " + container.aSchema)));
            Register("dotExportDeleteAllGraphicObjectContainers", Struct((ref dotGraphicObjectContainer_t container) => Log("remove all graphics " + container.aSchema)));
            Register("dotExportSetTemporaryColors", Struct((ref dotSetTemporaryColors_t colors) => Log(string.Format(CultureInfo.InvariantCulture, "temporary color {0} {1} {2} on {3}", colors.Color.Red, colors.Color.Green, colors.Color.Blue, string.Join(" ", colors.aObjectIDs.Take(colors.nObjects))))));
            Register("dotExportSetTemporaryStates", Struct((ref dotSetTemporaryStates_t states) => Log("temporary state " + states.State + " on " + string.Join(" ", states.aObjectIDs.Take(states.nObjects)))));
            Register("dotExportPointListHandler", Struct((ref dotnetPointList_t list) =>
            {
                string client = list.ClientId.ProcessId + "/" + list.ClientId.ThreadId;
                if (list.IndexCurrentItem == 0)
                {
                    exportedPoints[client] = new List<double>();
                }
                exportedPoints[client].AddRange(list.aPointList.Take(3 * Math.Max(0, list.NumberItemsInSet)));
                return 1;
            }));
            Register("dotExportSetShapeHandlePoints", (clientId, guid) =>
            {
                var client = Marshal.PtrToStructure<GarlaDor.ModelInternal.dotClientId_t>(clientId);
                if (!exportedPoints.TryGetValue(client.ProcessId + "/" + client.ThreadId, out List<double> points))
                {
                    return 0;
                }
                string modifier = Marshal.PtrToStringAnsi(guid);
                File.WriteAllLines(Path.Combine(ModelFolder, HandlePointsFileName), ReadHandlePoints().Where(line => line[0] != modifier).Select(line => string.Join(" ", line))
                    .Concat(new[] { modifier + " " + string.Join(" ", points.Select(value => value.ToString("R", CultureInfo.InvariantCulture))) }));
                return 1;
            });
            Register("dotExportGetShapeHandlePoints", (clientId, guid, pointer, unused1, unused2, unused3, unused4, unused5, unused6) =>
            {
                string modifier = Marshal.PtrToStringAnsi(guid);
                string[] found = ReadHandlePoints().FirstOrDefault(line => line[0] == modifier);
                if (found == null)
                {
                    return 0;
                }
                var list = Marshal.PtrToStructure<dotnetPointList_t>(pointer);
                double[] values = found.Skip(1).Select(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray();
                list.NumberItems = values.Length / 3;
                list.NumberItemsInSet = Math.Min(list.NumberItems, list.aPointList.Length / 3);
                Array.Copy(values, list.aPointList, 3 * list.NumberItemsInSet);
                Marshal.StructureToPtr(list, pointer, false);
                return 1;
            });
            Register("dotExportSetChangeManagementModelSaveFlag", (flag, unused) => Log("allow save " + ((int)(long)flag != 0)));
            Register("dotExportSetChangeManagementNumberingFlag", (flag, unused) => Log("allow numbering " + ((int)(long)flag != 0)));
        }

        private void Register(string entry, ModelDelegateEntry handler)
        {
            modelDelegateHandlers.Add(handler);
            if (RegisterModelDelegateEntry(entry, handler) == 0)
            {
                throw new EntryPointNotFoundException("The API imports no entry " + entry + ".");
            }
        }

        /// <summary>Writes the line to the model's log and answers done.</summary>
        private int Log(string line)
        {
            File.AppendAllText(Path.Combine(ModelFolder, LogFileName), line + Environment.NewLine);
            return 1;
        }

        /// <summary>
        /// The object's user properties of the type asked for (0 int, 1 double, 2 string, or every
        /// type for Int32.MinValue): names, types and values in arrays the caller frees.
        /// </summary>
        private int GetAllProperties(IntPtr pointer, IntPtr names, IntPtr types, IntPtr integers, IntPtr numbers, IntPtr strings, IntPtr count)
        {
            var properties = Marshal.PtrToStructure<dotGetProperties_t>(pointer);
            StoredObject stored = Find(properties.FatherId);
            if (stored == null)
            {
                return 0;
            }
            var found = stored.UserProperties.Select(property => new { property.Key, property.Value, Type = property.Value is int ? 0 : property.Value is double ? 1 : 2 })
                .Where(property => properties.Type == int.MinValue || property.Type == properties.Type).ToList();
            Marshal.WriteIntPtr(names, Give(found.Select(property => Marshal.StringToCoTaskMemAnsi(property.Key)).ToArray()));
            Marshal.WriteIntPtr(types, Give(found.Select(property => property.Type).ToArray()));
            Marshal.WriteIntPtr(integers, Give(found.Select(property => property.Value as int? ?? 0).ToArray()));
            Marshal.WriteIntPtr(numbers, Give(found.Select(property => property.Value as double? ?? 0.0).ToArray()));
            Marshal.WriteIntPtr(strings, Give(found.Select(property => Marshal.StringToCoTaskMemAnsi(property.Value as string ?? string.Empty)).ToArray()));
            Marshal.WriteInt32(count, found.Count);
            return 1;
        }

        /// <summary>Copies the items into task memory, which the caller frees.</summary>
        private static IntPtr Give<T>(T[] items) where T : struct
        {
            int size = Marshal.SizeOf<T>();
            IntPtr memory = Marshal.AllocCoTaskMem(size * Math.Max(1, items.Length));
            for (int i = 0; i < items.Length; i++)
            {
                Marshal.StructureToPtr(items[i], memory + i * size, false);
            }
            return memory;
        }

        /// <summary>
        /// Reads the user's picks from the model's picks file: the objects (the first for a single
        /// pick; an analysis pick takes analysis objects by ID, any other pick the model's objects
        /// first) and the points. With no pick there the user interrupted.
        /// </summary>
        private int Pick(ref dotUIPicker_t picker)
        {
            string file = Path.Combine(ModelFolder, PicksFileName);
            var objects = new List<(int Id, int Type)>();
            var points = new List<double[]>();
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 3)
                {
                    points.Add(parts.Select(part => double.Parse(part, CultureInfo.InvariantCulture)).ToArray());
                }
                else if (parts.Length == 1)
                {
                    StoredObject stored = picker.PickEnum < (int)PickerInternal.PickObjectType.AnyAnalysisObject ? Find(int.TryParse(parts[0], out int id) ? new dotIdentifier_t { ID = id } : new dotIdentifier_t { aGUID = parts[0] }) : null;
                    AnalysisRecord picked = stored == null ? PickedAnalysisObject(picker.PickEnum, parts[0]) : null;
                    if (stored != null)
                    {
                        objects.Add((stored.Id, (int)stored.Type.PrimaryType));
                    }
                    else if (picked != null)
                    {
                        objects.Add((picked.Header.Id.ID, picked.Header.Type));
                    }
                }
            }
            Log("pick: " + picker.Prompt);
            if (picker.PickType == (int)PickerInternal.PickType.PICK_OBJECT)
            {
                objects = objects.Take(1).ToList();
            }
            picker.nObjects = Math.Min(objects.Count, picker.aObjects.Length);
            for (int i = 0; i < picker.nObjects; i++)
            {
                picker.aObjects[i] = objects[i].Id;
                picker.aObjectTypes[i] = objects[i].Type;
            }
            picker.nPoints = Math.Min(points.Count, picker.aX.Length);
            for (int i = 0; i < picker.nPoints; i++)
            {
                picker.aX[i] = points[i][0];
                picker.aY[i] = points[i][1];
                picker.aZ[i] = points[i][2];
            }
            picker.MoreObjectsLeft = 0;
            return picker.nObjects + picker.nPoints > 0 ? 1 : 0;
        }

        /// <summary>The lines of the handle points file, split at blanks.</summary>
        private IEnumerable<string[]> ReadHandlePoints()
        {
            string file = Path.Combine(ModelFolder, HandlePointsFileName);
            return (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Select(line => line.Split(' ')).ToList();
        }

        private string DynamicStringKey(dotStringProperty_t property)
        {
            return Find(property.FatherId).Guid + "/" + property.aName;
        }

        private static Dictionary<string, string> ReadDynamicStrings(string file)
        {
            using (XmlReader reader = XmlReader.Create(file))
            {
                return (Dictionary<string, string>)new DataContractSerializer(typeof(Dictionary<string, string>)).ReadObject(reader);
            }
        }

        private void WriteDynamicStrings(string file)
        {
            using (XmlWriter writer = XmlWriter.Create(file))
            {
                new DataContractSerializer(typeof(Dictionary<string, string>)).WriteObject(writer, dynamicStrings);
            }
        }
    }

    /// <summary>A lofted plate as the model keeps it (the application makes it; the API's insert is licence-guarded): its part data, base curves and face type.</summary>
    [DataContract]
    public sealed class LoftedPlateData
    {
        [DataMember]
        public dotPart_t Part;

        [DataMember]
        public List<List<dotPolycurvePoint_t>> BaseCurves = new List<List<dotPolycurvePoint_t>>();

        [DataMember]
        public int FaceType;
    }
}
