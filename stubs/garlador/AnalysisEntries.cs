// Stand-in for the CAD application's answers to the analysis interface's entry points (part 017's CDelegateSynchronized imports): analysis models and their objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;
using GarlaDor.AnalysisInternal;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        /// <summary>The kinds of analysis object, as the entry names name them.</summary>
        private const string ModelKind = "Model", PartKind = "Part", NodeKind = "Node", BarKind = "Bar", AreaKind = "Area", MemberKind = "Member", PositionKind = "Position", MaterialKind = "Material", CrossSectionKind = "CrossSection", NodeLinkKind = "NodeLink", ModelLoadKind = "ModelLoad", SubSectionKind = "SubSection";

        private AnalysisStore analysis;

        partial void RegisterAnalysis()
        {
            analysis = AnalysisStore.Open(ModelFolder);
            // A model is found by its name, the first field of its header; a part by its model
            // object's ID; a cross section and a material by their names.
            RegisterAnalysisObjects<DotAnalysisModel>(ModelKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL, Marshal.PtrToStringAnsi, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisPart>(PartKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART, PartName, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisNode>(NodeKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisNodeLink>(NodeLinkKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE_LINK, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisBar>(BarKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisArea>(AreaKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA, null, "Insert", "Select", "Modify", "Delete");
            RegisterAnalysisObjects<DotAnalysisMember>(MemberKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_MEMBER, null, "Select", "Modify");
            RegisterAnalysisObjects<DotAnalysisPosition>(PositionKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_BAR, null, "Insert", "Select");
            RegisterAnalysisObjects<DotAnalysisCrossSection>(CrossSectionKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION, pointer => Marshal.PtrToStringAnsi(pointer + Marshal.OffsetOf<DotAnalysisCrossSection>("name").ToInt32()), "Insert", "Select", "Delete");
            RegisterAnalysisObjects<DotAnalysisMaterial>(MaterialKind, AnalysisObject.AnalysisObjectEnum.ANALYSIS_MATERIAL, pointer => Marshal.PtrToStringAnsi(pointer + Marshal.OffsetOf<DotAnalysisMaterial>("name").ToInt32()), "Select");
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
            Register("dotExportFetchAnalysisModelIssue", Struct<DotAnalysisModelIssue>(FetchModelIssue));
            Register("dotExportAnalysisObjectOperation", ObjectOperation);
            Register("dotExportMoveAnalysisPosition", (pointer, unused) =>
            {
                var node = Marshal.PtrToStructure<dotIdentifier_t>(pointer + Marshal.OffsetOf<DotAnalysisPositionMove>("_NodeId").ToInt32());
                var move = Marshal.PtrToStructure<dotPoint_t>(pointer + Marshal.OffsetOf<DotAnalysisPositionMove>("_Move").ToInt32());
                return MoveNodes(new[] { node.ID }, move);
            });
            RegisterAnalysisLoadGroups();
            RegisterAnalysisResults();
            RegisterDesignParameters<DotAnalysisDesignParameter>("DesignParameter", AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER);
            RegisterDesignParameters<DotAnalysisDesignParameterMulti>("DesignParameterMulti", AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER_MULTI);
            RegisterWithMoreArguments("dotExportInsertAnalysisSubSection", new ContourEntry(InsertSubSection));
            RegisterWithMoreArguments("dotExportSelectAnalysisSubSection", new ContourEntry((pointer, points, count) =>
            {
                AnalysisRecord record = FindAnalysisObject(SubSectionKind, Marshal.PtrToStructure<AnalysisHeader>(pointer), null);
                if (record == null)
                {
                    return 0;
                }
                Marshal.Copy(record.Data, 0, pointer, record.Data.Length);
                Marshal.WriteIntPtr(points, Give(record.Points.ToArray()));
                Marshal.WriteInt32(count, record.Points.Count);
                return 1;
            }));
            Register("dotExportAnalysisEngineOperation", EngineOperation);
        }

        /// <summary>
        /// The Select and Modify entries of a kind of design parameter, held by model, fathers and
        /// parameter ID: modify keeps the parameter's struct (a new one for a parameter not held
        /// yet, of the kind's type), select hands it back.
        /// </summary>
        private void RegisterDesignParameters<T>(string kind, AnalysisObject.AnalysisObjectEnum type)
        {
            Func<AnalysisHeader, AnalysisRecord> find = header => analysis.DesignParameters.FirstOrDefault(record => record.Kind == kind && record.Header.ModelName == header.ModelName
                && record.Header.Id.ID == header.Id.ID && record.Header.FatherId.ID == header.FatherId.ID && record.Header.Father2Id.ID == header.Father2Id.ID);
            Register("dotExportSelectAnalysis" + kind, (pointer, unused) =>
            {
                AnalysisRecord record = find(Marshal.PtrToStructure<AnalysisHeader>(pointer));
                if (record == null)
                {
                    return 0;
                }
                Marshal.Copy(record.Data, 0, pointer, record.Data.Length);
                return 1;
            });
            Register("dotExportModifyAnalysis" + kind, (pointer, unused) =>
            {
                AnalysisHeader header = Marshal.PtrToStructure<AnalysisHeader>(pointer);
                if (FindModel(header.ModelName) == null)
                {
                    return 0;
                }
                AnalysisRecord record = find(header);
                if (record == null)
                {
                    analysis.DesignParameters.Add(record = new AnalysisRecord { Kind = kind });
                }
                header.Type = (int)type;
                Marshal.StructureToPtr(header, pointer, false);
                record.Data = Copy(pointer, Marshal.SizeOf<T>());
                analysis.Save(ModelFolder);
                return 1;
            });
        }

        /// <summary>A sub-section of the model its header names, with its points: it gets a new identifier, and its cross section once that is inserted.</summary>
        private int InsertSubSection(IntPtr pointer, IntPtr points, IntPtr count)
        {
            AnalysisHeader header = Marshal.PtrToStructure<AnalysisHeader>(pointer);
            if (FindModel(header.ModelName) == null)
            {
                return 0;
            }
            header.Id = new dotIdentifier_t { ID = ++analysis.LastId };
            header.Type = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_SUB_SECTION;
            Marshal.StructureToPtr(header, pointer, false);
            analysis.Objects.Add(new AnalysisRecord { Kind = SubSectionKind, Data = Copy(pointer, Marshal.SizeOf<DotAnalysisSubSection>()), Points = Items<dotPoint_t>(points, count) });
            analysis.Save(ModelFolder);
            return 1;
        }

        /// <summary>
        /// An analysis engine's operation (the record's first field), the engine held by name with
        /// its type and parameters: insert adds one of a name not held, modify replaces it, delete
        /// removes it and select hands it back.
        /// </summary>
        private int EngineOperation(IntPtr pointer, IntPtr unused)
        {
            var operation = (DotAnalysisEngine.OperationEnum)Marshal.ReadInt32(pointer);
            string engineName = Marshal.PtrToStringAnsi(pointer + Marshal.OffsetOf<DotAnalysisEngine>("analysisEngineName").ToInt32());
            AnalysisRecord engine = analysis.Engines.FirstOrDefault(record => record.Name == engineName);
            if (string.IsNullOrEmpty(engineName) || (engine == null) != (operation == DotAnalysisEngine.OperationEnum.Insert))
            {
                return 0;
            }
            switch (operation)
            {
                case DotAnalysisEngine.OperationEnum.Insert:
                    analysis.Engines.Add(new AnalysisRecord { Kind = "Engine", Name = engineName, Data = Copy(pointer, Marshal.SizeOf<DotAnalysisEngine>()) });
                    break;
                case DotAnalysisEngine.OperationEnum.Modify:
                    engine.Data = Copy(pointer, engine.Data.Length);
                    break;
                case DotAnalysisEngine.OperationEnum.Delete:
                    analysis.Engines.Remove(engine);
                    break;
                case DotAnalysisEngine.OperationEnum.Select:
                    Marshal.Copy(engine.Data, 0, pointer, engine.Data.Length);
                    return 1;
                default:
                    return 0;
            }
            analysis.Save(ModelFolder);
            return 1;
        }

        /// <summary>
        /// The Insert, Select, Modify and Delete entries (those named) of one kind of analysis
        /// object. Every analysis struct begins with the analysis object header (AnalysisHeader):
        /// insert gives a new identifier and the kind's type when the struct names none; select
        /// finds by identifier, or by the name that name reads in the model without one; modify
        /// keeps the identifier and type; delete takes the objects that name the object as father
        /// along. Materials and cross sections that an object's struct carries are kept as the
        /// model's, by name.
        /// </summary>
        private void RegisterAnalysisObjects<T>(string kind, AnalysisObject.AnalysisObjectEnum type, Func<IntPtr, string> name, params string[] operations)
        {
            name = name ?? (pointer => null);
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

        /// <summary>An analysis part's name to be found by: the ID of its model object.</summary>
        private static string PartName(IntPtr pointer)
        {
            int id = Marshal.PtrToStructure<dotIdentifier_t>(pointer + Marshal.OffsetOf<DotAnalysisPart>("partID").ToInt32()).ID;
            return id > 0 ? id.ToString(CultureInfo.InvariantCulture) : null;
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
        /// before it that have no part yet, a cross section the sub-sections that have no cross
        /// section yet; each bar position after a bar's first makes the member between it and the
        /// one before.
        /// </summary>
        private void Inserted(string kind, AnalysisHeader header)
        {
            if (kind == CrossSectionKind)
            {
                foreach (AnalysisRecord record in analysis.Objects.Where(record => record.Kind == SubSectionKind && record.Header.ModelName == header.ModelName && record.Header.FatherId.ID == 0))
                {
                    AnalysisHeader child = record.Header;
                    child.FatherId = header.Id;
                    child.FatherType = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION;
                    record.Header = child;
                }
            }
            else if (kind == PartKind)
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
            analysis.DesignParameters.RemoveAll(other => other.Header.ModelName == header.ModelName && (record.Kind == ModelKind || other.Header.FatherId.ID == header.Id.ID));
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
        /// (of the type, when one is given), all, or those of the type (under the father Id2, or
        /// Id1 when only that is given; design parameters with the fathers Id1 and Id2 and the
        /// material type Id5, when given); the sub parts of the part Id1 (the parts naming it as
        /// father) or its main part (the part it names as father); the parts and the node links on
        /// the node Id1; a page of at most the struct's slots at a time from NumberOfObjectToStart.
        /// </summary>
        private int EnumerateAnalysisObjects(ref DotAnalysisObjectEnumerator enumerator)
        {
            string modelName = enumerator.AnalysisModelName;
            int type = enumerator.ObjectTypeToSelect, first = enumerator.Id1, second = enumerator.Id2, father = second != 0 ? second : first;
            IEnumerable<AnalysisRecord> found = analysis.Objects.Where(record => string.IsNullOrEmpty(modelName) || record.Header.ModelName == modelName);
            switch ((AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum)enumerator.Filter)
            {
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_SELECTED:
                    found = found.Where(record => analysis.Selection.Any(selected => selected.Id == record.Header.Id.ID) && (type == 0 || record.Header.Type == type));
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS:
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE when type == (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER || type == (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER_MULTI:
                    int material = Marshal.OffsetOf<DotAnalysisDesignParameterBase>("materialType").ToInt32(), id5 = enumerator.Id5;
                    found = analysis.DesignParameters.Where(record => record.Header.ModelName == modelName && record.Header.Type == type && record.Header.FatherId.ID == first
                        && record.Header.Father2Id.ID == second && (id5 == 0 || BitConverter.ToInt32(record.Data, material) == id5));
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE:
                    found = found.Where(record => record.Header.Type == type && (father == 0 || record.Header.FatherId.ID == father || record.Header.Father2Id.ID == father));
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.SUB_ANALYSIS_PARTS_OF_ANALYSIS_PART:
                    found = found.Where(record => record.Kind == PartKind && record.Header.FatherId.ID == first);
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.MAIN_ANALYSIS_PARTS_OF_ANALYSIS_PART:
                    int main = analysis.Objects.FirstOrDefault(record => record.Kind == PartKind && record.Header.Id.ID == first)?.Header.FatherId.ID ?? 0;
                    found = found.Where(record => record.Kind == PartKind && record.Header.Id.ID == main);
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ANALYSIS_PARTS_BY_NODE:
                    found = found.Where(record => record.Kind == PartKind && NodesOf(record).Contains(first));
                    break;
                case AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ANALYSIS_NODELINKS_BY_NODE:
                    found = found.Where(record => record.Kind == NodeLinkKind && LinkNodes(record).Contains(first));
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
        /// Adds an analysis part for a model object (AddPart), or a model load for a load of
        /// model.xml (AddLoad), to the analysis model, or removes the model's analysis parts or
        /// model loads of it (RemovePart, RemoveLoad).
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
            string partName = modelObject.Id.ToString(CultureInfo.InvariantCulture);
            string kind = modelObject.Data is dotLoadCommonAttributes_t ? ModelLoadKind : PartKind;
            List<AnalysisRecord> parts = analysis.Objects.Where(record => record.Kind == kind && record.Header.ModelName == model.Name && record.Name == partName).ToList();
            if (operation == 1 && parts.Count == 0 && kind == ModelLoadKind)
            {
                NewAnalysisObject<DotAnalysisModelLoad>(kind, partName, new AnalysisHeader { ModelName = model.Name, Type = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL_LOAD });
            }
            else if (operation == 1 && parts.Count == 0)
            {
                var part = NewAnalysisObject<DotAnalysisPart>(PartKind, partName, new AnalysisHeader { ModelName = model.Name, Type = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART });
                WriteAt(part.Data, Marshal.OffsetOf<DotAnalysisPart>("partID").ToInt32(), new dotIdentifier_t { ID = modelObject.Id, aGUID = modelObject.Guid });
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

        /// <summary>The start and end node of a node link.</summary>
        private static IEnumerable<int> LinkNodes(AnalysisRecord link)
        {
            return new[] { "startNodeID", "endNodeID" }.Select(field => ReadAt<dotIdentifier_t>(link.Data, Marshal.OffsetOf<DotAnalysisNodeLink>(field).ToInt32()).ID);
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

        /// <summary>
        /// The model check, an issue a call (Index -1 asks for the count only): each bar and area
        /// that shares no node with another bar, area or node link (an error), then each two nodes
        /// nearer than the model's node position tolerance (a warning); with the objects and the
        /// positions of their nodes.
        /// </summary>
        private int FetchModelIssue(ref DotAnalysisModelIssue issue)
        {
            AnalysisRecord model = FindModel(issue.AnalysisModelName);
            if (model == null)
            {
                return 0;
            }
            List<(AnalysisModelIssue.TypeEnum Type, List<AnalysisRecord> Objects, List<int> Nodes)> issues = ModelIssues(model.Name, BitConverter.ToDouble(model.Data, Marshal.OffsetOf<DotAnalysisModel>("nodePositionTolerance").ToInt32()));
            issue.Count = issues.Count;
            if (issue.Index < 0 || issue.Index >= issues.Count)
            {
                return issue.Index < 0 ? 1 : 0;
            }
            var (type, objects, nodes) = issues[issue.Index];
            issue.Type = (int)type;
            issue.Severity = (int)(type == AnalysisModelIssue.TypeEnum.NearNodes ? AnalysisModelIssue.SeverityEnum.Warning : AnalysisModelIssue.SeverityEnum.Error);
            issue.Description = type == AnalysisModelIssue.TypeEnum.NearNodes ? "Nodes nearer than the node position tolerance" : objects[0].Kind + " shares no node with another bar, area or node link";
            issue.Details = string.Join("\n", objects.Select(found => found.Kind + " " + found.Header.Id.ID.ToString(CultureInfo.InvariantCulture)));
            issue.AnalysisObjectCount = Math.Min(objects.Count, issue.AnalysisObjects.Length);
            for (int i = 0; i < issue.AnalysisObjectCount; i++)
            {
                issue.AnalysisObjects[i] = ReadAt<DotAnalysisObject>(objects[i].Data, 0);
            }
            int offset = Marshal.OffsetOf<DotAnalysisNode>("position").ToInt32();
            List<dotVector_t> positions = nodes.Select(node => analysis.Objects.FirstOrDefault(record => record.Kind == NodeKind && record.Header.Id.ID == node)).Where(node => node != null)
                .Select(node => ReadAt<dotVector_t>(node.Data, offset)).Take(issue.Positions.Length).ToList();
            issue.PositionCount = positions.Count;
            positions.CopyTo(issue.Positions);
            return 1;
        }

        /// <summary>The model's issues in the order of its objects: bars and areas not connected, then near nodes.</summary>
        private List<(AnalysisModelIssue.TypeEnum Type, List<AnalysisRecord> Objects, List<int> Nodes)> ModelIssues(string modelName, double tolerance)
        {
            List<AnalysisRecord> objects = analysis.Objects.Where(record => record.Header.ModelName == modelName).ToList();
            var joining = objects.Where(record => record.Kind == BarKind || record.Kind == AreaKind || record.Kind == NodeLinkKind)
                .Select(record => (Record: record, Nodes: (record.Kind == NodeLinkKind ? LinkNodes(record) : NodesOf(record)).Distinct().ToList())).ToList();
            var issues = joining.Where(item => item.Record.Kind != NodeLinkKind && !joining.Any(other => other.Record != item.Record && other.Nodes.Intersect(item.Nodes).Any()))
                .Select(item => (item.Record.Kind == BarKind ? AnalysisModelIssue.TypeEnum.BarNotConnected : AnalysisModelIssue.TypeEnum.AreaNotConnected, new List<AnalysisRecord> { item.Record }, item.Nodes)).ToList();
            int offset = Marshal.OffsetOf<DotAnalysisNode>("position").ToInt32();
            List<AnalysisRecord> nodes = objects.Where(record => record.Kind == NodeKind).ToList();
            for (int i = 0; i < nodes.Count; i++)
            {
                for (int j = i + 1; j < nodes.Count; j++)
                {
                    dotVector_t a = ReadAt<dotVector_t>(nodes[i].Data, offset), b = ReadAt<dotVector_t>(nodes[j].Data, offset);
                    if (Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z)) < tolerance)
                    {
                        issues.Add((AnalysisModelIssue.TypeEnum.NearNodes, new List<AnalysisRecord> { nodes[i], nodes[j] }, new List<int> { nodes[i].Header.Id.ID, nodes[j].Header.Id.ID }));
                    }
                }
            }
            return issues;
        }

        /// <summary>
        /// An analysis model's load groups are the model's own (model.xml's objects whose data is a
        /// dotLoadGroup_t), by the same identifier: select answers the group's name, type,
        /// direction and compatibility numbers; the query answers a type's name (the API's
        /// LoadGroupTypeEnum name) or how many of the analysis model's loads (added by AddLoad)
        /// are in the group.
        /// </summary>
        private void RegisterAnalysisLoadGroups()
        {
            Func<string, int> offset = field => Marshal.OffsetOf<DotAnalysisLoadGroup>(field).ToInt32();
            Register("dotExportSelectAnalysisLoadGroup", (pointer, unused) =>
            {
                AnalysisHeader header = Marshal.PtrToStructure<AnalysisHeader>(pointer);
                StoredObject stored = Find(header.Id);
                if (!(stored?.Data is dotLoadGroup_t group))
                {
                    return 0;
                }
                header.Type = (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_LOAD_GROUP;
                Marshal.StructureToPtr(header, pointer, false);
                Marshal.StructureToPtr(new dotIdentifier_t { ID = stored.Id, aGUID = stored.Guid }, pointer + offset("loadGroupId"), false);
                Marshal.WriteInt32(pointer + offset("compatible"), group.Compatible);
                Marshal.WriteInt32(pointer + offset("direction"), group.Direction);
                Marshal.WriteInt32(pointer + offset("incompatible"), group.Incompatible);
                Marshal.WriteInt32(pointer + offset("type"), group.GroupType);
                return WriteString(pointer + offset("name"), 80, group.GroupName ?? string.Empty);
            });
            Register("dotExportQueryAnalysisLoadGroup", (pointer, unused) =>
            {
                var query = Marshal.PtrToStructure<DotAnalysisLoadGroupQuery>(pointer);
                AnalysisHeader header = Marshal.PtrToStructure<AnalysisHeader>(pointer + Marshal.OffsetOf<DotAnalysisLoadGroupQuery>("AnalysisObject").ToInt32());
                string typeName = Enum.GetName(typeof(AnalysisLoadGroup.LoadGroupTypeEnum), query.LoadGroupType);
                if (query.Operation == DotAnalysisLoadGroupQuery.OperationEnum.LoadGroupTypeName && typeName != null)
                {
                    query.LoadGroupTypeName = typeName;
                }
                else if (query.Operation == DotAnalysisLoadGroupQuery.OperationEnum.LoadsExist && Find(header.Id)?.Data is dotLoadGroup_t)
                {
                    var loads = new HashSet<string>(model.Objects.Where(stored => stored.Data is dotLoadCommonAttributes_t load && load.LoadGroupId.ID == header.Id.ID).Select(stored => stored.Id.ToString(CultureInfo.InvariantCulture)));
                    query.LoadsExist = analysis.Objects.Count(record => record.Kind == ModelLoadKind && (string.IsNullOrEmpty(header.ModelName) || record.Header.ModelName == header.ModelName) && loads.Contains(record.Name));
                }
                else
                {
                    return 0;
                }
                Marshal.StructureToPtr(query, pointer, false);
                return 1;
            });
        }

        /// <summary>The analysis object a pick names by its ID: of the kind the pick asks for (a part, node or node link), else of any kind.</summary>
        private AnalysisRecord PickedAnalysisObject(int pickEnum, string pick)
        {
            string kind = pickEnum == (int)PickerInternal.PickObjectType.AnalysisPart ? PartKind : pickEnum == (int)PickerInternal.PickObjectType.AnalysisNode ? NodeKind
                : pickEnum == (int)PickerInternal.PickObjectType.AnalysisNodeLink ? NodeLinkKind : null;
            return int.TryParse(pick, out int id) ? analysis.Objects.FirstOrDefault(record => record.Header.Id.ID == id && (kind == null || record.Kind == kind)) : null;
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
