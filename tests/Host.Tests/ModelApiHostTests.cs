/*
 * Tests the model API one purpose per test against the model that the shared host fixture keeps
 * open, asserting on values read back through the API or on files the host writes into the model
 * folder. Several tests build a throwaway model: they fill a GarlaDorHost.Model with StoredObject
 * records, save it to a temp folder and open it through ModelHandler. A finally block then reopens
 * host.ModelFolder and deletes the temp folder, so later tests in the "Host" collection find the
 * shared model again. Other tests steer the host through plain files in the model folder, such as
 * views.txt and selection.txt, and read its application log back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GarlaDor;
using GarlaDor.Filtering;
using GarlaDor.Filtering.Categories;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Model.History;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;
using GarlaDorHost;
using Xunit;
using Operation = GarlaDor.Model.Operations.Operation;
using ModelObjectEnum = GarlaDor.Model.ModelObject.ModelObjectEnum;

namespace Host.Tests
{
    /// <summary>The rest of the model API's purposes, one call each, through the host stand-in.</summary>
    [Collection("Host")]
    public class ModelApiHostTests
    {
        /// <summary>
        /// The fixture shared by the "Host" collection; its ModelFolder is the model every test
        /// must leave open when it ends.
        /// </summary>
        private readonly HostFixture host;

        public ModelApiHostTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void ObjectDataIsComputedFromTheOpenedModelFolder()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-data-" + Guid.NewGuid().ToString("N"))).FullName;
            // LastId is set to the highest stored id, so the saved model's record of used ids
            // matches the one object in it.
            var model = new GarlaDorHost.Model { LastId = 1 };
            var part = new dotPart_t { Profile = new dotProfile_t { aProfileString = "400*200" } };
            var points = new[] { new dotContourPoint_t { Point = new dotPoint_t() }, new dotContourPoint_t { Point = new dotPoint_t { X = 6000 } } };
            // One beam, id 1, in phase 2, with a 400*200 profile running along X from the origin
            // to 6000.
            model.Objects.Add(new StoredObject { Id = 1, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObjectEnum.BEAM }, Data = new StoredPart { Part = part, Contour = points.ToList(), Phase = 2 } });
            model.Save(folder);
            // A views.txt line holds a view id and then its name, read back below as view 7, "3d
            // view".
            File.WriteAllLines(Path.Combine(folder, "views.txt"), new[] { "7 3d view" });
            // Open replaces the host's current model, so everything below reads the temp folder
            // until the finally block reopens the shared one.
            Assert.True(new ModelHandler().Open(folder, false));
            try
            {
                var beam = new Beam { Identifier = new Identifier(1) };
                Solid solid = beam.GetSolid();
                // The asserted extents show how the profile is laid out: half of 200 on each side
                // in Y (±100) and half of 400 in Z (±200), over the contour's 0 to 6000 in X.
                Assert.Equal((0.0, -100.0, -200.0), (solid.MinimumPoint.X, solid.MinimumPoint.Y, solid.MinimumPoint.Z));
                Assert.Equal((6000.0, 100.0, 200.0), (solid.MaximumPoint.X, solid.MaximumPoint.Y, solid.MaximumPoint.Z));
                int edges = 0;
                // The loop only counts; a box-shaped solid must give 12 edges.
                for (var enumerator = solid.GetEdgeEnumerator(); enumerator.MoveNext(); edges++)
                {
                }
                Assert.Equal(12, edges);
                var normals = new List<string>();
                for (var faces = solid.GetFaceEnumerator(); faces.MoveNext();)
                {
                    normals.Add(faces.Current.Normal.ToString());
                }
                // The six face normals are compared in this order, so a change in how faces are
                // enumerated fails the test even when the set of normals is the same.
                Assert.Equal(new[] { "(-1.000, 0.000, 0.000)", "(1.000, 0.000, 0.000)", "(0.000, -1.000, 0.000)", "(0.000, 0.000, 1.000)", "(0.000, 1.000, 0.000)", "(0.000, 0.000, -1.000)" }, normals);

                // The phase comes from the stored Phase = 2; SetPhase must then change what
                // GetPhase reads.
                Assert.True(beam.GetPhase(out Phase phase) && phase.PhaseNumber == 2);
                Assert.True(beam.SetPhase(new Phase(3)) && beam.GetPhase(out phase) && phase.PhaseNumber == 3);
                Directory.CreateDirectory(Path.Combine(folder, "attributes"));
                // A filter of id equal to 1 must match the beam whose identifier is 1.
                Assert.True(Operation.ObjectMatchesToFilter(beam, new BinaryFilterExpression(new ObjectFilterExpressions.IdNumber(), NumericOperatorType.IS_EQUAL, new NumericConstantFilterExpression(1))));
                // The box from X 5900 to 7000 overlaps only the last 100 of the beam, so a box
                // that partly covers a solid is enough for a match.
                var inBox = new GarlaDor.Model.Model().GetModelObjectSelector().GetObjectsByBoundingBox(new Point(5900, -10, -10), new Point(7000, 10, 10));
                Assert.True(inBox.MoveNext() && inBox.Current.Identifier.ID == 1);
                // View 7 is found only through the views.txt line written above.
                var view = new GarlaDor.Model.UI.View { Identifier = new Identifier(7) };
                Assert.True(view.Select());
                Assert.Equal("3d view", view.Name);
            }
            finally
            {
                // Reopens the shared model before the temp folder is deleted, so the host is not
                // left on a folder that no longer exists.
                Assert.True(new ModelHandler().Open(host.ModelFolder, false));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ModificationsAreTakenByNameAfterTheStampKeptLast()
        {
            // kept exists before the stamp and is modified after it; gone exists before and is
            // deleted after it; added is created after it.
            var kept = new ControlPoint(new Point(1, 1, 1));
            var gone = new ControlPoint(new Point(2, 2, 2));
            Assert.True(kept.Insert() && gone.Insert());
            // The id is copied before Delete, so the expected value does not depend on what Delete
            // leaves in gone's Identifier.
            int goneId = gone.Identifier.ID;
            int stamp = ModelHistory.GetCurrentModificationStamp().LocalStamp;
            // Records the latest stamp under the name "ApiTests"; TakeModifications with the same
            // name then reports only the changes made after this call.
            ModelHistory.UpdateModificationStampToLatest("ApiTests");
            var added = new ControlPoint(new Point(3, 3, 3));
            kept.Point = new Point(4, 4, 4);
            Assert.True(added.Insert() && kept.Modify() && gone.Delete());

            Assert.True(ModelHistory.GetCurrentModificationStamp().LocalStamp > stamp);
            ModificationInfo taken = ModelHistory.TakeModifications("ApiTests");
            // A modified object and a created one both come back in Modified; ids are sorted
            // because the order they are taken in is not checked.
            Assert.Equal(new[] { kept.Identifier.ID, added.Identifier.ID }, Identifiers(taken.Modified).OrderBy(id => id));
            Assert.Equal(new[] { goneId }, Identifiers(taken.Deleted));
            // IsCreated tells the inserted point apart from the merely modified one in the same
            // list.
            Assert.True(taken.ModifiedWithInfo.Single(info => info.ModelObject.Identifier.ID == added.Identifier.ID).IsCreated);
            // Taking also moves the named stamp forward, so a second take right away finds
            // nothing.
            Assert.Empty(Identifiers(ModelHistory.TakeModifications("ApiTests").Modified));
        }

        [Fact]
        public void WorkPlaneIsKeptAndObjectsAreMovedAndCopied()
        {
            var handler = new GarlaDor.Model.Model().GetWorkPlaneHandler();
            // A work plane with its origin at X 1000 and its axes turned a quarter turn about Z.
            var plane = new TransformationPlane(new CoordinateSystem(new Point(1000, 0, 0), new Vector(0, 1, 0), new Vector(-1, 0, 0)));
            Assert.True(handler.SetCurrentTransformationPlane(plane));
            // Row 3 of the matrix holds the translation, so element [3, 0] is the origin's X,
            // 1000.
            Assert.Equal(1000, handler.GetCurrentTransformationPlane().TransformationMatrixToGlobal[3, 0]);
            // The global plane is restored before any object is inserted, so the points below are
            // in global coordinates, and so are the tests that run after this one.
            Assert.True(handler.SetCurrentTransformationPlane(new TransformationPlane()));

            var point = new ControlPoint(new Point(100, 0, 0));
            Assert.True(point.Insert());
            // Moving (100, 0, 0) by 500 in Z gives (100, 0, 500), which is checked after the
            // reselect.
            Assert.True(Operation.MoveObject(point, new Vector(0, 0, 500)));
            // Copying from the global system to one whose X axis is global Y turns the point a
            // quarter turn about Z: (100, 0, 500) becomes (0, 100, 500), as the asserts on Y and X
            // show.
            var copy = (ControlPoint)Operation.CopyObject(point, new CoordinateSystem(), new CoordinateSystem(new Point(), new Vector(0, 1, 0), new Vector(-1, 0, 0)));
            // Select rereads the point from the model, so the assert checks the stored move rather
            // than the local object.
            Assert.True(point.Select());
            Assert.Equal((100.0, 0.0, 500.0), (point.Point.X, point.Point.Y, point.Point.Z));
            Assert.NotEqual(point.Identifier.ID, copy.Identifier.ID);
            Assert.Equal(100.0, copy.Point.Y, 6);
            Assert.Equal(0.0, copy.Point.X, 6);

            // A plane's axes move with its origin and turn with a rotation.
            var control = new ControlPlane(new Plane(), false);
            // The cut plane needs a father object; the moved control point serves.
            var cut = new CutPlane { Father = point };
            Assert.True(control.Insert() && cut.Insert());
            Assert.True(Operation.MoveObject(control, new Vector(0, 0, 500)) && Operation.MoveObject(cut, new Vector(0, 0, 500)));
            var turn = new[] { new CoordinateSystem(), new CoordinateSystem(new Point(), new Vector(0, 1, 0), new Vector(-1, 0, 0)) };
            Plane[] turned = { ((ControlPlane)Operation.CopyObject(control, turn[0], turn[1])).Plane, ((CutPlane)Operation.CopyObject(cut, turn[0], turn[1])).Plane };
            Assert.True(control.Select() && cut.Select());
            foreach (Plane moved in new[] { control.Plane, cut.Plane })
            {
                // After a 500 move in Z the origin is at Z 500 and AxisX is still (1000, 0, 0): a
                // move leaves the axis direction alone.
                Assert.Equal((500.0, 1000.0, 0.0, 0.0), (moved.Origin.Z, moved.AxisX.X, moved.AxisX.Y, moved.AxisX.Z));
            }
            foreach (Plane copied in turned)
            {
                // The quarter turn maps AxisX (1000, 0, 0) to (0, 1000, 0); rounding to 6 places
                // absorbs the rotation's floating-point error.
                Assert.Equal((0.0, 1000.0, 0.0), (Math.Round(copied.AxisX.X, 6), Math.Round(copied.AxisX.Y, 6), Math.Round(copied.AxisX.Z, 6)));
            }
        }

        [Fact]
        public void ModelIsSavedAndAnotherFolderOpenedAsANewModel()
        {
            var grid = new Grid();
            Assert.True(grid.Insert());
            // ServerStamp counts saves; the assert below expects exactly one more after one Save.
            int saves = ModelHistory.GetCurrentModificationStamp().ServerStamp;
            Assert.True(new ModelHandler().Save("comment", "user", "reason"));
            Assert.Equal(saves + 1, ModelHistory.GetCurrentModificationStamp().ServerStamp);
            // This path is not created here; opening it must give a new, empty model, and the
            // finally block expects a directory to delete.
            string other = Path.Combine(Path.GetTempPath(), "garlador-new-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.True(new ModelHandler().Open(other, false));
                Assert.Equal(other, new GarlaDor.Model.Model().GetInfo().ModelPath);
                // The grid inserted in the shared model must not exist in the new one.
                Assert.Null(new GarlaDor.Model.Model().SelectModelObject(grid.Identifier));
            }
            finally
            {
                Assert.True(new ModelHandler().Open(host.ModelFolder, false));
                Directory.Delete(other, true);
            }
            // The grid is found again after reopening because the Save above stored it.
            Assert.NotNull(new GarlaDor.Model.Model().SelectModelObject(grid.Identifier));
        }

        [Fact]
        public void ApplicationOnlyOperationsAreLoggedInTheModelFolder()
        {
            var point = new ControlPoint(new Point());
            Assert.True(point.Insert());
            // The host writes the operations that only the application can carry out as lines in
            // this log, with the operation name in the first tab-separated field.
            string log = Path.Combine(host.ModelFolder, GarlaDorHost.Application.ApplicationLogFile);
            // The old log is removed, so the lines read below come from this test's calls only.
            File.Delete(log);

            Assert.True(Operation.CreateReportFromAll("Part_list", "/tmp/parts.xsr", "a", "b", "c"));
            Assert.True(Operation.CreateNCFilesFromAll("DSTV", "/tmp/nc"));
            Assert.True(Operation.CreateIFC4ExportFromAll(Path.Combine(host.ModelFolder, "model.ifc"), Operation.IFCExportViewTypeEnum.REFERENCE_VIEW, null, Operation.ExportBasePoint.GLOBAL, "Name", "ByObjectClass", new Operation.IFCExportFlags(), null));
            Assert.True(Operation.RunMacro("macro.cs"));
            Assert.True(Operation.IsNumberingUpToDateAll());
            Assert.True(new ClashCheckHandler().RunClashCheck());
            Assert.True(Operation.DisplayPrompt("Pick a part"));
            Assert.True(Operation.Highlight(new List<ModelObject> { point }));

            string[] operations = File.ReadAllLines(log).Select(line => line.Split('\t')[0]).ToArray();
            // Eight calls give nine lines: the single Highlight call is expected to log two lines.
            Assert.Equal(new[] { "CreateReport", "CreateNC", "CreateIFC", "RunMacro", "NumberingUpToDate", "RunClashCheck", "DisplayPrompt", "Highlight", "Highlight" }, operations);
            // The last Highlight line ends with the highlighted point's id.
            Assert.EndsWith("\t" + point.Identifier.ID, File.ReadAllLines(log).Last());
        }

        [Fact]
        public void RegisteredClientHearsOfChangedObjectsCommitsAndSelection()
        {
            // Handlers run on the events' own threads, so the test waits on these events with a
            // 10-second limit instead of checking at once.
            var changes = new List<ChangeData>();
            var committed = new ManualResetEventSlim();
            var selected = new ManualResetEventSlim();
            var infoChanged = new ManualResetEventSlim();
            var events = new Events();
            events.ProjectInfoChanged += () => infoChanged.Set();
            events.ModelObjectChanged += list => changes.AddRange(list);
            events.ModelChanged += () => committed.Set();
            events.SelectionChange += () => selected.Set();
            // Handlers are attached before Register, so no event raised after registering is
            // missed.
            events.Register();
            try
            {
                Assert.True(new GarlaDor.Model.Model().GetProjectInfo().SetUserProperty("STAGE", "erection"));
                Assert.True(infoChanged.Wait(10000));
                var point = new ControlPoint(new Point());
                Assert.True(point.Insert());
                // ModelObjectChanged and ModelChanged are awaited only after CommitChanges; the
                // insert alone is not waited on.
                Assert.True(new GarlaDor.Model.Model().CommitChanges());
                Assert.True(committed.Wait(10000));
                Assert.Contains(changes, change => change.Object.Identifier.ID == point.Identifier.ID && change.Type == ChangeData.ChangeTypeEnum.OBJECT_INSERT);

                // Writing an id into selection.txt is how the host is told the selection changed,
                // which must raise SelectionChange.
                File.WriteAllText(Path.Combine(host.ModelFolder, "selection.txt"), point.Identifier.ID.ToString());
                Assert.True(selected.Wait(10000));
            }
            finally
            {
                // Unregistering in finally keeps these handlers from outliving the test when an
                // assert fails.
                events.UnRegister();
            }
        }

        [Fact]
        public void ReferenceModelsTasksAndComponentsAreKept()
        {
            // A reference model must point at a file that exists in the model folder; the missing
            // one below is refused.
            File.WriteAllText(Path.Combine(host.ModelFolder, "site.ifc"), "ISO-10303-21;");
            var reference = new ReferenceModel("site.ifc", new Point(), 1.0);
            Assert.True(reference.Insert());
            // The relative name given to the constructor resolves to a full path inside the model
            // folder.
            Assert.Equal(Path.Combine(host.ModelFolder, "site.ifc"), reference.ActiveFilePath);
            Assert.False(new ReferenceModel("missing.ifc", new Point(), 1.0).Insert());

            var task = new Task { Name = "Erect columns" };
            var column = new ControlPoint(new Point());
            var subtask = new Task { Name = "Grout" };
            Assert.True(task.Insert() && column.Insert() && subtask.Insert());
            // A task can hold both plain objects and another task; the order given is the order
            // GetChildren returns.
            Assert.True(task.AddObjectsToTask(new ArrayList { column, subtask }));
            var selected = new Task(task.Identifier);
            Assert.True(selected.Select());
            Assert.Equal("Erect columns", selected.Name);
            Assert.Equal(new[] { column.Identifier.ID, subtask.Identifier.ID }, Identifiers(selected.GetChildren()));
            // Adding subtask to task makes task its father.
            Assert.Equal(new[] { task.Identifier.ID }, Identifiers(subtask.GetFathers()));
            Assert.True(new CutPlane { Father = column }.Insert());
            // A cut plane on the column does not count as a hierarchic object of it.
            Assert.Empty(Identifiers(column.GetHierarchicObjects()));
            Assert.True(selected.Delete());
            // After Delete, selecting a new Task with the same identifier fails.
            Assert.False(new Task(task.Identifier).Select());

            // The attribute is set before Insert, so it is stored with the component when it is
            // inserted.
            var component = new Component { Name = "Stiffeners", Number = 1003 };
            component.SetAttribute("thickness", 12.0);
            Assert.True(component.Insert());
            // The component is read back as a Connection with the same identifier, and its name,
            // number and attribute must all carry over.
            var connection = new Connection { Identifier = component.Identifier };
            double thickness = 0;
            Assert.True(connection.Select() && connection.GetAttribute("thickness", ref thickness));
            Assert.Equal(("Stiffeners", 1003, 12.0), (connection.Name, connection.Number, thickness));
            Assert.True(connection.Delete());
        }

        [Fact]
        public void AssemblyTakesItsNewSecondariesAndKeepsItsUserDefinedSystem()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-assembly-" + Guid.NewGuid().ToString("N"))).FullName;
            var model = new GarlaDorHost.Model { LastId = 3 };
            var points = new List<dotContourPoint_t> { new dotContourPoint_t(), new dotContourPoint_t { Point = new dotPoint_t { X = 6000 } } };
            foreach (int id in new[] { 1, 2 })
            {
                // Beams 1 and 2 share one contour list from the origin to X 6000 and have no part
                // data set.
                model.Objects.Add(new StoredObject { Id = id, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObjectEnum.BEAM }, Data = new StoredPart { Contour = points } });
            }
            var rebarAssembly = new dotAssembly_t { Type = (int)Assembly.AssemblyTypeEnum.REBAR_ASSEMBLY };
            // Assembly 3 holds beam 1 as its main part and has no secondaries yet.
            model.Objects.Add(new StoredObject { Id = 3, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObjectEnum.ASSEMBLY }, Data = new StoredAssembly { Assembly = rebarAssembly, MainPart = 1 } });
            model.Save(folder);
            Assert.True(new ModelHandler().Open(folder, false));
            try
            {
                var assembly = new Assembly { Identifier = new Identifier(3) };
                // Add changes only the local object; Modify stores it, and a separate selection
                // below proves it was stored.
                Assert.True(assembly.Select() && assembly.Add(new Beam { Identifier = new Identifier(2) }) && assembly.Modify());
                var selected = new Assembly { Identifier = new Identifier(3) };
                Assert.True(selected.Select());
                Assert.Equal(new[] { 2 }, selected.GetSecondaries().Cast<ModelObject>().Select(part => part.Identifier.ID));
                Assert.True(selected.Remove(new Beam { Identifier = new Identifier(2) }) && selected.Modify());
                // The first local object, reselected, sees the removal made through the second
                // one.
                Assert.True(assembly.Select() && assembly.GetSecondaries().Count == 0);

                // A new assembly has no user-defined coordinate system; setting one and deleting
                // it must toggle HasUserDefinedCoordSys each time.
                Assert.False(selected.HasUserDefinedCoordSys());
                Assert.True(selected.SetUserDefinedCoordSys(new CoordinateSystem()) && selected.HasUserDefinedCoordSys());
                Assert.True(selected.DeleteUserDefinedCoordSys() && !selected.HasUserDefinedCoordSys());
            }
            finally
            {
                Assert.True(new ModelHandler().Open(host.ModelFolder, false));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ChangedAndCommittedObjectHasALaterModificationTime()
        {
            var point = new ControlPoint(new Point());
            // Committing after the insert gives the point a modification time to compare with.
            Assert.True(point.Insert() && new GarlaDor.Model.Model().CommitChanges());
            DateTime? inserted = new ControlPoint { Identifier = point.Identifier }.ModificationTime;
            Assert.NotNull(inserted);
            // Waits more than a second, so the later time differs even if modification times are
            // kept only to the second.
            Thread.Sleep(1100);
            point.Point = new Point(1, 0, 0);
            Assert.True(point.Modify() && new GarlaDor.Model.Model().CommitChanges());
            var modified = new ControlPoint { Identifier = point.Identifier };
            Assert.True(modified.ModificationTime > inserted);
            // A committed but unsaved change leaves the object not up to date until the model is
            // saved.
            Assert.False(modified.IsUpToDate);
            Assert.True(new ModelHandler().Save("comment", "user", "reason"));
            Assert.True(new ControlPoint { Identifier = point.Identifier }.IsUpToDate);
        }

        [Fact]
        public void ClipPlanesAreHeldInAnOpenViewOnly()
        {
            // A leading "*" marks a view as open: view 1 is open, view 2 is listed but closed.
            File.WriteAllLines(Path.Combine(host.ModelFolder, "views.txt"), new[] { "*1 3d view", "2 Plan" });
            var open = new GarlaDor.Model.UI.View { Identifier = new Identifier(1) };
            var closed = new GarlaDor.Model.UI.View { Identifier = new Identifier(2) };
            Assert.True(open.IsVisible() && open.Select());
            Assert.Equal("3d view", open.Name);
            Assert.False(closed.IsVisible());

            var plane = new ClipPlane { View = open, Location = new Point(0, 0, 1000), UpVector = new Vector(0, 0, 1) };
            // Insert must hand out a positive ClipPlaneID.
            Assert.True(plane.Insert() && plane.ClipPlaneID > 0);
            plane.Location = new Point(0, 0, 2000);
            Assert.True(plane.Modify() && plane.Delete());
            // After Delete the plane no longer exists, so Modify fails.
            Assert.False(plane.Modify());
            // A clip plane can only go into an open view.
            Assert.False(new ClipPlane { View = closed }.Insert());
        }

        /// <summary>
        /// Collects the ids an enumerator yields, in order; an empty enumerator gives an empty
        /// list.
        /// </summary>
        private static List<int> Identifiers(ModelObjectEnumerator enumerator)
        {
            // Only identifiers are read, so each object is not selected in full.
            enumerator.SelectInstances = false;
            var identifiers = new List<int>();
            while (enumerator.MoveNext())
            {
                identifiers.Add(enumerator.Current.Identifier.ID);
            }
            return identifiers;
        }
    

        [Fact]
        public void RemainingApplicationOperationsAreLoggedAndAnsweredDone()
        {
            InModelWithParts(folder =>
            {
                var beam = new Beam { Identifier = new Identifier(1) };
                var assembly = new Assembly { Identifier = new Identifier(4) };
                Assert.True(beam.Select() && assembly.Select());
                Assert.True(Operation.CalculatePourUnits());
                // Pour unit 5 and assembly 4 come from the model InModelWithParts builds.
                Assert.True(Operation.AddToPourUnit(new PourUnit { Identifier = new Identifier(5) }, new List<ModelObject> { assembly }));
                Assert.True(Operation.RemoveFromPourUnit(new List<ModelObject> { assembly }));
                Assert.True(Operation.SplitSlab(1, new FacetedBrep(new[] { new Vector(), new Vector(1000, 0, 0), new Vector(0, 1000, 0) }, new[] { new[] { 0, 1, 2 } }, new Dictionary<int, int[][]>())));
                // The solver's Success, else it throws; the plate made is read back as no object (see the stand-in).
                Operation.CreateBentPlateByParts(beam, new Beam { Identifier = new Identifier(2) });
                Assert.True(Operation.ConvertPartToItem(beam, out _));
                // The shape's path is expected to be the model folder's shapes directory plus the
                // beam's GUID.
                Assert.Equal(Path.Combine(folder, "shapes", beam.Identifier.GUID.ToString()), Operation.CreateShapeFromGeometry(beam));
                Assert.True(Operation.SaveSelectedAsWebModel("model.txmz"));
                Operation.ShowOnlySelected(Operation.UnselectedModeEnum.AsSticks);
                var bar = new Operation.ProgressBar();
                // Display, SetProgress, Canceled and Close each add one ProgressBar line to the
                // log: four in all.
                Assert.True(bar.Display(100, "Numbering", "Please wait", "Cancel", "Parts"));
                bar.SetProgress("Assemblies", 50);
                Assert.False(bar.Canceled());
                bar.Close();
                Assert.True(new ClashCheckHandler().RunClashCheckWithOptions(true, false, true, 10, true));

                string[] log = File.ReadAllLines(Path.Combine(folder, GarlaDorHost.Application.ApplicationLogFile));
                // Fourteen log lines must name the operations in call order, the four progress bar
                // calls included.
                Assert.Equal(new[] { "CalculatePourUnits", "AddToPourUnit", "RemoveFromPourUnit", "SplitSlab", "CreateBentPlateByParts", "ConvertPartToItem", "CreateShapeFromGeometry", "SaveAsWebModel", "ShowOnlySelected", "ProgressBar", "ProgressBar", "ProgressBar", "ProgressBar", "RunClashCheckWithOptions" }, log.Select(line => line.Split('\t')[0]));
                Assert.Equal(new[] { "AddToPourUnit\t5\t" + assembly.Identifier.GUID.ToString().ToUpper(), "RemoveFromPourUnit\t" + assembly.Identifier.GUID.ToString().ToUpper(), "CreateBentPlateByParts\t1\t2", "SaveAsWebModel\tmodel.txmz\tselected", "ShowOnlySelected\tAsSticks", "ProgressBar\tSetProgress\t\t\tAssemblies\t50", "RunClashCheckWithOptions\t1\t0\t1\t1" }, log.Where((line, index) => new[] { 1, 2, 4, 7, 8, 10, 13 }.Contains(index)));
            });
        }

        [Fact]
        public void SimilarNumberedObjectsAreThoseOfTheSamePartMark()
        {
            InModelWithParts(folder =>
            {
                // Beams 1 and 2 have the same part mark, so asking from beam 2 returns both, in id
                // order.
                Assert.Equal(new[] { 1, 2 }, Operation.GetSimilarNumberedObjects(new Beam { Identifier = new Identifier(2) }).Select(found => found.Identifier.ID));
                // Beam 3 alone has its mark, so it matches only itself.
                Assert.Equal(new[] { 3 }, Operation.GetSimilarNumberedObjects(new Beam { Identifier = new Identifier(3) }).Select(found => found.Identifier.ID));
            });
        }

        /// <summary>Opens a model of beams 1 and 2 (part mark P1), beam 3 (P2), assembly 4 of beam 1 and pour unit 5, runs the test on it, then opens the host's model again.</summary>
        private void InModelWithParts(Action<string> test)
        {
            // Each call gets a new, uniquely named folder, so runs never share a model.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-parts-" + Guid.NewGuid().ToString("N"))).FullName;
            var model = new GarlaDorHost.Model { LastId = 4 };
            for (int id = 1; id <= 3; id++)
            {
                // Beams 1 and 2 get start number 1 and beam 3 gets 2, giving two part marks with
                // the same "P" prefix.
                var part = new dotPart_t { PartNumber = new dotNumberingSeries_t { aPrefix = "P", StartNumber = id == 3 ? 2 : 1 } };
                model.Objects.Add(new StoredObject { Id = id, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObjectEnum.BEAM }, Data = new StoredPart { Part = part, Contour = { new dotContourPoint_t(), new dotContourPoint_t { Point = new dotPoint_t { X = 6000 } } } } });
            }
            model.Objects.Add(new StoredObject { Id = 4, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObjectEnum.ASSEMBLY }, Data = new StoredAssembly { MainPart = 1 } });
            model.Objects.Add(new StoredObject { Id = 5, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObjectEnum.POUR_UNIT }, Data = new dotPourUnit_t() });
            model.Save(folder);
            Assert.True(new ModelHandler().Open(folder, false));
            try
            {
                // The test is handed the folder, so it can read files the host writes there.
                test(folder);
            }
            finally
            {
                // Runs even when the test fails, so the shared model is open again for later
                // tests.
                Assert.True(new ModelHandler().Open(host.ModelFolder, false));
                Directory.Delete(folder, true);
            }
        }
    }
}
