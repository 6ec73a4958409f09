// Stand-in for the CAD application's answers to the rest of the model interface: solids, phases, filters, views, reference models, tasks, components, the work plane, move and copy, saving and opening models.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>dotExportGetSolid2 as the native library hands it on: the solid asked for, then where its arrays and counts go.</summary>
    public delegate int SolidFacesEntry(IntPtr solidId, IntPtr creationType, IntPtr formingStates, IntPtr queryType, IntPtr vertices, IntPtr vertexCount, IntPtr normals, IntPtr normalCount, IntPtr loopStarts, IntPtr loopStartCount, IntPtr shellCount, IntPtr shellIndices, IntPtr originIds);

    public sealed partial class Application
    {
        /// <summary>The model's views, one "ID NAME" line each; a view open on the screen has a * before its ID.</summary>
        private const string ViewsFile = "views.txt";

        /// <summary>The views query that asks for the open views (the API's View.IsVisible).</summary>
        private const int VisibleViews = 1;

        /// <summary>Kinds of dotSolid_t queries and answers, as 002's Solid numbers them.</summary>
        private const int SolidExtremaMinimum = 4, SolidExtremaMaximum = 5, SolidEdges = 8, SolidNextEdge = 4, SolidComplete = 5;

        /// <summary>The task object attacher's functionality that attaches (the other detaches).</summary>
        private const int AttachToTask = 0;

        /// <summary>The work plane query that gives the plane through three points (origin, on its X axis, on its Y axis).</summary>
        private const int PlaneByThreePoints = 2;

        /// <summary>Kinds of dotManipulateObject_t, as 002's Operation numbers them.</summary>
        private const int MoveWithVector = 0, MoveWithCoordinateSystems = 1, CopyWithVector = 2, CopyWithCoordinateSystems = 3;

        /// <summary>The value types of a component attribute's types (the API's ComponentAttributeTypeEnum: int, double, string).</summary>
        private static readonly Type[] AttributeTypes = { typeof(int), typeof(double), typeof(string) };

        /// <summary>The attributes stacked for the next component insert or modify.</summary>
        private readonly List<dotComponentAttribute_t> stackedAttributes = new List<dotComponentAttribute_t>();

        /// <summary>The current work plane (global until a client sets one), both matrices of 12 values.</summary>
        private dotTransformationPlane_t workPlane = new dotTransformationPlane_t(12);

        /// <summary>The clip planes of the open views by their ID, by the view's ID, and the clip plane ID given last.</summary>
        private readonly Dictionary<int, Dictionary<int, dotClipPlane_t>> clipPlanes = new Dictionary<int, Dictionary<int, dotClipPlane_t>>();
        private int lastClipPlaneId;

        /// <summary>Keeps the faces handler alive while the native library holds it.</summary>
        private SolidFacesEntry solidFaces;

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterSolidFacesEntry(string entry, SolidFacesEntry handler);

        partial void RegisterModelApi()
        {
            workPlane.MatrixToLocal.ToStruct(new Matrix());
            workPlane.MatrixToGlobal.ToStruct(new Matrix());
            RegisterHistory();
            RegisterApplicationLog();
            // A reference model is kept as any object is (RegisterObjects adds its Create, Select
            // and Modify answers in that order), once its file is found.
            RegisterObjects<dotReferenceModel_t>("ReferenceModel");
            Entry create = handlers[handlers.Count - 3], modify = handlers[handlers.Count - 1];
            Register("dotExportCreateReferenceModel", ReferenceModel(create));
            Register("dotExportModifyReferenceModel", ReferenceModel(modify));
            RegisterObjects<dotTask_t>("Task");
            RegisterObjects<dotTaskDependency_t>("TaskDependency");
            RegisterObjects<dotTaskWorktype_t>("TaskWorktype");
            Register("dotExportTaskObjectAttach", Struct((ref dotTaskObjectAttacher_t attacher) =>
            {
                StoredObject task = Find(attacher.ModelObject.Object.Identifier);
                if (!(task?.Data is dotTask_t))
                {
                    return 0;
                }
                List<int> objects = history.TaskObjects.TryGetValue(task.Id, out List<int> attached) ? attached : history.TaskObjects[task.Id] = new List<int>();
                IEnumerable<int> batch = attacher.aObjects.Take(attacher.nObjects).ToList();
                objects.RemoveAll(batch.Contains);
                if (attacher.Functionality == AttachToTask)
                {
                    objects.AddRange(batch);
                }
                Changed(task, ChangeKind.Modify);
                return 1;
            }));
            // A component keeps the attributes stacked for its insert or modify as its user
            // properties (RegisterObjects adds its Create, Select and Modify answers in that order).
            RegisterObjects<dotBaseComponent_t>("Component");
            create = handlers[handlers.Count - 3];
            modify = handlers[handlers.Count - 1];
            Register("dotExportCreateComponent", WithAttributes(create));
            Register("dotExportModifyComponent", WithAttributes(modify));
            Register("dotExportInitializeComponentStacks", (unused, unusedToo) =>
            {
                stackedAttributes.Clear();
                return 1;
            });
            Register("dotExportAddComponentAttributeToStack", Struct((ref dotComponentAttribute_t attribute) =>
            {
                stackedAttributes.Add(attribute);
                return 1;
            }));
            Register("dotExportGetComponentAttribute", (identifier, pointer) =>
            {
                StoredObject stored = Find(Marshal.PtrToStructure<dotIdentifier_t>(identifier));
                dotComponentAttribute_t attribute = Marshal.PtrToStructure<dotComponentAttribute_t>(pointer);
                if (stored == null || !stored.UserProperties.TryGetValue(attribute.aName, out object value))
                {
                    return 0;
                }
                attribute.IValue = value is int integer ? integer : 0;
                attribute.DValue = value is double number ? number : 0;
                attribute.aStrValue = value as string;
                Marshal.StructureToPtr(attribute, pointer, false);
                return value.GetType() == AttributeTypes[attribute.AttributeType] ? 1 : 0;
            });
            Register("dotExportGetSolid", Struct<dotSolid_t>(GetSolid));
            RegisterSolidFacesEntry("dotExportGetSolid2", solidFaces = GetSolidFaces);
            Register("dotExportGetObjectPhase", Struct((ref dotPhase_t phase) =>
            {
                StoredObject stored = Find(phase.Id);
                if (stored == null)
                {
                    return 0;
                }
                phase.PhaseNumber = stored.Data is StoredPart part && part.Phase > 0 ? part.Phase : history.Phases.TryGetValue(stored.Id, out int number) ? number : model.CurrentPhase;
                phase.IsCurrentPhase = phase.PhaseNumber == model.CurrentPhase ? 1 : 0;
                phase.Result = 1;
                return 1;
            }));
            Register("dotExportSetObjectPhase", Struct((ref dotPhase_t phase) =>
            {
                StoredObject stored = Find(phase.Id);
                if (stored == null)
                {
                    return 0;
                }
                if (stored.Data is StoredPart part)
                {
                    part.Phase = phase.PhaseNumber;
                }
                else
                {
                    history.Phases[stored.Id] = phase.PhaseNumber;
                }
                Changed(stored, ChangeKind.Phase);
                phase.Result = 1;
                return 1;
            }));
            Register("dotExportObjectMatchesToFilter", (identifier, filterName) =>
            {
                StoredObject stored = Find(Marshal.PtrToStructure<dotIdentifier_t>(identifier));
                ObjectFilter filter = ObjectFilter.Open(ModelFolder, Marshal.PtrToStringAnsi(filterName) ?? string.Empty);
                return stored != null && filter != null && filter.Matches(stored) ? 1 : 0;
            });
            Register("dotExportSelectView", Struct<dotView_t>(SelectView));
            Register("dotExportGetViews", Struct((ref dotViewSelector_t selector) =>
            {
                if (selector.SelectorType != VisibleViews)
                {
                    return 0;
                }
                intsToImport = Views().Where(view => view.Item3).Select(view => view.Item1).ToList();
                selector.ViewCount = intsToImport.Count;
                return 1;
            }));
            Register("dotExportCreateClipPlane", (view, plane) => ClipPlanes(view, plane, (planes, clipPlane) =>
            {
                clipPlane.ID = ++lastClipPlaneId;
                planes[clipPlane.ID] = clipPlane;
                Marshal.StructureToPtr(clipPlane, plane, false);
                return true;
            }));
            Register("dotExportModifyClipPlane", (view, plane) => ClipPlanes(view, plane, (planes, clipPlane) =>
            {
                if (!planes.ContainsKey(clipPlane.ID))
                {
                    return false;
                }
                planes[clipPlane.ID] = clipPlane;
                return true;
            }));
            Register("dotExportDeleteClipPlane", (view, plane) => ClipPlanes(view, plane, (planes, clipPlane) => planes.Remove(clipPlane.ID)));
            Register("dotExportGetTransformationPlane", Struct((ref dotTransformationPlane_t plane) =>
            {
                if (plane.QueryType == PlaneByThreePoints)
                {
                    double[] points = plane.MatrixToLocal.aMatrix;
                    CoordinateSystem system = Axes(new dotPoint_t { X = points[0], Y = points[1], Z = points[2] }, new dotPoint_t { X = points[3], Y = points[4], Z = points[5] }, new dotPoint_t { X = points[6], Y = points[7], Z = points[8] });
                    plane.MatrixToGlobal.ToStruct(MatrixFactory.FromCoordinateSystem(system));
                    plane.MatrixToLocal.ToStruct(MatrixFactory.ToCoordinateSystem(system));
                    return 1;
                }
                plane.MatrixToLocal = workPlane.MatrixToLocal;
                plane.MatrixToGlobal = workPlane.MatrixToGlobal;
                return 1;
            }));
            Register("dotExportSetTransformationPlane", Struct((ref dotTransformationPlane_t plane) =>
            {
                workPlane.MatrixToLocal = plane.MatrixToLocal;
                workPlane.MatrixToGlobal = plane.MatrixToGlobal;
                return 1;
            }));
            Register("dotExportManipulateObject", Struct<dotManipulateObject_t>(Manipulate));
            Register("dotExportSaveOperation", Struct((ref dotSaveOperation_t save) =>
            {
                model.Save(ModelFolder);
                Saved();
                Log("Save", save.aComment, save.aID, save.aReason);
                RaiseEvent("OnModelSaveUserSave");
                return 1;
            }));
            Register("dotExportGetSetModelInfo", Struct<dotModelInfo_t>(OpenOrCloseModel));
        }

        /// <summary>After the component's insert or modify, its stacked attributes become its user properties.</summary>
        private Entry WithAttributes(Entry stored)
        {
            return (pointer, unused) =>
            {
                if (stored(pointer, unused) == 0)
                {
                    return 0;
                }
                StoredObject component = Find(Marshal.PtrToStructure<dotModelObject_t>(pointer).Object.Identifier);
                foreach (dotComponentAttribute_t attribute in stackedAttributes)
                {
                    component.UserProperties[attribute.aName] = AttributeTypes[attribute.AttributeType] == typeof(int) ? attribute.IValue : AttributeTypes[attribute.AttributeType] == typeof(double) ? (object)attribute.DValue : attribute.aStrValue;
                }
                return 1;
            };
        }

        /// <summary>
        /// A reference model's file is taken from the model folder (or the path given); a file that
        /// is not there is refused, and the one found is answered as the active file.
        /// </summary>
        private Entry ReferenceModel(Entry stored)
        {
            return (pointer, unused) =>
            {
                dotReferenceModel_t reference = Marshal.PtrToStructure<dotReferenceModel_t>(pointer);
                string file = Path.Combine(ModelFolder, reference.aFilename ?? string.Empty);
                if (!File.Exists(file))
                {
                    return 0;
                }
                reference.aActiveFilePath = Path.GetFullPath(file);
                Marshal.StructureToPtr(reference, pointer, false);
                return stored(pointer, unused);
            };
        }

        /// <summary>
        /// Answers the open model's info, opens the model in another folder (a folder without a
        /// model gives a new, empty model), or closes the open model, which keeps its folder until
        /// another is opened.
        /// </summary>
        private int OpenOrCloseModel(ref dotModelInfo_t info)
        {
            if (info.Mode == dotModelInfoModeEnum.GetModelInfo)
            {
                return GetSetModelInfo(ref info);
            }
            if (info.Mode == dotModelInfoModeEnum.CloseModel)
            {
                RaiseEvent("OnModelUnloading");
                return 1;
            }
            if (string.IsNullOrEmpty(info.aModelPath))
            {
                return 0;
            }
            Directory.CreateDirectory(info.aModelPath);
            ModelFolder = Path.GetFullPath(info.aModelPath);
            model = Model.Open(ModelFolder);
            // As at start (RegisterProjectInfo), the project info gets its identifier once.
            model.ProjectInfoObject = model.ProjectInfoObject ?? new StoredObject { Id = ++model.LastId, Guid = model.ProjectInfo.GUID };
            history = ChangeHistory.Open(ModelFolder);
            uncommitted.Clear();
            selection.Path = ModelFolder;
            RaiseEvent("OnModelLoadOpen");
            return 1;
        }

        /// <summary>The view of the identifier's ID named in the model's views.txt.</summary>
        private int SelectView(ref dotView_t view)
        {
            int id = view.Identifier.ID;
            Tuple<int, string, bool> found = Views().FirstOrDefault(entry => entry.Item1 == id);
            if (found == null)
            {
                return 0;
            }
            view.aName = found.Item2;
            return 1;
        }

        /// <summary>The views of the model's views.txt: ID, name and whether it is open (its line begins with *).</summary>
        private List<Tuple<int, string, bool>> Views()
        {
            string file = Path.Combine(ModelFolder, ViewsFile);
            var views = new List<Tuple<int, string, bool>>();
            foreach (string[] parts in (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Select(line => line.Split(new[] { ' ' }, 2)))
            {
                if (int.TryParse(parts[0].TrimStart('*'), NumberStyles.Integer, CultureInfo.InvariantCulture, out int id))
                {
                    views.Add(Tuple.Create(id, parts.Length > 1 ? parts[1] : string.Empty, parts[0].StartsWith("*", StringComparison.Ordinal)));
                }
            }
            return views;
        }

        /// <summary>Lets the change act on the clip planes of the view, with the plane the API passed; only an open view has them.</summary>
        private int ClipPlanes(IntPtr view, IntPtr plane, Func<Dictionary<int, dotClipPlane_t>, dotClipPlane_t, bool> change)
        {
            int id = Marshal.PtrToStructure<dotView_t>(view).Identifier.ID;
            if (!Views().Any(entry => entry.Item1 == id && entry.Item3))
            {
                return 0;
            }
            Dictionary<int, dotClipPlane_t> planes = clipPlanes.TryGetValue(id, out Dictionary<int, dotClipPlane_t> held) ? held : clipPlanes[id] = new Dictionary<int, dotClipPlane_t>();
            return change(planes, Marshal.PtrToStructure<dotClipPlane_t>(plane)) ? 1 : 0;
        }

        /// <summary>
        /// Moves the object, or a copy of it (a new identifier and GUID, with its user properties),
        /// by the vector in Point1, or from the coordinate system in Point1..3 to the one in
        /// EndPoint1..3: every point of its data moves, every axis turns with it.
        /// </summary>
        private int Manipulate(ref dotManipulateObject_t manipulation)
        {
            StoredObject stored = Find(manipulation.Identifier);
            if (stored == null || manipulation.ManipulationType > CopyWithCoordinateSystems)
            {
                return 0;
            }
            Matrix transformation = new Matrix();
            if (manipulation.ManipulationType == MoveWithVector || manipulation.ManipulationType == CopyWithVector)
            {
                transformation[3, 0] = manipulation.Point1.X;
                transformation[3, 1] = manipulation.Point1.Y;
                transformation[3, 2] = manipulation.Point1.Z;
            }
            else
            {
                transformation = MatrixFactory.FromCoordinateSystem(Axes(manipulation.EndPoint1, manipulation.EndPoint2, manipulation.EndPoint3))
                    * MatrixFactory.ToCoordinateSystem(Axes(manipulation.Point1, manipulation.Point2, manipulation.Point3));
            }
            StoredObject moved = stored;
            if (manipulation.ManipulationType == CopyWithVector || manipulation.ManipulationType == CopyWithCoordinateSystems)
            {
                // A copy of all the object's data, made by writing and reading it as model.xml does.
                var copy = new MemoryStream();
                var serializer = new DataContractSerializer(typeof(StoredObject));
                serializer.WriteObject(copy, stored);
                copy.Position = 0;
                moved = (StoredObject)serializer.ReadObject(copy);
                moved.Id = ++model.LastId;
                moved.Guid = Guid.NewGuid().ToString().ToUpperInvariant();
                model.Objects.Add(moved);
            }
            moved.Data = Transformed(moved.Data, transformation, moved);
            Changed(moved, moved == stored ? ChangeKind.Modify : ChangeKind.Insert);
            manipulation.Result = new dotIdentifier_t { ID = moved.Id, aGUID = moved.Guid };
            return 1;
        }

        private static CoordinateSystem Axes(dotPoint_t origin, dotPoint_t onAxisX, dotPoint_t onAxisY)
        {
            var start = new Point(origin.X, origin.Y, origin.Z);
            return new CoordinateSystem(start, new Vector(onAxisX.X - origin.X, onAxisX.Y - origin.Y, onAxisX.Z - origin.Z), new Vector(onAxisY.X - origin.X, onAxisY.Y - origin.Y, onAxisY.Z - origin.Z));
        }

        /// <summary>
        /// The data with its points transformed in place (structs, lists and the stored classes of
        /// model.xml): a dotPoint_t field whose name begins with "Axis" (but in a dotPlane_t, whose
        /// axes are end points) or holds "Vector" is a direction and only turns. The first
        /// identifier (the object's own header) takes the object's identity, for a copy.
        /// </summary>
        private static object Transformed(object data, Matrix transformation, StoredObject owner)
        {
            bool identified = false;
            return Transformed(data, transformation, false, owner, ref identified);
        }

        private static object Transformed(object data, Matrix transformation, bool direction, StoredObject owner, ref bool identified)
        {
            if (data is dotPoint_t point)
            {
                Point result = transformation.Transform(new Point(point.X, point.Y, point.Z));
                Point origin = direction ? transformation.Transform(new Point()) : new Point();
                return new dotPoint_t { X = result.X - origin.X, Y = result.Y - origin.Y, Z = result.Z - origin.Z };
            }
            if (data is dotIdentifier_t && !identified)
            {
                identified = true;
                return new dotIdentifier_t { ID = owner.Id, aGUID = owner.Guid };
            }
            if (data is IList list && !(data is string))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i] = Transformed(list[i], transformation, direction, owner, ref identified);
                }
                return list;
            }
            if (!Walked(data))
            {
                return data;
            }
            foreach (FieldInfo field in data.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                bool axis = (field.Name.StartsWith("Axis", StringComparison.Ordinal) && !(data is dotPlane_t)) || field.Name.Contains("Vector");
                field.SetValue(data, Transformed(field.GetValue(data), transformation, axis, owner, ref identified));
            }
            return data;
        }

        /// <summary>A struct, or a stored class of model.xml, whose fields hold the object's data.</summary>
        private static bool Walked(object data)
        {
            return data != null && (data.GetType().IsValueType || data.GetType().GetCustomAttribute<DataContractAttribute>() != null) && !data.GetType().IsPrimitive && !data.GetType().IsEnum;
        }

        /// <summary>
        /// Every value of the type found in the object's stored data (and in any other stored member,
        /// e.g. a part's contour), in order, walking structs, arrays and lists.
        /// </summary>
        private static List<T> Values<T>(object data)
        {
            var found = new List<T>();
            if (data is T value)
            {
                found.Add(value);
            }
            else if (data is IEnumerable items && !(data is string) && !(data is IDictionary))
            {
                foreach (object item in items)
                {
                    found.AddRange(Values<T>(item));
                }
            }
            else if (Walked(data))
            {
                foreach (FieldInfo field in data.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    found.AddRange(Values<T>(field.GetValue(data)));
                }
            }
            return found;
        }

        /// <summary>
        /// Children of a task: its objects. Fathers: the objects whose data names the object besides
        /// themselves (e.g. a pour its assembly) and the tasks it is attached to; of those, the
        /// hierarchic objects when the hierarchies are asked for. Tasks of the
        /// selected objects: the tasks of those in the model's selection.txt. Bounding box: the
        /// objects whose points (a part's solid) reach into the box.
        /// </summary>
        private List<StoredObject> EnumerateRelated(ref dotEnumerator_t enumerator)
        {
            int id = Find(enumerator.AdditionalId)?.Id ?? 0;
            switch (enumerator.Filter)
            {
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN:
                    List<int> attached = history.TaskObjects.TryGetValue(id, out List<int> taskObjects) ? taskObjects : new List<int>();
                    return model.Objects.Where(stored => attached.Contains(stored.Id)).ToList();
                case ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS:
                    bool hierarchies = enumerator.SubFilter == ConnectedHierarchies;
                    return model.Objects.Where(stored => (!hierarchies || stored.Type.PrimaryType == ModelObject.ModelObjectEnum.HIERARCHIC_OBJECT)
                        && (Values<dotIdentifier_t>(stored.Data).Skip(1).Any(identifier => identifier.ID == id)
                        || history.TaskObjects.TryGetValue(stored.Id, out List<int> objects) && objects.Contains(id))).ToList();
                case ModelObjectEnumerator.EnumeratorTypeEnum.TASKS_OF_SELECTED_OBJECTS:
                    string file = Path.Combine(ModelFolder, SelectionFile);
                    string[] selected = File.Exists(file) ? File.ReadAllText(file).Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    return model.Objects.Where(stored => history.TaskObjects.TryGetValue(stored.Id, out List<int> objects)
                        && objects.Any(attachedId => selected.Contains(attachedId.ToString(CultureInfo.InvariantCulture)))).ToList();
            }
            dotPoint_t minimum = enumerator.MinPoint, maximum = enumerator.MaxPoint;
            return model.Objects.Where(stored =>
            {
                List<dotPoint_t> corners = Corners(stored);
                return corners.Count > 0 && corners.Min(point => point.X) <= maximum.X && corners.Max(point => point.X) >= minimum.X
                    && corners.Min(point => point.Y) <= maximum.Y && corners.Max(point => point.Y) >= minimum.Y
                    && corners.Min(point => point.Z) <= maximum.Z && corners.Max(point => point.Z) >= minimum.Z;
            }).ToList();
        }

        private bool IsTask(dotIdentifier_t identifier)
        {
            return Find(identifier)?.Data is dotTask_t;
        }

        /// <summary>A part's solid corners, or the object's points.</summary>
        private static List<dotPoint_t> Corners(StoredObject stored)
        {
            List<List<dotPoint_t>> loops = SolidLoops(stored);
            return loops != null ? loops.SelectMany(loop => loop).ToList() : Values<dotPoint_t>(stored);
        }

        /// <summary>
        /// A part's solid as two loops of corners: a beam (two points) as a box of its profile's
        /// height and width (its first and second number, e.g. 300*200; HEA300 is 300 square)
        /// along its line; a plate (three points or more) as its contour at both faces, the
        /// profile's first number being the thickness. Null for other objects.
        /// </summary>
        private static List<List<dotPoint_t>> SolidLoops(StoredObject stored)
        {
            if (!(stored?.Data is StoredPart part))
            {
                return null;
            }
            List<Point> points = part.Contour.Select(point => new Point(point.Point.X, point.Point.Y, point.Point.Z)).ToList();
            double[] sizes = Regex.Matches(part.Part.Profile.aProfileString ?? string.Empty, @"\d+(\.\d+)?").Cast<Match>().Select(match => double.Parse(match.Value, CultureInfo.InvariantCulture)).ToArray();
            if (points.Count < 2 || sizes.Length == 0)
            {
                return null;
            }
            double height = sizes[0], width = sizes.Length > 1 ? sizes[1] : sizes[0];
            if (points.Count == 2)
            {
                Vector along = new Vector(points[1] - points[0]).GetNormal();
                Vector side = Vector.Cross(Math.Abs(along.Z) > 0.999 ? new Vector(0, 1, 0) : new Vector(0, 0, 1), along).GetNormal();
                Vector up = Vector.Cross(along, side);
                var corners = new[] { -1, 1 }.SelectMany(s => new[] { -1, 1 }.Select(u => side * (s * width / 2) + up * (u * height / 2))).ToArray();
                var section = new[] { corners[0], corners[1], corners[3], corners[2] };
                return points.Select(end => section.Select(offset => Struct(end + offset)).ToList()).ToList();
            }
            Vector normal = Vector.Cross(new Vector(points[1] - points[0]), new Vector(points[2] - points[0])).GetNormal();
            return new[] { -0.5, 0.5 }.Select(face => points.Select(point => Struct(point + normal * (face * height))).ToList()).ToList();
        }

        private static dotPoint_t Struct(Point point)
        {
            return new dotPoint_t { X = point.X, Y = point.Y, Z = point.Z };
        }

        /// <summary>
        /// A part's solid: its extreme points, its edges one at a time (the loops' sides, then the
        /// edges joining them), or whether it has one.
        /// </summary>
        private int GetSolid(ref dotSolid_t solid)
        {
            List<List<dotPoint_t>> loops = SolidLoops(Find(new dotIdentifier_t { ID = solid.SolidId }));
            if (loops == null)
            {
                return 0;
            }
            List<dotPoint_t> corners = loops.SelectMany(loop => loop).ToList();
            switch (solid.QueryType)
            {
                case SolidExtremaMinimum:
                    solid.VertexPoint = new dotPoint_t { X = corners.Min(point => point.X), Y = corners.Min(point => point.Y), Z = corners.Min(point => point.Z) };
                    return 1;
                case SolidExtremaMaximum:
                    solid.VertexPoint = new dotPoint_t { X = corners.Max(point => point.X), Y = corners.Max(point => point.Y), Z = corners.Max(point => point.Z) };
                    return 1;
                case SolidEdges:
                    var edges = loops.SelectMany(loop => loop.Select((point, i) => Tuple.Create(point, loop[(i + 1) % loop.Count])))
                        .Concat(loops[0].Select((point, i) => Tuple.Create(point, loops[1][i]))).ToList();
                    if (solid.EdgeIndex >= edges.Count)
                    {
                        return 0;
                    }
                    Tuple<dotPoint_t, dotPoint_t> edge = edges[solid.EdgeIndex];
                    solid.Edges = new dotEdges_t { nEdges = 1, StartX = edge.Item1.X, StartY = edge.Item1.Y, StartZ = edge.Item1.Z, EndX = edge.Item2.X, EndY = edge.Item2.Y, EndZ = edge.Item2.Z };
                    solid.ReturnValue = solid.EdgeIndex + 1 < edges.Count ? SolidNextEdge : SolidComplete;
                    return 1;
                default:
                    solid.ShellCount = 1;
                    return 1;
            }
        }

        /// <summary>
        /// A part's solid as faces of one shell: its two loops and the sides between them, a loop
        /// a face, each with its outward normal. The vertices go loop after loop; each face gives
        /// its loop's start and its end (the next face's start), as 002 reads them. Every array is
        /// CoTaskMem, which the API frees.
        /// </summary>
        private int GetSolidFaces(IntPtr solidId, IntPtr creationType, IntPtr formingStates, IntPtr queryType, IntPtr vertices, IntPtr vertexCount, IntPtr normals, IntPtr normalCount, IntPtr loopStarts, IntPtr loopStartCount, IntPtr shellCount, IntPtr shellIndices, IntPtr originIds)
        {
            List<List<dotPoint_t>> faces = SolidFaces(Find(new dotIdentifier_t { ID = (int)solidId }));
            return faces != null ? WriteFaces(faces, (int)solidId, vertices, vertexCount, normals, normalCount, loopStarts, loopStartCount, shellCount, shellIndices, originIds) : 0;
        }

        /// <summary>The faces written as GetSolidFaces answers them, each given the origin's ID.</summary>
        private static int WriteFaces(List<List<dotPoint_t>> faces, int origin, IntPtr vertices, IntPtr vertexCount, IntPtr normals, IntPtr normalCount, IntPtr loopStarts, IntPtr loopStartCount, IntPtr shellCount, IntPtr shellIndices, IntPtr originIds)
        {
            List<dotPoint_t> corners = faces.SelectMany(face => face).ToList();
            var centre = new Point(corners.Average(point => point.X), corners.Average(point => point.Y), corners.Average(point => point.Z));
            Func<dotPoint_t, Point> toPoint = point => new Point(point.X, point.Y, point.Z);
            List<dotPoint_t> faceNormals = faces.Select(face =>
            {
                Vector normal = Vector.Cross(new Vector(toPoint(face[1]) - toPoint(face[0])), new Vector(toPoint(face[2]) - toPoint(face[0]))).GetNormal();
                return Struct(new Point(normal * Math.Sign(normal.Dot(new Vector(toPoint(face[0]) - centre)))));
            }).ToList();
            var starts = new List<int>();
            foreach (List<dotPoint_t> face in faces)
            {
                starts.Add(starts.Count == 0 ? 0 : starts[starts.Count - 1]);
                starts.Add(starts[starts.Count - 1] + face.Count);
            }
            Marshal.WriteIntPtr(vertices, Give(faces.SelectMany(face => face).ToArray()));
            Marshal.WriteInt32(vertexCount, faces.Sum(face => face.Count));
            Marshal.WriteIntPtr(normals, Give(faceNormals.ToArray()));
            Marshal.WriteInt32(normalCount, faces.Count);
            Marshal.WriteIntPtr(loopStarts, Give(starts.ToArray()));
            Marshal.WriteInt32(loopStartCount, starts.Count);
            Marshal.WriteInt32(shellCount, 1);
            Marshal.WriteIntPtr(shellIndices, Give(faces.Select(face => 0).ToArray()));
            Marshal.WriteIntPtr(originIds, Give(faces.Select(face => origin).ToArray()));
            return 1;
        }
    }
}
