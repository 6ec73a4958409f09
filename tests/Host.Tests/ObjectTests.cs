/*
 * Exercises the object API against the shared host fixture: each test builds objects, inserts
 * them, reads them back through selection, selectors, filters or properties, then modifies or
 * deletes them. Some tests open a temporary model folder whose model.xml is written directly
 * through the host's stored-object types, so the API can read objects such as parts and pours that
 * it does not insert here. Those tests then reopen the fixture's model, because the open model is
 * shared by every test in the collection. One test starts a second host on the same folder and
 * reads through FreshClient in a separate application domain to see only committed state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarlaDor;
using GarlaDor.Filtering;
using GarlaDor.Filtering.Categories;
using GarlaDor.Geometry3d;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using Xunit;
using PourBreak = GarlaDor.Model.PourBreak;
using PourObject = GarlaDor.Model.PourObject;

namespace Host.Tests
{
    [Collection("Host")]
    public class ObjectTests
    {
        private readonly HostFixture host;

        public ObjectTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void GridIsInsertedSelectedModifiedAndDeleted()
        {
            // The coordinate and label texts are stored as given and compared as plain strings
            // after selection.
            var grid = new Grid { CoordinateX = "0.00 3*4000.00", LabelX = "A B C D" };
            Assert.True(grid.Insert());
            Assert.NotEqual(Guid.Empty, grid.Identifier.GUID);

            var selected = (Grid)new Model().SelectModelObject(grid.Identifier);
            Assert.Equal("0.00 3*4000.00", selected.CoordinateX);
            selected.LabelX = "1 2 3 4";
            Assert.True(selected.Modify());

            // Only the numeric ID is set, so the GUID assertion below shows that Select fills the
            // GUID in from the host.
            var again = new Grid { Identifier = new Identifier(grid.Identifier.ID) };
            Assert.True(again.Select());
            Assert.Equal("1 2 3 4", again.LabelX);
            Assert.Equal(grid.Identifier.GUID, again.Identifier.GUID);

            Assert.True(again.Delete());
            // After Delete, selecting by the old identifier gives null rather than throwing.
            Assert.Null(new Model().SelectModelObject(grid.Identifier));
        }

        [Fact]
        public void ObjectsAreEnumeratedAllAndByType()
        {
            var grid = new Grid();
            var point = new ControlPoint(new Point(1000, 2000, 0));
            Assert.True(grid.Insert());
            Assert.True(point.Insert());
            ModelObjectSelector selector = new Model().GetModelObjectSelector();

            List<ModelObject> all = Objects(selector.GetAllObjects());
            Assert.Contains(all, found => found is Grid && found.Identifier.ID == grid.Identifier.ID);
            Assert.Contains(all, found => found is ControlPoint && found.Identifier.ID == point.Identifier.ID);

            // Enumerating by enum type and by CLR type is expected to give the same IDs in the
            // same order, and the Y of 2000 shows the point's coordinates come back with the
            // object.
            List<ModelObject> points = Objects(selector.GetAllObjectsWithType(ModelObject.ModelObjectEnum.CONTROL_POINT));
            Assert.All(points, found => Assert.IsType<ControlPoint>(found));
            Assert.Equal(2000, points.Cast<ControlPoint>().Single(found => found.Identifier.ID == point.Identifier.ID).Point.Y);
            Assert.Equal(points.Select(found => found.Identifier.ID), Objects(selector.GetAllObjectsWithType(new[] { typeof(ControlPoint) })).Select(found => found.Identifier.ID));
        }

        [Fact]
        public void ObjectsAreEnumeratedByFilter()
        {
            var grid = new Grid();
            var north = new ControlPoint(new Point(0, 9000, 0));
            var south = new ControlPoint(new Point(0, -9000, 0));
            Assert.True(grid.Insert() && north.Insert() && south.Insert());
            Assert.True(north.SetUserProperty("SIDE", "north") && south.SetUserProperty("SIDE", "south"));

            // The items are OR-ed: SIDE starting with "nor" matches only north, and the ID test
            // matches only the grid. South fails both, so the result is exactly grid and north.
            // The last item carries no operator of its own.
            var filter = new BinaryFilterExpressionCollection
            {
                new BinaryFilterExpressionItem(new BinaryFilterExpression(new ObjectFilterExpressions.CustomString("SIDE"), StringOperatorType.STARTS_WITH, new StringConstantFilterExpression("nor")), BinaryFilterOperatorType.BOOLEAN_OR),
                new BinaryFilterExpressionItem(new BinaryFilterExpression(new ObjectFilterExpressions.IdNumber(), NumericOperatorType.IS_EQUAL, new NumericConstantFilterExpression(grid.Identifier.ID))),
            };
            List<int> found = Objects(new Model().GetModelObjectSelector().GetObjectsByFilter(filter)).Select(passed => passed.Identifier.ID).ToList();
            // Enumeration order is not relied on, so the IDs are sorted before comparing.
            Assert.Equal(new[] { grid.Identifier.ID, north.Identifier.ID }, found.OrderBy(id => id));
        }

        [Fact]
        public void UserPropertiesAreSetAndReadAsUserAndReportProperties()
        {
            var plane = new ControlPlane(new Plane(), false);
            Assert.True(plane.Insert());
            Assert.True(plane.SetUserProperty("COMMENT", "north face"));
            // One string and one double property are stored, so reads of both kinds can be
            // checked.
            Assert.True(plane.SetUserProperty("LOAD_FACTOR", 1.35));

            string comment = null, guid = null;
            double factor = 0;
            int id = 0, notAnInteger = 7;
            Assert.True(plane.GetUserProperty("COMMENT", ref comment));
            Assert.Equal("north face", comment);
            // Reading a string property into an int fails and leaves the variable at its prior
            // value 7.
            Assert.False(plane.GetUserProperty("COMMENT", ref notAnInteger));
            Assert.Equal(7, notAnInteger);

            // Values set as user properties are also readable as report properties, as are the
            // built-in GUID and ID.
            Assert.True(plane.GetReportProperty("LOAD_FACTOR", ref factor));
            Assert.Equal(1.35, factor);
            Assert.True(plane.GetReportProperty("GUID", ref guid));
            // The GUID report property comes back as text and must parse to the identifier's GUID.
            Assert.Equal(plane.Identifier.GUID, Guid.Parse(guid));
            Assert.True(plane.GetReportProperty("ID", ref id));
            Assert.Equal(plane.Identifier.ID, id);
        }

        [Fact]
        public void CommittedObjectsAreReadBackByAFreshHost()
        {
            var grid = new Grid { LabelY = "K L M N O P" };
            Assert.True(grid.Insert());
            Assert.True(grid.SetUserProperty("NOTE", "kept"));
            // Only the grid and its NOTE are committed; the control point inserted after the
            // commit exists only in this host's memory.
            Assert.True(new Model().CommitChanges());
            var uncommitted = new ControlPoint(new Point(1, 2, 3));
            Assert.True(uncommitted.Insert());

            // A fresh host on the same folder serves a channel of its own; a client domain of its
            // own takes that channel's name (a domain fixes it at first use).
            string session = "HostTestsFresh" + Guid.NewGuid().ToString("N");
            // The new host is started on the fixture's folder under a fresh, unique session name.
            Process fresh = HostFixture.Start(host.ModelFolder, session);
            string ownSession = Environment.GetEnvironmentVariable("SESSIONNAME");
            // SESSIONNAME must hold the new session before the domain is created, since the domain
            // takes the channel name on first use. The finally block puts the old value back so
            // later tests still reach the fixture's host.
            Environment.SetEnvironmentVariable("SESSIONNAME", session);
            AppDomain domain = AppDomain.CreateDomain("fresh client", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var client = (FreshClient)domain.CreateInstanceAndUnwrap(typeof(FreshClient).Assembly.FullName, typeof(FreshClient).FullName);
                // The fresh host sees the committed labels, GUID and user property but not the
                // uncommitted point.
                Assert.Equal(new[] { "K L M N O P", grid.Identifier.GUID.ToString(), "kept" }, client.ReadGrid(grid.Identifier.ID));
                Assert.False(client.Exists(uncommitted.Identifier.ID));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SESSIONNAME", ownSession);
                AppDomain.Unload(domain);
                // Unloading the domain before stopping the process keeps the client from talking
                // to a host that is already gone.
                HostFixture.Stop(fresh);
            }
        }

        [Fact]
        public void GuardedPartInsertIsRefusedBehindTheLicenceCheck()
        {
            var beam = new Beam(new Point(0, 0, 0), new Point(6000, 0, 0));
            beam.Profile.ProfileString = "HEA300";
            // Insert throws MethodAccessException instead of returning false, and the beam is left
            // without a valid identifier.
            Assert.Throws<MethodAccessException>(() => beam.Insert());
            Assert.False(beam.Identifier.IsValid());
        }

        [Fact]
        public void HierarchicObjectHoldsItsChildrenAndMembersAndEachMemberListsIt()
        {
            // A private model with two stored beams, IDs 1 and 2, gives AddObjects real parts to
            // attach. LastId is 2 to match.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-hierarchy-" + Guid.NewGuid().ToString("N"))).FullName;
            var held = new GarlaDorHost.Model { LastId = 2 };
            foreach (int id in new[] { 1, 2 })
            {
                held.Objects.Add(new GarlaDorHost.StoredObject { Id = id, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObject.ModelObjectEnum.BEAM }, Data = new GarlaDorHost.StoredPart() });
            }
            // model.xml is written before Open so the host loads these beams.
            held.Save(folder);
            Assert.True(new ModelHandler().Open(folder, false));
            try
            {
                var floors = new HierarchicDefinition { Name = "Floors" };
                Assert.True(floors.Insert());
                var level = new HierarchicObject { Name = "Level 1", Definition = floors };
                var room = new HierarchicObject { Name = "Room", Definition = floors, Father = level };
                Assert.True(level.Insert() && room.Insert());
                // The child link is set through Modify after both objects exist, since room needs
                // an ID before it can be listed.
                level.HierarchicChildren = new ArrayList { room };
                Assert.True(level.Modify());
                var selected = new HierarchicObject { Identifier = new Identifier(level.Identifier.ID) };
                Assert.True(selected.Select());
                // One tuple checks name, definition ID and the single child's name together after
                // a fresh Select.
                Assert.Equal(("Level 1", floors.Identifier.ID, "Room"), (selected.Name, selected.Definition.Identifier.ID, ((HierarchicObject)Assert.Single(selected.HierarchicChildren)).Name));

                Beam first = new Beam { Identifier = new Identifier(1) }, second = new Beam { Identifier = new Identifier(2) };
                Assert.True(level.AddObjects(new ArrayList { first, second }));
                // Each beam reports the hierarchic objects it belongs to; after AddObjects beam 1
                // lists exactly Level 1.
                Assert.Equal(new[] { "Level 1" }, Objects(first.GetHierarchicObjects()).Cast<HierarchicObject>().Select(found => found.Name));
                Assert.True(level.RemoveObjects(new ArrayList { second }));
                // After RemoveObjects beam 1 still lists one object and beam 2 none.
                Assert.Equal((1, 0), (Objects(first.GetHierarchicObjects()).Count, Objects(second.GetHierarchicObjects()).Count));
                Assert.True(room.Delete());
                Assert.False(new HierarchicObject { Identifier = new Identifier(room.Identifier.ID) }.Select());
            }
            finally
            {
                // The fixture's model is reopened even when an assertion fails, so later tests in
                // the collection do not run on the temporary model.
                Assert.True(new ModelHandler().Open(host.ModelFolder, false));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BuildingHierarchyIsInsertedSelectedModifiedDeletedAndEnumeratedByType()
        {
            BuildingHierarchyObject[] objects = { new Site { Name = "Site" }, new Building { Name = "Hall", TopElevation = 12000 }, new Storey { Name = "Ground" }, new Space { Name = "Office", Number = 101 } };
            // types lines up with objects by index, so types[i] is the enum under which objects[i]
            // must be listed.
            var types = new[] { ModelObject.ModelObjectEnum.BUILDING_SITE, ModelObject.ModelObjectEnum.BUILDING, ModelObject.ModelObjectEnum.STOREY, ModelObject.ModelObjectEnum.SPACE };
            ModelObjectSelector selector = new Model().GetModelObjectSelector();
            var selected = new List<ModelObject>();
            for (int i = 0; i < objects.Length; i++)
            {
                Assert.True(objects[i].Insert());
                // The GUID found by ID alone must match the one the inserted object holds.
                Assert.Equal(Guid.Parse(new Model().GetGUIDByIdentifier(new Identifier(objects[i].Identifier.ID))), objects[i].Identifier.GUID);
                // A fresh instance of the same concrete type, holding only the ID, checks that
                // Select restores the GUID.
                var fresh = (BuildingHierarchyObject)Activator.CreateInstance(objects[i].GetType());
                fresh.Identifier = new Identifier(objects[i].Identifier.ID);
                Assert.True(fresh.Select());
                Assert.Equal(objects[i].Identifier.GUID, fresh.Identifier.GUID);
                objects[i].Description = "changed";
                Assert.True(objects[i].Modify());
                // Exactly one listed object of this type may carry the ID, and it must already
                // show the changed Description.
                var found = (BuildingHierarchyObject)Assert.Single(Objects(selector.GetAllObjectsWithType(types[i])), listed => listed.Identifier.ID == objects[i].Identifier.ID);
                Assert.IsType(objects[i].GetType(), found);
                Assert.Equal((objects[i].Name, "changed"), (found.Name, found.Description));
                Assert.True(found.Delete());
                // Once the listed copy is deleted, selecting the original instance fails.
                Assert.False(objects[i].Select());
                // The deleted copies are kept so the type-specific fields can be checked after the
                // loop.
                selected.Add(found);
            }
            // TopElevation 12000 and Number 101 survive the insert, modify and type enumeration.
            Assert.Equal((12000.0, 101), (((Building)selected[1]).TopElevation, ((Space)selected[3]).Number));
        }

        /// <summary>
        /// Drains a selector or hierarchy enumerator into a list, so assertions can count, filter
        /// and cast the objects.
        /// </summary>
        private static List<ModelObject> Objects(ModelObjectEnumerator enumerator)
        {
            var objects = new List<ModelObject>();
            while (enumerator.MoveNext())
            {
                objects.Add(enumerator.Current);
            }
            return objects;
        }

        [Fact]
        public void SplineAndPolycurveSelectBackWithTheirPoints()
        {
            var spline = new ControlSpline { Points = { new Point(0, 0, 0), new Point(1000, 500, 0), new Point(2000, 0, 0) } };
            Assert.True(spline.Insert());
            // Only the third point changes, from Y 0 to 300, so the selected Ys 0, 500, 300 show
            // Modify was stored.
            spline.Points[2] = new Point(2000, 300, 0);
            Assert.True(spline.Modify());
            var polycurve = new ControlPolycurve(new Polycurve(new ICurve[] { new LineSegment(new Point(0, 0, 0), new Point(1000, 0, 0)), new Arc(new Point(1000, 0, 0), new Point(2000, 0, 0), new Point(1500, 500, 0)) }));
            Assert.True(polycurve.Insert());

            var selectedSpline = (ControlSpline)new Model().SelectModelObject(spline.Identifier);
            Assert.Equal(new[] { 0.0, 500, 300 }, selectedSpline.Points.Select(point => point.Y));
            var selectedCurve = (ControlPolycurve)new Model().SelectModelObject(polycurve.Identifier);
            // The polycurve keeps its segment types in order: the line ends at X 1000, and the
            // arc's middle point has Y 500.
            Assert.Equal(1000, Assert.IsType<LineSegment>(selectedCurve.Geometry.First()).EndPoint.X);
            Assert.Equal(500, Assert.IsType<Arc>(selectedCurve.Geometry.Last()).ArcMiddlePoint.Y);
        }

        [Fact]
        public void BasePointConvertsAPointToItsSystemAndBack()
        {
            // Only X is set at insert; Y is set later through Modify, so the conversion uses the
            // modified location (1000, 3000).
            var basePoint = new BasePoint("Site") { LocationInModelX = 1000, AngleToNorth = Math.PI / 2, EastWest = 500000, NorthSouth = 7000000, Elevation = 10 };
            Assert.True(basePoint.Insert());
            basePoint.LocationInModelY = 3000;
            Assert.True(basePoint.Modify());

            Point converted = basePoint.ConvertToBasePoint(new Point(1000, 4000, 0));
            // Point (1000, 4000, 0) is (0, 1000, 0) from the location. With the angle of π/2 it
            // comes out as 1000 east and 0 north, giving (501000, 7000000, 10) after the offsets
            // and elevation. Rounding to six places absorbs floating error from the rotation.
            Assert.Equal(new[] { 501000.0, 7000000, 10 }, new[] { converted.X, converted.Y, converted.Z }.Select(value => Math.Round(value, 6)));
            Point back = basePoint.ConvertFromBasePoint(converted);
            Assert.Equal(new[] { 1000.0, 4000, 0 }, new[] { back.X, back.Y, back.Z }.Select(value => Math.Round(value, 6)));
            // The commit runs inside the SetAsCurrent scope, so model.xml records this base point
            // as the current one with flag 1.
            using (basePoint.SetAsCurrent())
            {
                Assert.True(new Model().CommitChanges());
                Assert.Equal(1, GarlaDorHost.Model.Open(host.ModelFolder).BasePoints.Single(held => held.aGuid == basePoint.Guid.ToString()).IsCurrentBasePoint);
            }
            Assert.True(basePoint.Delete());
            // Modify on a deleted base point returns false.
            Assert.False(basePoint.Modify());
        }

        [Fact]
        public void SurfaceObjectAndPourBreakSelectBackWithTheirMeshAndParent()
        {
            WithHeldPours(() =>
            {
                var pour = new PourObject { Identifier = new Identifier(1) };
                // Four vertices and two triangles, (0, 1, 2) and (0, 2, 3), which the assertions
                // below read back by face index.
                var mesh = new FacetedBrep(new[] { new Vector(0, 0, 0), new Vector(1000, 0, 0), new Vector(1000, 1000, 0), new Vector(0, 1000, 0) }, new[] { new[] { 0, 1, 2 }, new[] { 0, 2, 3 } }, null);
                // The father is pour object 1 from the model written by WithHeldPours, which is
                // not inserted through the API.
                var surface = new SurfaceObject { Polymesh = mesh, Name = "Top", Father = pour };
                var pourBreak = new PourBreak { Polymesh = mesh };
                Assert.True(surface.Insert() && pourBreak.Insert());

                var selected = (SurfaceObject)new Model().SelectModelObject(surface.Identifier);
                Assert.Equal(("Top", 1), (selected.Name, selected.Father.Identifier.ID));
                Assert.Equal(new[] { 0, 2, 3 }, selected.Polymesh.GetOuterFace(1));
                Assert.Equal(1000, selected.Polymesh.Vertices[2].Y);
                // Here Father is read on an instance that has only the identifier set, without
                // calling Select, and still gives pour 1.
                Assert.Equal(1, new SurfaceObject { Identifier = surface.Identifier }.Father.Identifier.ID);
                var selectedBreak = new PourBreak { Identifier = pourBreak.Identifier };
                Assert.True(selectedBreak.Select());
                Assert.Equal(new[] { 0, 1, 2 }, selectedBreak.Polymesh.GetOuterFace(0));
            });
        }

        [Fact]
        public void PourHeldInTheModelSelectsAndModifies()
        {
            WithHeldPours(() =>
            {
                var pour = new PourObject { Identifier = new Identifier(1) };
                Assert.True(pour.Select());
                Assert.Equal(("P1", "C30/37"), (pour.PourNumber, pour.ConcreteMixture));
                // Pour 1 is reached three ways: Select, SelectModelObject and type enumeration,
                // where it is the only pour.
                Assert.Equal("P1", Assert.IsType<PourObject>(new Model().SelectModelObject(new Identifier(1))).PourNumber);
                Assert.Equal("P1", Assert.IsType<PourObject>(Assert.Single(Objects(new Model().GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.POUR_OBJECT)))).PourNumber);
                pour.ConcreteMixture = "C35/45";
                Assert.True(pour.Modify());
                var again = new PourObject { Identifier = new Identifier(1) };
                Assert.True(again.Select());
                Assert.Equal("C35/45", again.ConcreteMixture);
                var unit = new PourUnit { Identifier = new Identifier(2) };
                Assert.True(unit.Select());
                Assert.Equal("Unit 1", unit.Name);
                // A new pour object cannot be inserted, so pours here come only from model.xml.
                Assert.False(new PourObject().Insert());
            });
        }

        /// <summary>Runs the test on a model of its own whose model.xml holds pour object 1 and pour unit 2, then opens the fixture's model again.</summary>
        private void WithHeldPours(Action test)
        {
            string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "garlador-pours-" + Guid.NewGuid().ToString("N"))).FullName;
            // LastId is 2 to match the two stored IDs.
            var held = new GarlaDorHost.Model { LastId = 2 };
            held.Objects.Add(new GarlaDorHost.StoredObject { Id = 1, Guid = Guid.NewGuid().ToString(), Type = new GarlaDor.ModelInternal.dotModelObjectType_t { PrimaryType = ModelObject.ModelObjectEnum.POUR_OBJECT }, Data = new GarlaDor.ModelInternal.dotPourObject_t { PourNumber = "P1", ConcreteMixture = "C30/37" } });
            held.Objects.Add(new GarlaDorHost.StoredObject { Id = 2, Guid = Guid.NewGuid().ToString(), Type = new GarlaDor.ModelInternal.dotModelObjectType_t { PrimaryType = ModelObject.ModelObjectEnum.POUR_UNIT }, Data = new GarlaDor.ModelInternal.dotPourUnit_t { Name = "Unit 1" } });
            held.Save(folder);
            Assert.True(new ModelHandler().Open(folder, false));
            try
            {
                test();
            }
            finally
            {
                // Reopening the fixture's model in finally restores the shared host's state even
                // when the test throws.
                Assert.True(new ModelHandler().Open(host.ModelFolder, false));
                System.IO.Directory.Delete(folder, true);
            }
        }
    }

    /// <summary>A client of the API in an application domain of its own.</summary>
    public sealed class FreshClient : MarshalByRefObject
    {
        /// <summary>The grid's Y labels, GUID and NOTE user property.</summary>
        public string[] ReadGrid(int id)
        {
            // Runs inside the client domain, so the call goes over that domain's channel to the
            // fresh host.
            var grid = (Grid)new Model().SelectModelObject(new Identifier(id));
            string note = null;
            grid.GetUserProperty("NOTE", ref note);
            return new[] { grid.LabelY, grid.Identifier.GUID.ToString(), note };
        }

        public bool Exists(int id)
        {
            // Null from selection means the fresh host does not have the object.
            return new Model().SelectModelObject(new Identifier(id)) != null;
        }
    }
}
