// Stand-in for the CAD application's parts, bolt groups, welds and assemblies of the open model: their select entries, part marks, report properties, relations, and the project info's identifier.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>dotExportSelectPart: the part struct, and out the contour points as a native array and their count.</summary>
    public delegate int ContourEntry(IntPtr part, IntPtr contour, IntPtr count);

    /// <summary>dotExportSelectBoltGroup: count and diameter, the group, and out the distance and position arrays with their counts.</summary>
    public delegate int BoltGroupEntry(IntPtr numberOfBolts, IntPtr diameter, IntPtr boltGroup, IntPtr distanceX, IntPtr distanceY, IntPtr distanceXCount, IntPtr distanceYCount, IntPtr positions, IntPtr positionCount);

    /// <summary>
    /// A beam, poly beam or contour plate as model.xml keeps it (the StoredObject's Data): its
    /// struct, its points (a beam's start and end point, a poly beam's or plate's contour) and its
    /// phase (0: the model's current phase).
    /// </summary>
    [DataContract]
    public sealed class StoredPart
    {
        [DataMember]
        public dotPart_t Part;

        [DataMember]
        public List<dotContourPoint_t> Contour = new List<dotContourPoint_t>();

        [DataMember]
        public int Phase;
    }

    /// <summary>A bolt group as model.xml keeps it: its struct, count, diameter, distances and bolt positions.</summary>
    [DataContract]
    public sealed class StoredBoltGroup
    {
        [DataMember]
        public dotBoltGroup_t BoltGroup;

        [DataMember]
        public double NumberOfBolts;

        [DataMember]
        public double Diameter;

        [DataMember]
        public List<double> DistanceX = new List<double>();

        [DataMember]
        public List<double> DistanceY = new List<double>();

        [DataMember]
        public List<dotPoint_t> Positions = new List<dotPoint_t>();
    }

    /// <summary>An assembly as model.xml keeps it: its struct, the ID of its main part, of its secondaries and of its sub-assemblies, and its user-defined coordinate system.</summary>
    [DataContract]
    public sealed class StoredAssembly
    {
        [DataMember]
        public dotAssembly_t Assembly;

        [DataMember]
        public int MainPart;

        [DataMember]
        public List<int> Secondaries = new List<int>();

        [DataMember]
        public List<int> SubAssemblies = new List<int>();

        /// <summary>The user-defined coordinate system, when one is set.</summary>
        [DataMember]
        public dotCoordinateSystem_t? UserDefinedCoordSys;
    }

    public sealed partial class Application
    {
        /// <summary>The children or fathers an enumeration asks for (the API's EnumeratorSubTypeEnum): all, booleans, bolts, welds, hierarchic objects.</summary>
        private const int AllChildren = 0, ConnectedBooleans = 1, ConnectedBolts = 2, ConnectedWelds = 3, ConnectedHierarchies = 7;

        /// <summary>The external draw operation that asks an object's GUID (the API's ExternalDrawOperationEnum).</summary>
        private const int GetGuidByModelObject = 3;

        private const string ReportPhase = "PHASE", ReportLength = "LENGTH", ReportProfileWidth = "PROFILE.WIDTH";

        /// <summary>A plate's profile: PL and its thickness first (e.g. PL10 or PL10*200).</summary>
        private static readonly Regex PlateProfile = new Regex(@"^PL(\d+(?:\.\d+)?)", RegexOptions.IgnoreCase);

        /// <summary>Keeps the handlers of more than two arguments alive while the native library holds them.</summary>
        private readonly List<Delegate> handlersWithMoreArguments = new List<Delegate>();

        /// <summary>The lists handed out by the list import entries: the last selected assembly's secondaries (doubles) and sub-assemblies (ints), the open views' IDs or a selected mesh's ints.</summary>
        private List<int> doublesToImport = new List<int>(), intsToImport = new List<int>();

        /// <summary>The lists each client (process/thread) exported last (the list export entries), e.g. an assembly's new secondaries (doubles) and sub-assemblies (ints), or a mesh's ints.</summary>
        private readonly Dictionary<string, List<int>> exportedDoubles = new Dictionary<string, List<int>>(), exportedInts = new Dictionary<string, List<int>>();

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterEntryPointer(string entry, IntPtr handler);

        partial void RegisterParts()
        {
            RegisterProjectInfo();
            RegisterWithMoreArguments("dotExportSelectPart", new ContourEntry(SelectPart));
            RegisterWithMoreArguments("dotExportSelectBoltGroup", new BoltGroupEntry(SelectBoltGroup));
            Register("dotExportSelectWeld", (pointer, unused) => Select<dotWeld_t>(pointer, stored => stored.Data is dotWeld_t weld ? weld : (dotWeld_t?)null));
            Register("dotExportSelectLoadGroup", (pointer, unused) => Select<dotLoadGroup_t>(pointer, stored => stored.Data is dotLoadGroup_t group ? group : (dotLoadGroup_t?)null));
            Register("dotExportSelectAssembly", Struct<dotAssembly_t>(SelectAssembly));
            Register("dotImportDoubleListHandler", Struct((ref dotnetDoubleList_t list) =>
            {
                int[] chunk = Chunk(doublesToImport, ref list.IndexCurrentItem, out list.NumberItems, out list.NumberItemsInSet);
                for (int i = 0; i < chunk.Length; i++)
                {
                    list.aDoubleList[i] = chunk[i];
                }
                return 1;
            }));
            Register("dotImportIntListHandler", Struct((ref dotnetIntList_t list) =>
            {
                int[] chunk = Chunk(intsToImport, ref list.IndexCurrentItem, out list.NumberItems, out list.NumberItemsInSet);
                Array.Copy(chunk, list.aIntList, chunk.Length);
                return 1;
            }));
            Register("dotExportDoubleListHandler", Struct((ref dotnetDoubleList_t list) => Exported(exportedDoubles, list.ClientId, list.IndexCurrentItem, list.aDoubleList.Take(list.NumberItemsInSet).Select(Convert.ToInt32))));
            Register("dotExportIntListHandler", Struct((ref dotnetIntList_t list) => Exported(exportedInts, list.ClientId, list.IndexCurrentItem, list.aIntList.Take(Math.Max(0, list.NumberItemsInSet)))));
            Register("dotExportModifyAssembly", Struct<dotAssembly_t>(ModifyAssembly));
            Register("dotExportSetUserDefinedAssemblyCoordSys", (pointer, system) =>
            {
                StoredAssembly held = HeldAssembly(pointer);
                if (held == null)
                {
                    return 0;
                }
                held.UserDefinedCoordSys = Marshal.PtrToStructure<dotCoordinateSystem_t>(system);
                return 1;
            });
            Register("dotExportHasUserDefinedAssemblyCoordSys", (pointer, unused) => HeldAssembly(pointer)?.UserDefinedCoordSys != null ? 1 : 0);
            Register("dotExportDeleteUserDefinedAssemblyCoordSys", (pointer, unused) =>
            {
                StoredAssembly held = HeldAssembly(pointer);
                if (held?.UserDefinedCoordSys == null)
                {
                    return 0;
                }
                held.UserDefinedCoordSys = null;
                return 1;
            });
            Register("dotExportGetPartMark", Struct((ref dotPartMark_t mark) =>
            {
                if (!(Find(mark.PartID)?.Data is StoredPart part))
                {
                    return 0;
                }
                mark.aPartMark = part.Part.PartNumber.aPrefix + part.Part.PartNumber.StartNumber.ToString(CultureInfo.InvariantCulture);
                return 1;
            }));
            Register("dotExportExternalDrawOperation", Struct((ref dotExternalDrawOperation_t operation) =>
            {
                StoredObject stored = Find(operation.ModelObjectId);
                if (operation.Operation != GetGuidByModelObject || stored == null)
                {
                    return 0;
                }
                operation.aGUID = stored.Guid;
                return 1;
            }));
        }

        /// <summary>
        /// The project info is found by its identifier like an object (for its user properties):
        /// it keeps an identifier of its own and the project GUID, given once.
        /// </summary>
        private void RegisterProjectInfo()
        {
            if (string.IsNullOrEmpty(model.ProjectInfo.GUID))
            {
                model.ProjectInfo.GUID = Guid.NewGuid().ToString();
            }
            if (model.ProjectInfoObject == null)
            {
                model.ProjectInfoObject = new StoredObject { Id = ++model.LastId, Guid = model.ProjectInfo.GUID };
            }
        }

        /// <summary>Registers a handler of more than two arguments (the native library hands on up to nineteen).</summary>
        private void RegisterWithMoreArguments(string entry, Delegate handler)
        {
            handlersWithMoreArguments.Add(handler);
            if (RegisterEntryPointer(entry, Marshal.GetFunctionPointerForDelegate(handler)) == 0)
            {
                throw new EntryPointNotFoundException("The API imports no entry " + entry + ".");
            }
        }

        /// <summary>The part, and its points as a native array the API copies and frees.</summary>
        private int SelectPart(IntPtr pointer, IntPtr contour, IntPtr count)
        {
            Marshal.WriteIntPtr(contour, IntPtr.Zero);
            Marshal.WriteInt32(count, 0);
            StoredPart part = null;
            if (Select(pointer, stored => (part = stored.Data as StoredPart)?.Part) == 0)
            {
                return 0;
            }
            Marshal.WriteIntPtr(contour, NativeArray(part.Contour));
            Marshal.WriteInt32(count, part.Contour?.Count ?? 0);
            return 1;
        }

        /// <summary>The bolt group, its count and diameter, and its distances and bolt positions as native arrays.</summary>
        private int SelectBoltGroup(IntPtr numberOfBolts, IntPtr diameter, IntPtr pointer, IntPtr distanceX, IntPtr distanceY, IntPtr distanceXCount, IntPtr distanceYCount, IntPtr positions, IntPtr positionCount)
        {
            foreach (IntPtr array in new[] { distanceX, distanceY, positions })
            {
                Marshal.WriteIntPtr(array, IntPtr.Zero);
            }
            foreach (IntPtr arrayCount in new[] { distanceXCount, distanceYCount, positionCount })
            {
                Marshal.WriteInt32(arrayCount, 0);
            }
            StoredBoltGroup bolts = null;
            if (Select(pointer, stored => (bolts = stored.Data as StoredBoltGroup)?.BoltGroup) == 0)
            {
                return 0;
            }
            Marshal.Copy(new[] { bolts.NumberOfBolts }, 0, numberOfBolts, 1);
            Marshal.Copy(new[] { bolts.Diameter }, 0, diameter, 1);
            Marshal.WriteIntPtr(distanceX, NativeArray(bolts.DistanceX));
            Marshal.WriteInt32(distanceXCount, bolts.DistanceX?.Count ?? 0);
            Marshal.WriteIntPtr(distanceY, NativeArray(bolts.DistanceY));
            Marshal.WriteInt32(distanceYCount, bolts.DistanceY?.Count ?? 0);
            Marshal.WriteIntPtr(positions, NativeArray(bolts.Positions));
            Marshal.WriteInt32(positionCount, bolts.Positions?.Count ?? 0);
            return 1;
        }

        /// <summary>
        /// The assembly of the identifier, or (when AssemblableId is given) the one whose main part
        /// or secondaries hold that object. Its secondaries and sub-assemblies wait for the list
        /// import entries; its father is the assembly whose sub-assemblies hold it.
        /// </summary>
        private int SelectAssembly(ref dotAssembly_t assembly)
        {
            int member = assembly.AssemblableId.ID > 0 || !string.IsNullOrEmpty(assembly.AssemblableId.aGUID) ? Find(assembly.AssemblableId)?.Id ?? -1 : 0;
            dotIdentifier_t identifier = assembly.ModelObject.Object.Identifier;
            StoredObject stored = member != 0
                ? model.Objects.FirstOrDefault(candidate => candidate.Data is StoredAssembly held && (held.MainPart == member || (held.Secondaries?.Contains(member) ?? false)))
                : Find(identifier);
            if (!(stored?.Data is StoredAssembly found))
            {
                return 0;
            }
            StoredObject mainPart = model.Objects.FirstOrDefault(candidate => candidate.Id == found.MainPart);
            StoredObject father = model.Objects.FirstOrDefault(candidate => candidate.Data is StoredAssembly held && (held.SubAssemblies?.Contains(stored.Id) ?? false));
            assembly = Filled(found.Assembly);
            assembly.ModelObject.Object.Identifier = new dotIdentifier_t { ID = stored.Id, aGUID = stored.Guid };
            assembly.ModelObject.Type = stored.Type;
            assembly.MainPart.Object.Identifier = new dotIdentifier_t { ID = mainPart?.Id ?? 0, aGUID = mainPart?.Guid };
            assembly.MainPart.Type = mainPart?.Type ?? default(dotModelObjectType_t);
            assembly.MainAssembly = (uint)(father?.Id ?? 0);
            doublesToImport = found.Secondaries ?? new List<int>();
            intsToImport = found.SubAssemblies ?? new List<int>();
            assembly.nAssemblyOtherParts = doublesToImport.Count;
            assembly.nAssemblySubAssemblies = intsToImport.Count;
            return 1;
        }

        /// <summary>
        /// The held assembly takes the struct's data (its name, numbering and type) and the
        /// secondaries and sub-assemblies the client exported just before; it answers as its select.
        /// </summary>
        private int ModifyAssembly(ref dotAssembly_t assembly)
        {
            StoredObject stored = Find(assembly.ModelObject.Object.Identifier);
            if (!(stored?.Data is StoredAssembly held))
            {
                return 0;
            }
            held.Assembly = assembly;
            held.Secondaries = ExportedBy(exportedDoubles, assembly.ClientID);
            held.SubAssemblies = ExportedBy(exportedInts, assembly.ClientID);
            Changed(stored, ChangeKind.Modify);
            return SelectAssembly(ref assembly);
        }

        /// <summary>The held assembly that the assembly struct at the pointer names; null when there is none.</summary>
        private StoredAssembly HeldAssembly(IntPtr pointer)
        {
            return Find(Marshal.PtrToStructure<dotAssembly_t>(pointer).ModelObject.Object.Identifier)?.Data as StoredAssembly;
        }

        /// <summary>Takes a part of a list the client exports: the first part (index 0) starts its list anew.</summary>
        private static int Exported(Dictionary<string, List<int>> lists, GarlaDor.ModelInternal.dotClientId_t client, int index, IEnumerable<int> items)
        {
            string key = client.ProcessId + "/" + client.ThreadId;
            if (index == 0 || !lists.ContainsKey(key))
            {
                lists[key] = new List<int>();
            }
            lists[key].AddRange(items);
            return 1;
        }

        /// <summary>A copy of the list the client exported last (empty when it sent none).</summary>
        private static List<int> ExportedBy(Dictionary<string, List<int>> lists, GarlaDor.ModelInternal.dotClientId_t client)
        {
            return lists.TryGetValue(client.ProcessId + "/" + client.ThreadId, out List<int> list) ? list.ToList() : new List<int>();
        }

        /// <summary>The next part of the list from the struct's index, at most 50 items (the structs' slots); the index moves past it.</summary>
        private static int[] Chunk(List<int> items, ref int index, out int numberItems, out int numberItemsInSet)
        {
            int[] chunk = items.Skip(index).Take(50).ToArray();
            numberItems = items.Count;
            numberItemsInSet = chunk.Length;
            index += chunk.Length;
            return chunk;
        }

        /// <summary>
        /// Writes the stored struct the chooser gives (null: not this kind) to the pointer, with the
        /// object's identifier and type in the header every object struct begins with.
        /// </summary>
        private int Select<T>(IntPtr pointer, Func<StoredObject, T?> choose) where T : struct
        {
            StoredObject stored = Find(Marshal.PtrToStructure<dotModelObject_t>(pointer).Object.Identifier);
            T? data = stored == null ? null : choose(stored);
            if (data == null)
            {
                return 0;
            }
            Marshal.StructureToPtr(Filled(data.Value), pointer, false);
            dotModelObject_t header = Marshal.PtrToStructure<dotModelObject_t>(pointer);
            header.Object.Identifier = new dotIdentifier_t { ID = stored.Id, aGUID = stored.Guid };
            header.Type = stored.Type;
            Marshal.StructureToPtr(header, pointer, false);
            return 1;
        }

        /// <summary>The struct with each fixed-size array field at its full size (model.xml may leave them out).</summary>
        private static T Filled<T>(T value)
        {
            object boxed = value;
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                MarshalAsAttribute marshal = field.GetCustomAttribute<MarshalAsAttribute>();
                var array = field.GetValue(boxed) as Array;
                if (marshal?.Value == UnmanagedType.ByValArray && (array == null || array.Length < marshal.SizeConst))
                {
                    Array full = Array.CreateInstance(field.FieldType.GetElementType(), marshal.SizeConst);
                    array?.CopyTo(full, 0);
                    field.SetValue(boxed, full);
                }
            }
            return (T)boxed;
        }

        /// <summary>The items in a native array the API copies and frees (CoTaskMem); zero when there are none.</summary>
        private static IntPtr NativeArray<T>(List<T> items) where T : struct
        {
            return items == null || items.Count == 0 ? IntPtr.Zero : Give(items.ToArray());
        }

        /// <summary>
        /// The children of the object that an enumeration asks for: the cut planes and fittings on
        /// it, the bolt groups bolting it, the welds joining it (all of them for ALL_CHILDREN);
        /// null when there is no such object.
        /// </summary>
        private List<StoredObject> Children(dotIdentifier_t father, int subFilter)
        {
            int id = Find(father)?.Id ?? 0;
            if (id == 0)
            {
                return null;
            }
            bool all = subFilter == AllChildren;
            return model.Objects.Where(child =>
                (all || subFilter == ConnectedBooleans) && child.Data is dotFittingOrCutPlane_t boolean && boolean.Boolean.Father.Object.Identifier.ID == id
                || (all || subFilter == ConnectedBolts) && child.Data is StoredBoltGroup bolts && Bolts(bolts.BoltGroup, id)
                || (all || subFilter == ConnectedWelds) && child.Data is dotWeld_t weld && (weld.MainObject.Object.Identifier.ID == id || weld.SecondaryObject.Object.Identifier.ID == id)).ToList();
        }

        /// <summary>Whether the group bolts the part: as the part bolted to, the part bolted, or one of the others.</summary>
        private static bool Bolts(dotBoltGroup_t group, int id)
        {
            return group.PartToBoltToId.ID == id || group.PartToBeBoltedId.ID == id
                || (group.aOtherPartsToBolt ?? new uint[0]).Take(group.nOtherPartsToBolt).Contains((uint)id);
        }

        /// <summary>
        /// A part's report properties: PHASE (int), LENGTH (double: along its points) and, for a
        /// plate profile (PL10...), PROFILE.WIDTH (double: the plate's thickness).
        /// </summary>
        private bool PartReportProperty(StoredObject stored, string name, out object value)
        {
            value = null;
            if (!(stored.Data is StoredPart part))
            {
                return false;
            }
            List<dotContourPoint_t> points = part.Contour ?? new List<dotContourPoint_t>();
            Match plate = PlateProfile.Match(part.Part.Profile.aProfileString ?? string.Empty);
            if (name == ReportPhase)
            {
                value = part.Phase > 0 ? part.Phase : model.CurrentPhase;
            }
            else if (name == ReportLength)
            {
                value = points.Zip(points.Skip(1), (start, end) => Math.Sqrt(Math.Pow(end.Point.X - start.Point.X, 2) + Math.Pow(end.Point.Y - start.Point.Y, 2) + Math.Pow(end.Point.Z - start.Point.Z, 2))).Sum();
            }
            else if (name == ReportProfileWidth && plate.Success)
            {
                value = double.Parse(plate.Groups[1].Value, CultureInfo.InvariantCulture);
            }
            return value != null;
        }
    }
}
