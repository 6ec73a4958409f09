/*
 * Builds a parts model straight into model.xml and checks it two ways. PartsHostTests starts a
 * host of its own and runs the bridge console program with a session name in SESSIONNAME. It reads
 * the program's JSON extract from standard output, then runs a metadata update and checks what it
 * wrote back. PartGeometryHostTests adds a ninth beam to the same model and opens it in the
 * fixture's host for each test. It then checks coordinate systems, lines, comparisons and solid
 * intersections against the HEA300 beam 1 from (0,0,0) to (6000,0,0).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDorHost;
using OpenBIM.Bridge;
using Xunit;
using ModelObjectEnum = GarlaDor.Model.ModelObject.ModelObjectEnum;
using Operation = GarlaDor.Model.Operations.Operation;

namespace Host.Tests
{
    /// <summary>The console program's extract on a model whose model.xml holds parts, a bolt group, a weld, a cut plane and an assembly, through a host of its own.</summary>
    public class PartsHostTests
    {
        private const string ProjectGuid = "6f1b2c3d-0a1b-4c2d-8e3f-405162738495";

        [Fact]
        public void BridgeExtractsThePartsOfTheOpenModelAndStampsTheProjectInfo()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-parts-" + Guid.NewGuid().ToString("N"))).FullName;
            string session = "PartsTests" + Guid.NewGuid().ToString("N");
            WriteModel(folder);
            Process host = HostFixture.Start(folder, session);
            try
            {
                ModelExportData data = Extract(session);
                Assert.Empty(data.Errors);
                // Extracted objects keep their stored order and IDs 1 to 4, and the enum types map
                // to the listed type names.
                Assert.Equal(new[] { 1, 2, 3, 4 }, data.StructuralObjects.Select(part => part.Id));
                Assert.Equal(new[] { "Beam", "Beam", "PolyBeam", "ContourPlate" }, data.StructuralObjects.Select(part => part.ObjectType));
                StructuralObject beam = data.StructuralObjects[0], polyBeam = data.StructuralObjects[2], plate = data.StructuralObjects[3];
                // The mark comes from prefix plus start number, which Part sets to the ID, so beam
                // 1 is "B1". Its length is the 6000 between its points.
                Assert.Equal(("B1", 2, 6000.0), (beam.PartMark, beam.Phase, beam.Length));
                // The poly beam runs 3000 along X and 4000 along Y, so its length is 7000 over 3
                // contour points.
                Assert.Equal((1, 7000.0, 3), (polyBeam.Phase, polyBeam.Length, polyBeam.ContourPoints.Count));
                Assert.Equal(("P4", 10.0), (plate.PartMark, plate.Thickness));
                BoltGroupData bolts = Assert.Single(data.BoltGroups);
                // The bolt group links part 1 to plate 4 and has the two positions stored for it.
                Assert.Equal((5, 1, 4, 2), (bolts.Id, bolts.PartToBoltToId, bolts.PartToBeBoltedId, bolts.Positions.Count));
                WeldData weld = Assert.Single(data.Welds);
                Assert.Equal((6, 1, 2), (weld.Id, weld.MainPartId, weld.SecondaryPartId));
                CutPlaneData cut = Assert.Single(data.CutPlanes);
                Assert.Equal((7, 1), (cut.Id, cut.FatherId));
                AssemblyData assembly = Assert.Single(data.Assemblies);
                Assert.Equal((8, "A1", 1), (assembly.Id, assembly.AssemblyMark, assembly.MainPartId));
                // The assembly mark "A1" comes from prefix "A" and start number 1.
                Assert.Equal(new[] { 2, 3, 4 }, assembly.SecondaryIds);

                // The metadata update must succeed and leave the project GUID unchanged. It also
                // adds the software ID user property to model.xml, which is read without the host.
                Assert.Equal(0, Run(session, "--action update-metadata --designer D", out _));
                Assert.Equal(ProjectGuid, Extract(session).ProjectInfo.GUID);
                Assert.Equal("CALRELIO-OPENBIM-TEKLA-BRIDGE", GarlaDorHost.Model.Open(folder).ProjectInfoObject.UserProperties["OPENBIM_SOFTWARE_ID"]);
            }
            finally
            {
                HostFixture.Stop(host);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Beams 1 and 2, poly beam 3, plate 4 (PL10), bolt group 5 bolting 1 and 4, weld 6 joining 1 and 2, a cut plane 7 on 1, assembly 8 of them all.</summary>
        internal static void WriteModel(string folder)
        {
            // LastId is 8, matching the highest stored ID.
            var model = new GarlaDorHost.Model { LastId = 8 };
            model.ProjectInfo.GUID = ProjectGuid;
            model.Objects.Add(Part(1, ModelObjectEnum.BEAM, "B", "HEA300", 2, Point(0, 0), Point(6000, 0)));
            model.Objects.Add(Part(2, ModelObjectEnum.BEAM, "B", "HEA300", 0, Point(6000, 0), Point(6000, 4000)));
            model.Objects.Add(Part(3, ModelObjectEnum.POLYBEAM, "PB", "HEA200", 0, Point(0, 0), Point(3000, 0), Point(3000, 4000)));
            model.Objects.Add(Part(4, ModelObjectEnum.CONTOURPLATE, "P", "PL10", 0, Point(0, 0), Point(500, 0), Point(500, 500), Point(0, 500)));
            var bolts = new dotBoltGroup_t { BoltSize = 20, aBoltStandard = "7990", PartToBoltToId = new dotIdentifier_t { ID = 1 }, PartToBeBoltedId = new dotIdentifier_t { ID = 4 } };
            // Bolt positions are stored as plain points taken from the contour-point helper.
            model.Objects.Add(Stored(5, ModelObjectEnum.BOLT_ARRAY, new StoredBoltGroup { BoltGroup = bolts, DistanceX = { 100 }, DistanceY = { 0 }, Positions = { Point(50, 0).Point, Point(150, 0).Point } }));
            var weld = new dotWeld_t { SizeAbove = 6, MainObject = Header(1), SecondaryObject = Header(2) };
            model.Objects.Add(Stored(6, ModelObjectEnum.WELD, weld));
            // The cut plane's header carries its own ID 7 and its father, beam 1.
            var cut = new dotFittingOrCutPlane_t { Boolean = new dotBoolean_t { ModelObject = Header(7), Father = Header(1) } };
            // Sets the plane's X axis to +Y and its Y axis to +Z.
            cut.Plane.AxisX.Y = cut.Plane.AxisY.Z = 1;
            model.Objects.Add(Stored(7, ModelObjectEnum.CUTPLANE, cut));
            var assembly = new dotAssembly_t { NumberingSeries = new dotNumberingSeries_t { aPrefix = "A", StartNumber = 1 } };
            model.Objects.Add(Stored(8, ModelObjectEnum.ASSEMBLY, new StoredAssembly { Assembly = assembly, MainPart = 1, Secondaries = { 2, 3, 4 } }));
            model.Save(folder);
        }

        /// <summary>
        /// Builds a stored part with prefix and start number for its mark, an S235 material and the
        /// given phase and contour. The start number is the ID, so a caller that changes Id
        /// afterwards keeps the old mark.
        /// </summary>
        internal static StoredObject Part(int id, ModelObjectEnum type, string prefix, string profile, int phase, params dotContourPoint_t[] points)
        {
            var part = new dotPart_t { PartNumber = new dotNumberingSeries_t { aPrefix = prefix, StartNumber = id }, Profile = new dotProfile_t { aProfileString = profile } };
            part.Material.aMaterialString = "S235";
            return Stored(id, type, new StoredPart { Part = part, Contour = points.ToList(), Phase = phase });
        }

        private static StoredObject Stored(int id, ModelObjectEnum type, object data)
        {
            // GUIDs are stored in upper case.
            return new StoredObject { Id = id, Guid = Guid.NewGuid().ToString().ToUpperInvariant(), Type = new dotModelObjectType_t { PrimaryType = type }, Data = data };
        }

        private static dotModelObject_t Header(int id)
        {
            // Gives the smallest object header that carries only an ID, used for weld and
            // cut-plane references.
            return new dotModelObject_t { Object = new dotObject_t { Identifier = new dotIdentifier_t { ID = id } } };
        }

        internal static dotContourPoint_t Point(double x, double y)
        {
            return new dotContourPoint_t { Point = new dotPoint_t { X = x, Y = y } };
        }

        private static ModelExportData Extract(string session)
        {
            // The extract must exit with 0; its whole standard output is taken as the JSON
            // document.
            Assert.Equal(0, Run(session, "--action extract", out string json));
            return JsonSerializer.Deserialize<ModelExportData>(json);
        }

        private static int Run(string session, string arguments, out string stdout)
        {
            // The bridge program's assembly path is run under mono. SESSIONNAME tells it which
            // host session to connect to.
            string exe = new Uri(typeof(OpenBIM.Bridge.Program).Assembly.CodeBase).LocalPath;
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["SESSIONNAME"] = session;
            using (Process process = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // block the child while the test waits on it.
                stdout = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }

    /// <summary>Part geometry through the model API, on the parts model with beam 9 (beam 1 in HEA200, 1000 along Y) opened in the fixture's host.</summary>
    [Collection("Host")]
    public class PartGeometryHostTests : IDisposable
    {
        private readonly HostFixture host;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own temporary folder
        /// and model. Dispose reopens the fixture's model and deletes the folder.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-geometry-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly Beam beam = new Beam { Identifier = new Identifier(1) };

        public PartGeometryHostTests(HostFixture host)
        {
            this.host = host;
            PartsHostTests.WriteModel(folder);
            GarlaDorHost.Model model = GarlaDorHost.Model.Open(folder);
            // The extra beam is built as part 1, so its mark and phase match beam 1. It then gets
            // ID 9 and LastId 9, and differs from beam 1 in profile and its line at Y 1000.
            StoredObject other = PartsHostTests.Part(1, ModelObjectEnum.BEAM, "B", "HEA200", 2, PartsHostTests.Point(0, 1000), PartsHostTests.Point(6000, 1000));
            other.Id = model.LastId = 9;
            model.Objects.Add(other);
            model.Save(folder);
            // Switches the shared fixture host to this model; every test here runs on it until
            // Dispose.
            Assert.True(new ModelHandler().Open(folder, false));
        }

        public void Dispose()
        {
            Assert.True(new ModelHandler().Open(host.ModelFolder, false));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CoordinateSystemStartsAtTheBeamsStartAlongIt()
        {
            CoordinateSystem system = beam.GetCoordinateSystem();
            // The system starts at the beam's start point, with X along the beam toward (6000, 0,
            // 0).
            Assert.Equal(new[] { "(0.000, 0.000, 0.000)", "(1.000, 0.000, 0.000)", "(0.000, 1.000, 0.000)" }, Texts(new[] { system.Origin, system.AxisX, system.AxisY }));
        }

        [Fact]
        public void ReferenceAndCentreLinesAreTheBeamsPoints()
        {
            var points = new[] { "(0.000, 0.000, 0.000)", "(6000.000, 0.000, 0.000)" };
            Assert.Equal(points, Texts(beam.GetReferenceLine(false)));
            // Without the false flag's alternative, reference and centre line both give the two
            // end points.
            Assert.Equal(points, Texts(beam.GetCenterLine(false)));
        }

        [Fact]
        public void PartsAndAssembliesCompareApartFromIdentityAndPosition()
        {
            var copy = (Part)Operation.CopyObject(beam, new Vector(0, 2000, 0));
            // A copy moved 2000 along Y still compares equal, so position and identity are not
            // part of the comparison. Beam 9 differs in profile and compares unequal.
            Assert.True(beam.CompareTo(beam) && beam.CompareTo(copy));
            Assert.False(beam.CompareTo(new Beam { Identifier = new Identifier(9) }));
            var assembly = new Assembly { Identifier = new Identifier(8) };
            Assert.True(assembly.CompareTo(assembly));
        }

        [Fact]
        public void SolidMeetsALineAndAPlaneAndGivesTheOverlapWithACuttingPart()
        {
            var solid = beam.GetSolid();
            // A line across the beam at X 3000 meets the solid at Y ±150, the half-width of the
            // HEA300 section.
            Assert.Equal(new[] { "(3000.000, -150.000, 0.000)", "(3000.000, 150.000, 0.000)" }, Texts(solid.Intersect(new LineSegment(new Point(3000, -1000, 0), new Point(3000, 1000, 0)))));
            var section = new[] { new Point(3000, 0, 0), new Point(3000, 1, 0), new Point(3000, 0, 1) };
            IEnumerator faces = solid.IntersectAllFaces(section[0], section[1], section[2]);
            Assert.True(faces.MoveNext());
            // The plane X = 3000 cuts a face whose first loop is the ±150 square in Y and Z, and
            // the point search gives its 4 corners.
            Assert.Equal(new[] { "(3000.000, 150.000, 150.000)", "(3000.000, -150.000, 150.000)", "(3000.000, -150.000, -150.000)", "(3000.000, 150.000, -150.000)" }, Texts((ArrayList)((ArrayList)faces.Current)[0]));
            var points = new ArrayList();
            for (IEnumerator all = solid.GetAllIntersectionPoints(section[0], section[1], section[2]); all.MoveNext();)
            {
                points.Add(all.Current);
            }
            Assert.Equal(4, points.Count);

            var corners = new List<Point>();
            // Beam 2 runs from (6000, 0) to (6000, 4000), so it spans X 5850 to 6150 and Y 0 to
            // 4000. Its overlap with beam 1, which spans X 0 to 6000 and Y -150 to 150, is X 5850
            // to 6000, Y 0 to 150 and Z ±150. That box is what the collected shell vertices must
            // bound.
            IEnumerator shells = solid.GetCutPart(new Beam { Identifier = new Identifier(2) }.GetSolid());
            Assert.True(shells.MoveNext());
            for (var shellFaces = ((GarlaDor.Solid.Shell)shells.Current).GetFaceEnumerator(); shellFaces.MoveNext();)
            {
                for (var loops = shellFaces.Current.GetLoopEnumerator(); loops.MoveNext();)
                {
                    for (var vertices = loops.Current.GetVertexEnumerator(); vertices.MoveNext();)
                    {
                        corners.Add(vertices.Current);
                    }
                }
            }
            Assert.Equal("(5850.000, 0.000, -150.000) (6000.000, 150.000, 150.000)", new Point(corners.Min(p => p.X), corners.Min(p => p.Y), corners.Min(p => p.Z)) + " " + new Point(corners.Max(p => p.X), corners.Max(p => p.Y), corners.Max(p => p.Z)));
        }

        /// <summary>
        /// Formats each point with Point.ToString so expected values can be written as text with
        /// three decimals.
        /// </summary>
        private static string[] Texts(IEnumerable points)
        {
            return points.Cast<Point>().Select(point => point.ToString()).ToArray();
        }
    }
}
