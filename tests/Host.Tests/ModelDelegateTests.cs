/*
 * Tests further model API calls against the shared host fixture's model: user properties, handle
 * points, picks, temporary graphics and a snapshot enumeration, checking results through the API
 * or through files in the model folder. Picks are fed to the host through a picks.txt file, and
 * graphics and colour calls are checked through lines in application.log. One test starts a second
 * host on its own model and session name and reads from it through LoftedPlateClient, created in a
 * new application domain. Tests that change shared state, such as files, the SESSIONNAME variable
 * or the static AutoFetch flag, undo it in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.Model;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;
using Xunit;

namespace Host.Tests
{
    [Collection("Host")]
    public class ModelDelegateTests
    {
        private readonly HostFixture host;

        public ModelDelegateTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void AllUserPropertiesDynamicStringsAndHandlePointsAreRead()
        {
            var plane = new ControlPlane(new Plane(), false);
            Assert.True(plane.Insert());
            // A string, a double and an int are set, so the reads below can tell the property
            // types apart.
            Assert.True(plane.SetUserProperty("COMMENT", "east") && plane.SetUserProperty("FACTOR", 1.5) && plane.SetUserProperty("COUNT", 4));

            var all = new Hashtable();
            Assert.True(plane.GetAllUserProperties(ref all));
            // GetAllUserProperties returns every type, with the values keeping their types (1.5 as
            // a double, 4 as an int).
            Assert.Equal(new Hashtable { { "COMMENT", "east" }, { "FACTOR", 1.5 }, { "COUNT", 4 } }, all);
            var strings = new Hashtable();
            Assert.True(plane.GetStringUserProperties(ref strings));
            // GetStringUserProperties returns only the string-valued property.
            Assert.Equal(new[] { "COMMENT" }, strings.Keys.Cast<string>());

            // Handle points are kept per modifier name; a fresh GUID keeps this run's points apart
            // from any others.
            string modifier = Guid.NewGuid().ToString();
            Assert.True(GarlaDor.Model.Operations.Operation.SetHandlePoints(modifier, new List<Point> { new Point(1, 2, 3), new Point(4, 5, 6) }));
            // The last point returned must be the last one set, (4, 5, 6).
            Assert.Equal(new[] { 4.0, 5, 6 }, GarlaDor.Model.Operations.Operation.GetHandlePoints(modifier).Select(point => new[] { point.X, point.Y, point.Z }).Last());

            // A 703-character value checks that a long dynamic string comes back whole.
            string text = new string('x', 700) + "end", read = null;
            Assert.True(plane.SetDynamicStringProperty("NOTES", text));
            Assert.True(plane.GetDynamicStringProperty("NOTES", ref read));
            Assert.Equal(text, read);
        }

        [Fact]
        public void PicksAreReadFromThePicksFile()
        {
            var grid = new Grid();
            var point = new ControlPoint(new Point(1, 2, 3));
            Assert.True(grid.Insert() && point.Insert());
            string picks = Path.Combine(host.ModelFolder, "picks.txt");
            // One line per pick: a GUID, an id, then coordinates; a pick can name an object either
            // way.
            File.WriteAllLines(picks, new[] { point.Identifier.GUID.ToString(), grid.Identifier.ID.ToString(), "100 200 0" });
            try
            {
                // A single pick returns the first listed object, found by its GUID, along with its
                // type.
                PickerInternal.PickedObject picked = PickerInternal.PickObject(PickerInternal.PickType.PICK_OBJECT, PickerInternal.PickObjectType.AnyObject, "Pick a point");
                Assert.Equal(point.Identifier.ID, picked.ObjectId.ID);
                Assert.Equal((int)ModelObject.ModelObjectEnum.CONTROL_POINT, picked.ObjectType);
                List<PickerInternal.PickedObject> all = PickerInternal.PickObjects(PickerInternal.PickType.PICK_OBJECTS, PickerInternal.PickObjectType.AnyObject, "Pick objects");
                // Picking many returns the objects in file order, the point by GUID and then the
                // grid by id; the coordinate line is not among the results.
                Assert.Equal(new[] { point.Identifier.ID, grid.Identifier.ID }, all.Select(pick => pick.ObjectId.ID));
            }
            finally
            {
                File.Delete(picks);
            }
            // With the picks file gone there is nothing to pick, and PickObject throws.
            Assert.Throws<ApplicationException>(() => PickerInternal.PickObject(PickerInternal.PickType.PICK_OBJECT, PickerInternal.PickObjectType.AnyObject, "Nothing to pick"));
        }

        [Fact]
        public void TemporaryGraphicsColoursAndChangeManagerFlagsAreLogged()
        {
            var point = new ControlPoint(new Point(0, 0, 0));
            Assert.True(point.Insert());
            // Graphics are grouped under the schema name, which RemoveAllGraphicObjectContainers
            // then uses to clear them.
            var container = new GraphicObjectContainer("test.schema");
            container.Points.Add(new Point(0, 0, 0));
            container.Lines.Add(new GraphicLine(new LineSegment(new Point(0, 0, 0), new Point(1000, 0, 0)), new Color(1, 0, 0)));
            container.Texts.Add(new GraphicText("here", new Point(0, 0, 500), new Color(), 10));
            var drawer = new GraphicsDrawer();
            Assert.True(drawer.Draw(container));
            drawer.RemoveAllGraphicObjectContainers("test.schema");
            Assert.True(dotTemporaryState.SetColor_FAST(new List<Identifier> { point.Identifier }, new Color(0, 1, 0)));
            Assert.True(new ChangeManager().AllowSave(false));

            // Each call below is checked through its own line in the host's log, not by its return
            // value.
            string[] log = File.ReadAllLines(Path.Combine(host.ModelFolder, "application.log"));
            // The draw line counts each kind of graphic in the container, here one point, one line
            // and one text.
            Assert.Contains("draw graphics " + container.Id + " test.schema: 1 points, 1 lines, 0 polylines, 0 faces, 1 texts", log);
            Assert.Contains("remove all graphics test.schema", log);
            Assert.Contains("temporary color 0 1 0 on " + point.Identifier.ID, log);
            Assert.Contains("allow save False", log);
        }

        [Fact]
        public void LoftedPlateKeptInTheModelIsSelected()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-lofted-" + Guid.NewGuid().ToString("N"))).FullName;
            // A second model in its own folder, for a second host to open.
            var model = GarlaDorHost.Model.Open(folder);
            var plate = new GarlaDorHost.LoftedPlateData { FaceType = 1 };
            // The object type stored with the plate must be LOFTED_PLATE for it to be read back as
            // one.
            plate.Part.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.LOFTED_PLATE;
            plate.BaseCurves.Add(new List<dotPolycurvePoint_t> { new dotPolycurvePoint_t { Type = 0 }, new dotPolycurvePoint_t { Point = { X = 1000 }, Type = 1 } });
            // Two straight base curves; the second ends at (1000, 2000, 500), the point the client
            // reports.
            plate.BaseCurves.Add(new List<dotPolycurvePoint_t> { new dotPolycurvePoint_t { Point = { Y = 2000 }, Type = 0 }, new dotPolycurvePoint_t { Point = { X = 1000, Y = 2000, Z = 500 }, Type = 1 } });
            model.Objects.Add(new GarlaDorHost.StoredObject { Id = 1, Guid = Guid.NewGuid().ToString(), Type = plate.Part.ModelObject.Type, Data = plate });
            model.LastId = 1;
            model.Save(folder);

            // A unique session name keeps the second host apart from the shared one; the current
            // value is kept so it can be restored.
            string session = "HostTestsLofted" + Guid.NewGuid().ToString("N"), ownSession = Environment.GetEnvironmentVariable("SESSIONNAME");
            System.Diagnostics.Process lofted = HostFixture.Start(folder, session);
            // SESSIONNAME is set before the client's domain is created, so the client's API calls
            // go to the second host.
            Environment.SetEnvironmentVariable("SESSIONNAME", session);
            AppDomain domain = AppDomain.CreateDomain("lofted plate client", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // LoftedPlateClient derives from MarshalByRefObject, so this is a proxy and Read
                // runs inside the new domain.
                var client = (LoftedPlateClient)domain.CreateInstanceAndUnwrap(typeof(LoftedPlateClient).Assembly.FullName, typeof(LoftedPlateClient).FullName);
                // Face type 1 reads back as BoundedByCurvePlanes, with 2 base curves and the last
                // curve's end point.
                Assert.Equal("BoundedByCurvePlanes 2 (1000, 2000, 500)", client.Read(1));
            }
            finally
            {
                // Restored first so that later tests in this process talk to the shared host
                // again.
                Environment.SetEnvironmentVariable("SESSIONNAME", ownSession);
                AppDomain.Unload(domain);
                HostFixture.Stop(lofted);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SnapshotEnumerationGivesSelectedObjects()
        {
            var point = new ControlPoint(new Point(5, 6, 7));
            Assert.True(point.Insert());
            // AutoFetch is static, so it is reset in finally to keep other tests on the default.
            ModelObjectEnumerator.AutoFetch = true;
            try
            {
                var points = new List<ControlPoint>();
                // With AutoFetch on, the objects the enumeration yields already carry their data,
                // such as the point's coordinates.
                foreach (ControlPoint found in new Model().GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.CONTROL_POINT))
                {
                    points.Add(found);
                }
                // Y is 6 only if the point's data came with the enumeration.
                Assert.Equal(6, points.Single(found => found.Identifier.ID == point.Identifier.ID).Point.Y);
            }
            finally
            {
                ModelObjectEnumerator.AutoFetch = false;
            }
        }
    }

    /// <summary>A client of the API, in an application domain of its own, of a host on another model.</summary>
    public sealed class LoftedPlateClient : MarshalByRefObject
    {
        /// <summary>The plate's face type, number of base curves and the last curve's end point.</summary>
        public string Read(int id)
        {
            // Runs in the client's domain; a failed Select throws back to the caller through the
            // proxy.
            var plate = new LoftedPlate { Identifier = new Identifier(id) };
            Assert.True(plate.Select());
            // The cast expects the last base curve to be read back as a straight segment.
            var last = (LineSegment)plate.BaseCurves.Last();
            return plate.FaceType + " " + plate.BaseCurves.Count + " (" + last.EndPoint.X + ", " + last.EndPoint.Y + ", " + last.EndPoint.Z + ")";
        }
    }
}
