// Stand-in for the CAD application's answers to the analysis interface's entry points (part 017's CDelegateSynchronized imports): analysis models and their objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;
using GarlaDor.AnalysisInternal;
using GarlaDor.Internal;

namespace GarlaDorHost
{
    /// <summary>An entry point as the native library hands it on: its first four arguments.</summary>
    public delegate int AnalysisEntry(IntPtr first, IntPtr second, IntPtr third, IntPtr fourth);

    public sealed partial class Application
    {
        /// <summary>The kinds of analysis object, as the entry names name them.</summary>
        private const string ModelKind = "Model", PartKind = "Part", NodeKind = "Node", BarKind = "Bar", AreaKind = "Area", MemberKind = "Member", PositionKind = "Position", MaterialKind = "Material", CrossSectionKind = "CrossSection";

        private AnalysisStore analysis;

        /// <summary>Keeps the four-argument handlers alive while the native library holds them.</summary>
        private readonly List<AnalysisEntry> analysisHandlers = new List<AnalysisEntry>();

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterEntry(string entry, AnalysisEntry handler);

        partial void RegisterAnalysis()
        {
            analysis = AnalysisStore.Open(ModelFolder);
            // A model is found by its name, the first field of its header.
            RegisterAnalysisObjects<DotAnalysisModel>(ModelKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL, "analysisObject", "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisPart>(PartKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisNode>(NodeKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisNodeLink>("NodeLink", AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE_LINK, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisBar>(BarKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisArea>(AreaKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisMember>(MemberKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_MEMBER, null, "Select", "Modify");
            RegisterAnalysisObjects<DotAnalysisPosition>(PositionKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_BAR, null, "Insert", "Select");
            RegisterAnalysisObjects<DotAnalysisCrossSection>(CrossSectionKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION, "name", "Insert", "Select", "Delete");
            RegisterAnalysisObjects<DotAnalysisMaterial>(MaterialKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_MATERIAL, "name", "Select");
            RegisterAnalysisObjects<DotAnalysisLoadCombination>("LoadCombination", AnalysisObject.AnalysisObjectEnum.ANALYSIS_LOAD_COMBINATION, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisProperties<DotAnalysisModelDesignProperties>("Design");
            RegisterAnalysisProperties<DotAnalysisModelJobProperties>("Job");
            RegisterAnalysisProperties<DotAnalysisModelModalAnalysisProperties>("ModalAnalysis");
            RegisterAnalysisProperties<DotAnalysisModelOutputProperties>("Output");
            RegisterAnalysisProperties<DotAnalysisModelSeismicProperties>("Seismic");
            RegisterAnalysisProperties<DotAnalysisModelSpectrumProperties>("Spectrum");
            Register("dotExportEnumerateAnalysisObjects", Struct<DotAnalysisObjectEnumerator>(EnumerateAnalysisObjects));
            Register("dotExportSetActiveAnalysisModel", (pointer, unused) =>
            {
                AnalysisHeader header = Marshal.PtrToStructure<AnalysisHeader>(pointer);
                AnalysisRecord model = FindAnalysisObject(ModelKind, header, header.ModelName);
                // An empty model (no ID, no name) leaves no model active.
                if (model == null && (header.Id.ID > 0 || !string.IsNullOrEmpty(header.ModelName)))
                {
                    return 0;
                }
                analysis.ActiveModelId = model?.Header.Id.ID ?? 0;
                analysis.Save(ModelFolder);
                return 1;
            });
            Register("dotExportGetActiveAnalysisModel", (pointer, unused) =>
            {
                AnalysisRecord model = analysis.Objects.FirstOrDefault(record => record.Kind == ModelKind && record.Header.Id.ID == analysis.ActiveModelId);
                if (model != null)
                {
                    Marshal.Copy(model.Data, 0, pointer, model.Data.Length);
                }
                return 1;
            });
            Register("dotExportAnalysisModelObjectOperation", ModelObjectOperation);
            Register("dotExportFetchAnalysisModelIssue", Struct((ref DotAnalysisModelIssue issue) =>
            {
                // The model check finds no issues.
                issue.Count = 0;
                return FindModel(issue.AnalysisModelName) == null ? 0 : 1;
            }));
            Register("dotExportAnalysisObjectOperation", ObjectOperation);
            Register("dotExportMoveAnalysisPosition", (pointer, unused) =>
            {
                var node = Marshal.PtrToStructure<dotIdentifier_t>(pointer + Marshal.OffsetOf<DotAnalysisPositionMove>("_NodeId").ToInt32());
                var move = Marshal.PtrToStructure<dotPoint_t>(pointer + Marshal.OffsetOf<DotAnalysisPositionMove>("_Move").ToInt32());
                return MoveNodes(new[] { node.ID }, move);
            });
            RegisterAnalysisResults();
        }

        private void RegisterAnalysisEntry(string entry, AnalysisEntry handler)
        {
            analysisHandlers.Add(handler);
            if (RegisterEntry(entry, handler) == 0)
            {
                throw new EntryPointNotFoundException("The API imports no entry " + entry + ".");
            }
        }

        /// <summary>
        /// The Insert, Select, Modify and Delete entries (those named) of one kind of analysis
        /// object. Every analysis struct begins with the analysis object header (AnalysisHeader):
        /// insert gives a new identifier and the kind's type when the struct names none; select
        /// finds by identifier, or by name (the nameField string) in the model without one; modify
        /// keeps the identifier and type; delete takes the objects that name the object as father
        /// along. Materials and cross sections that an object's struct carries are kept as the
        /// model's, by name.
        /// </summary>
        private void RegisterAnalysisObjects<T>(string kind, AnalysisObject.AnalysisObjectEnum type, string nameField, params string[] operations)
        {
            Func<IntPtr, string> name = pointer => nameField == null ? null : Marshal.PtrToStringAnsi(pointer + Marshal.OffsetOf<T>(nameField).ToInt32());
            Func<IntPtr, AnalysisRecord> find = pointer => FindAnalysisObject(kind, Marshal.PtrToStructure<AnalysisHeader>(pointer), name(pointer));
            var entries = new Dictionary<string, Entry>
            {
                ["Insert"] = (pointer, unused) =>
                {
                    AnalysisHeader header = Marshal.PtrToStructure<AnalysisHeader>(pointer);
                    if (kind == ModelKind ? FindModel(name(pointer)) != null : FindModel(header.ModelName) == null)
                    {
                        return 0;
                    }
                    header.Id = new dotIdentifier_t { ID = ++analysis.LastId };
                    header.Type = header.Type != 0 ? header.Type : (int)type;
                    Marshal.StructureToPtr(header, pointer, false);
                    analysis.Objects.Add(new AnalysisRecord { Kind = kind, Name = name(pointer), Data = Copy(pointer, Marshal.SizeOf<T>()) });
                    KeepMaterialsAndSections<T>(pointer, header.ModelName);
                    Inserted(kind, header);
                    analysis.Save(ModelFolder);
                    return 1;
                },
                ["Select"] = (pointer, unused) =>
                {
                    AnalysisRecord record = find(pointer);
                    if (record == null)
                    {
                        return 0;
                    }
                    Marshal.Copy(record.Data, 0, pointer, record.Data.Length);
                    return 1;
                },
                ["Modify"] = (pointer, unused) =>
                {
                    AnalysisRecord record = find(pointer);
                    if (record == null)
                    {
                        return 0;
                    }
                    AnalysisHeader stored = record.Header, header = Marshal.PtrToStructure<AnalysisHeader>(pointer);
                    header.Id = stored.Id;
                    header.Type = stored.Type;
                    Marshal.StructureToPtr(header, pointer, false);
                    record.Data = Copy(pointer, record.Data.Length);
                    record.Name = kind == ModelKind ? record.Name : name(pointer);
                    KeepMaterialsAndSections<T>(pointer, header.ModelName);
                    analysis.Save(ModelFolder);
                    return 1;
                },
                ["Delete"] = (pointer, unused) =>
                {
                    AnalysisRecord record = find(pointer);
                    if (record == null)
                    {
                        return 0;
                    }
                    DeleteAnalysisObject(record);
                    analysis.Save(ModelFolder);
                    return 1;
                },
            };
            foreach (string operation in operations)
            {
                Register("dotExport" + operation + "Analysis" + kind, entries[operation]);
            }
        }

        /// <summary>The Select and Modify entries of a model's property group, kept by the model name its struct begins with.</summary>
        private void RegisterAnalysisProperties<T>(string group)
        {
            string kind = group + "Properties";
            Register("dotExportSelectAnalysisModel" + kind, (pointer, unused) =>
            {
                string modelName = Marshal.PtrToStringAnsi(pointer);
                AnalysisRecord stored = analysis.Properties.FirstOrDefault(record => record.Kind == kind && record.Name == modelName);
                if (FindModel(modelName) == null)
                {
                    return 0;
                }
                if (stored != null)
                {
                    Marshal.Copy(stored.Data, 0, pointer, stored.Data.Length);
                }
                return 1;
            });
            Register("dotExportModifyAnalysisModel" + kind, (pointer, unused) =>
            {
                string modelName = Marshal.PtrToStringAnsi(pointer);
                if (FindModel(modelName) == null)
                {
                    return 0;
                }
                analysis.Properties.RemoveAll(record => record.Kind == kind && record.Name == modelName);
                analysis.Properties.Add(new AnalysisRecord { Kind = kind, Name = modelName, Data = Copy(pointer, Marshal.SizeOf<T>()) });
                analysis.Save(ModelFolder);
                return 1;
            });
        }

        private static byte[] Copy(IntPtr pointer, int length)
        {
            var data = new byte[length];
            Marshal.Copy(pointer, data, 0, length);
            return data;
        }

        private AnalysisRecord FindModel(string name)
        {
            return string.IsNullOrEmpty(name) ? null : analysis.Objects.FirstOrDefault(record => record.Kind == ModelKind && record.Name == name);
        }

        /// <summary>The object of the kind with the header's ID, or, when the ID is 0, with the name in the header's model.</summary>
        private AnalysisRecord FindAnalysisObject(string kind, AnalysisHeader header, string name)
        {
            return analysis.Objects.FirstOrDefault(record => record.Kind == kind && (header.Id.ID > 0 ? record.Header.Id.ID == header.Id.ID
                : !string.IsNullOrEmpty(name) && record.Name == name && record.Header.ModelName == header.ModelName));
        }

        /// <summary>A new object of the model with the header's model name, of the given kind and type, its struct all zeros but for its header.</summary>
        private AnalysisRecord NewAnalysisObject<T>(string kind, string name, AnalysisHeader header)
        {
            header.Id = new dotIdentifier_t { ID = ++analysis.LastId };
            var record = new AnalysisRecord { Kind = kind, Name = name, Data = new byte[Marshal.SizeOf<T>()] };
            record.Header = header;
            analysis.Objects.Add(record);
            return record;
        }

        /// <summary>
        /// What the application makes of a new object: a part takes the bars and areas inserted
        /// before it that have no part yet; each bar position after a bar's first makes the member
        /// between it and the one before.
        /// </summary>
        private void Inserted(string kind, AnalysisHeader header)
        {
            if (kind == PartKind)
            {
                var parts = new HashSet<int>(analysis.Objects.Where(record => record.Kind == PartKind).Select(record => record.Header.Id.ID));
                foreach (AnalysisRecord record in analysis.Objects.Where(record => record.Kind == BarKind || record.Kind == AreaKind))
                {
                    AnalysisHeader child = record.Header;
                    if (child.ModelName == header.ModelName && !parts.Contains(child.FatherId.ID))
                    {
                        child.FatherId = header.Id;
                        child.FatherType = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART;
                        record.Header = child;
                    }
                }
            }
            else if (kind == PositionKind && header.Type == (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_BAR
                && analysis.Objects.Count(record => record.Kind == PositionKind && record.Header.ModelName == header.ModelName && record.Header.Father2Id.ID == header.Father2Id.ID) > 1)
            {
                header.Type = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_MEMBER;
                header.Father2Type = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR;
                NewAnalysisObject<DotAnalysisMember>(MemberKind, null, header);
            }
        }

        /// <summary>Keeps each material and cross section (by name) that a field of the struct carries as one of the model's, when the model has none of that name.</summary>
        private void KeepMaterialsAndSections<T>(IntPtr pointer, string modelName)
        {
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                string kind = field.FieldType == typeof(DotAnalysisMaterial) ? MaterialKind : field.FieldType == typeof(DotAnalysisCrossSection) ? CrossSectionKind : null;
                if (kind == null)
                {
                    continue;
                }
                IntPtr nested = pointer + Marshal.OffsetOf<T>(field.Name).ToInt32();
                string name = Marshal.PtrToStringAnsi(nested + Marshal.OffsetOf(field.FieldType, "name").ToInt32());
                if (string.IsNullOrEmpty(name) || analysis.Objects.Any(record => record.Kind == kind && record.Name == name && record.Header.ModelName == modelName))
                {
                    continue;
                }
                var record = new AnalysisRecord { Kind = kind, Name = name, Data = Copy(nested, Marshal.SizeOf(field.FieldType)) };
                var type = kind == MaterialKind ? AnalysisObject.AnalysisObjectEnum.ANALYSIS_MATERIAL : AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION;
                record.Header = new AnalysisHeader { ModelName = modelName, Id = new dotIdentifier_t { ID = ++analysis.LastId }, Type = (int)type };
                analysis.Objects.Add(record);
            }
        }

        /// <summary>Deletes the object and those that name it as a father; a model goes with all its objects and property groups.</summary>
        private void DeleteAnalysisObject(AnalysisRecord record)
        {
            AnalysisHeader header = record.Header;
            analysis.Objects.Remove(record);
            if (record.Kind == ModelKind)
            {
                analysis.Objects.RemoveAll(other => other.Header.ModelName == record.Name);
                analysis.Properties.RemoveAll(other => other.Name == record.Name);
                return;
            }
            foreach (AnalysisRecord child in analysis.Objects.Where(other => other.Header.ModelName == header.ModelName
                && (other.Header.FatherId.ID == header.Id.ID || other.Header.Father2Id.ID == header.Id.ID)).ToList())
            {
                DeleteAnalysisObject(child);
            }
        }

        /// <summary>
        /// The objects of the enumerator's model (every model's without a name): the selected ones
        /// (of the type, when one is given), all, or those of the type (under the father Id2, when
        /// given), a page of at most the struct's slots at a time from NumberOfObjectToStart.
        /// </summary>
        private int EnumerateAnalysisObjects(ref DotAnalysisObjectEnumerator enumerator)
        {
            string modelName = enumerator.AnalysisModelName;
            int type = enumerator.ObjectTypeToSelect, father = enumerator.Id2;
            IEnumerable<AnalysisRecord> found = analysis.Objects.Where(record => string.IsNullOrEmpty(modelName) || record.Header.ModelName == modelName);
            switch ((AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum)enumerator.Filter)
            {
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_SELECTED:
                    found = found.Where(record => analysis.Selection.Any(selected => selected.Id == record.Header.Id.ID) && (type == 0 || record.Header.Type == type));
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS:
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE:
                    found = found.Where(record => record.Header.Type == type && (father == 0 || record.Header.FatherId.ID == father || record.Header.Father2Id.ID == father));
                    break;
                default:
                    return 0;
            }
            List<AnalysisHeader> all = found.Select(record => record.Header).ToList();
            List<AnalysisHeader> page = all.Skip(enumerator.NumberOfObjectToStart).Take(enumerator.Objects.Length).ToList();
            for (int i = 0; i < page.Count; i++)
            {
                enumerator.Objects[i] = page[i].Id.ID;
                enumerator.ObjectTypes[i] = page[i].Type;
            }
            enumerator.NumberOfObjects = page.Count;
            enumerator.MoreObjectsLeft = all.Count - enumerator.NumberOfObjectToStart - page.Count;
            return 1;
        }

        /// <summary>
        /// Adds an analysis part for a model object (AddPart, AddLoad) to the analysis model, or
        /// removes the model's analysis parts of it (RemovePart, RemoveLoad).
        /// </summary>
        private int ModelObjectOperation(IntPtr pointer, IntPtr unused)
        {
            AnalysisHeader header = Marshal.PtrToStructure<AnalysisHeader>(pointer);
            AnalysisRecord model = FindAnalysisObject(ModelKind, header, header.ModelName);
            var objectId = Marshal.PtrToStructure<dotIdentifier_t>(pointer + Marshal.OffsetOf<DotAnalysisModelObjectOperation>("_ObjectID").ToInt32());
            int operation = Marshal.ReadInt32(pointer + Marshal.OffsetOf<DotAnalysisModelObjectOperation>("_Operation").ToInt32());
            StoredObject modelObject = Find(objectId);
            if (model == null || modelObject == null)
            {
                return 0;
            }
            int partOffset = Marshal.OffsetOf<DotAnalysisPart>("partID").ToInt32();
            List<AnalysisRecord> parts = analysis.Objects.Where(record => record.Kind == PartKind && record.Header.ModelName == model.Name && ReadAt<dotIdentifier_t>(record.Data, partOffset).ID == modelObject.Id).ToList();
            if (operation == 1 && parts.Count == 0)
            {
                var part = NewAnalysisObject<DotAnalysisPart>(PartKind, null, new AnalysisHeader { ModelName = model.Name, Type = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART });
                WriteAt(part.Data, partOffset, new dotIdentifier_t { ID = modelObject.Id, aGUID = modelObject.Guid });
            }
            else if (operation == 2)
            {
                parts.ForEach(DeleteAnalysisObject);
            }
            analysis.Save(ModelFolder);
            return 1;
        }

        /// <summary>
        /// Moves by the vector (Point1) the nodes of the object (a node, or the nodes of the
        /// positions under a part, bar or area), or a part's handle nodes (AnalysisObject2 and 3);
        /// resetting a part's positions keeps them where they are.
        /// </summary>
        private int ObjectOperation(IntPtr pointer, IntPtr unused)
        {
            var operation = Marshal.PtrToStructure<dotAnalysisObjectOperation_t>(pointer);
            Func<string, int> id = field => Marshal.PtrToStructure<AnalysisHeader>(pointer + Marshal.OffsetOf<dotAnalysisObjectOperation_t>(field).ToInt32()).Id.ID;
            int targetId = id("AnalysisObject");
            AnalysisRecord target = analysis.Objects.FirstOrDefault(record => targetId > 0 && record.Header.Id.ID == targetId);
            switch (operation.OperationType)
            {
                case AnalysisObjectOperationTypeEnum.TranslationByVector when target != null:
                    return MoveNodes(NodesOf(target).Distinct().ToList(), operation.Point1);
                case AnalysisObjectOperationTypeEnum.PartHandleTranslationByVector when target != null:
                    return MoveNodes(new[] { id("AnalysisObject2"), id("AnalysisObject3") }.Where(node => node > 0).ToList(), operation.Point1);
                case AnalysisObjectOperationTypeEnum.ResetPartPositions:
                    return target == null ? 0 : 1;
            }
            return 0;
        }

        /// <summary>The node, the node of the position, or the nodes of the positions under the object.</summary>
        private IEnumerable<int> NodesOf(AnalysisRecord record)
        {
            AnalysisHeader header = record.Header;
            if (record.Kind == NodeKind)
            {
                return new[] { header.Id.ID };
            }
            if (record.Kind == PositionKind)
            {
                return new[] { ReadAt<dotIdentifier_t>(record.Data, Marshal.OffsetOf<DotAnalysisPosition>("_NodeId").ToInt32()).ID };
            }
            return analysis.Objects.Where(other => other.Header.ModelName == header.ModelName && (other.Header.FatherId.ID == header.Id.ID || other.Header.Father2Id.ID == header.Id.ID))
                .ToList().SelectMany(NodesOf);
        }

        private int MoveNodes(IList<int> nodes, dotPoint_t move)
        {
            int offset = Marshal.OffsetOf<DotAnalysisNode>("position").ToInt32();
            List<AnalysisRecord> found = analysis.Objects.Where(record => record.Kind == NodeKind && nodes.Contains(record.Header.Id.ID)).ToList();
            foreach (AnalysisRecord node in found)
            {
                var position = ReadAt<dotPoint_t>(node.Data, offset);
                position.X += move.X;
                position.Y += move.Y;
                position.Z += move.Z;
                WriteAt(node.Data, offset, position);
            }
            analysis.Save(ModelFolder);
            return found.Count > 0 ? 1 : 0;
        }

        /// <summary>The struct at the offset of a kept struct's bytes.</summary>
        private static TValue ReadAt<TValue>(byte[] data, int offset)
        {
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure<TValue>(pinned.AddrOfPinnedObject() + offset);
            }
            finally
            {
                pinned.Free();
            }
        }

        /// <summary>Writes the struct at the offset of a kept struct's bytes.</summary>
        private static void WriteAt<TValue>(byte[] data, int offset, TValue value)
        {
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, pinned.AddrOfPinnedObject() + offset, false);
            }
            finally
            {
                pinned.Free();
            }
        }
    }
}
