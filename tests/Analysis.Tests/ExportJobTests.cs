/*
 * Runs the StruXML export engine against FakeApplication's in-process store of analysis objects
 * and its fake model, then reads the written file back to check entities, units, GUIDs and
 * reported events. Engine builds a fresh engine whose material and section maps tie the
 * application names S355 and HEA200 to native entries that the small databases also carry. Save
 * records every reported event into the events list. The constructor resets the shared static fake
 * state and rebuilds the frame before each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GarlaDor;
using GarlaDor.Analysis;
using GarlaDor.Geometry3d;
using PribeDex.Interop;
using PribeDex.Interop.StruXML.net;
using PribeDex.Interop.Tekla;
using PribeDex.Interop.Tekla.Analysis;
using Xunit;

namespace Analysis.Tests
{
    /// <summary>
    /// The export engine run from SaveModel: it reads the analysis model through the analysis
    /// interface (over the remoting channel to FakeApplication) and the physical parts through the
    /// model interface, and writes a StruXML file.
    /// </summary>
    public sealed partial class ExportJobTests
    {
        /// <summary>
        /// The same GUIDs appear in the maps and in the databases, so a written bar part's
        /// complex_material and complex_section can be checked against them.
        /// </summary>
        private const string MaterialGuid = "0b9f3d60-0000-4000-8000-000000000001";
        private const string SectionGuid = "0b9f3d60-0000-4000-8000-000000000002";

        /// <summary>
        /// Each test instance gets its own random temp folder, used both as the fake model path and
        /// for the output files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Every event the engine reports, as its GUID key and parameters, in the order reported.
        /// </summary>
        private readonly List<KeyValuePair<Guid, object[]>> events = new List<KeyValuePair<Guid, object[]>>();
        private readonly AnalysisMember member;

        /// <summary>
        /// Start publishes the fakes only on its first call; the lines after it clear what the
        /// previous test left in the static store and material table. Part 100 needs a material
        /// entry, or FakeModel.ExportSelectPart answers 0 for it.
        /// </summary>
        public ExportJobTests()
        {
            FakeApplication.Start();
            Directory.CreateDirectory(folder);
            FakeApplication.Model.ModelPath = folder;
            FakeApplication.Model.Materials.Clear();
            FakeApplication.Model.Materials[100] = "S355";
            FakeApplication.AnalysisObjects.Clear();
            member = BuildFrame(FakeApplication.AnalysisObjects);
        }

        /// <summary>A beam (part 100) on two nodes, with a node link up to a third node.</summary>
        private static AnalysisMember BuildFrame(List<object> store)
        {
            const string name = "Frame A";
            // Nodes 11, 12 and 13, in millimetres: a 6 m span along x and a point 3 m above its
            // far end.
            var nodes = new[] { new Vector(0, 0, 0), new Vector(6000, 0, 0), new Vector(6000, 0, 3000) }
                .Select((p, i) => new AnalysisNode { AnalysisModelName = name, ID = new Identifier(11 + i), Position = p }).ToList();
            var part = new AnalysisPart { AnalysisModelName = name, ID = new Identifier(31), PartID = new Identifier(100) };
            part.Material.Name = "S355";
            part.Profile.Name = "HEA200";
            // Bar 41 hangs under part 31 through FatherObjectID, the field the enumerate handler
            // matches children by.
            var bar = new AnalysisBar { AnalysisModelName = name, ID = new Identifier(41), FatherObjectID = new Identifier(31), AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR };
            bar.Material.Name = "S355";
            bar.ProfileStart.Name = "HEA200";
            var positions = new[] { 51, 52 }.Select((id, i) => new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(id) }).ToList();
            // The positions' node is set through the non-public _NodeID field by reflection;
            // position 51 sits on node 11 and position 52 on node 12.
            var nodeId = typeof(AnalysisPosition).GetField("_NodeID", BindingFlags.Instance | BindingFlags.NonPublic);
            nodeId.SetValue(positions[0], new Identifier(11));
            nodeId.SetValue(positions[1], new Identifier(12));
            var member = new AnalysisMember { AnalysisModelName = name, ID = new Identifier(61), AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_MEMBER };
            bar.Add(positions[0]);
            // The second position is added together with the member, and the member points back to
            // bar 41 through FatherObject2ID.
            bar.Add(positions[1], member);
            member.FatherObject2ID = new Identifier(41);
            // The link from node 12 to node 13 is what the export writes as a virtual bar.
            var link = new AnalysisNodeLink { AnalysisModelName = name, ID = new Identifier(21), StartNode = nodes[1], EndNode = nodes[2] };

            // Everything goes into the one store that FakeApplication's enumerate and select
            // handlers search by type, ID or name.
            store.Add(new AnalysisModel { AnalysisModelName = name, ID = new Identifier(1), AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL });
            store.AddRange(nodes);
            store.AddRange(new object[] { part, bar, member, link });
            store.AddRange(positions);
            store.Add(new AnalysisMaterial { AnalysisModelName = name, Name = "S355" });
            store.Add(new AnalysisCrossSection { AnalysisModelName = name, Name = "HEA200" });
            return member;
        }

        /// <summary>
        /// sectionFdmat sets the fdmat of the only section in the section database; the default "0"
        /// is what most tests export with.
        /// </summary>
        private StruXMLExport Engine(string sectionFdmat = "0")
        {
            var matMap = new MaterialMap();
            matMap.Pairs.Add(new MaterialMap.Pair(new MaterialMap.Material("S355", "")) { Native = new MaterialMap.Material("S 355", MaterialGuid) });
            var secMap = new SectionMap();
            secMap.Pairs.Add(new SectionMap.Pair(new SectionMap.Section("HEA200", "")) { Native = new SectionMap.Section("HE200A", SectionGuid) });
            var matDb = new database { materials = new databaseMaterials { material = new List<material_type> { new material_type { guid = MaterialGuid, name = "S 355", Item = new material_typeSteel() } } } };
            var secDb = new database { sections = new databaseSections { section = new List<section_type> { new section_type { guid = SectionGuid, name = "HE200A", fdmat = sectionFdmat } } } };
            return StruXMLExport.Initialize(new TeklaStruXMLSettings(), matMap, secMap, matDb, secDb, Standard.Eurocode);
        }

        private bool Save(StruXMLExport engine, string file)
        {
            // Progress is ignored and the run is never cancelled.
            return engine.SaveModel("Frame A", file, p => { }, (evn, prms) => events.Add(new KeyValuePair<Guid, object[]>(evn, prms)), CancellationToken.None);
        }

        [Fact]
        public void ExportWritesBarAndVirtualBarToStruXMLFile()
        {
            // The test expects this release on the member's start to show as r_x false in
            // connectivity[1] of the bar part, while connectivity[0] keeps r_x true.
            member.Start.Connectivity.Connectivity[3] = AnalysisConnectivity.ConnectivityEnum.CONNECTIVITY_FREE;
            string file = Path.Combine(folder, "frame.struxml");

            Assert.True(Save(Engine(), file));

            database written = database.Load(file, true);
            Assert.Equal(standardtype.Item, written.standard);
            Assert.Equal("GarlaDor 2017", written.source_software);
            bar_type bar = Assert.Single(written.entities.bar);
            Assert.Equal(beamtype.B, bar.type);
            // The bar's GUID is the physical part's GUID from FakeModel, GuidOf(100).
            Assert.Equal(FakeModel.GuidOf(100), bar.guid);
            bar_part_type barPart = Assert.Single(bar.bar_part);
            // Coordinates are written in metres: the 6000 mm and 0 mm ends become 6.0 and 0.0, in
            // that order.
            Assert.Equal(new[] { 6.0, 0.0 }, barPart.curve.point.Select(p => p.x));
            Assert.Equal(MaterialGuid, barPart.complex_material);
            Assert.Equal(SectionGuid, barPart.complex_section);
            Assert.Equal(steelmadetype.Hot_Rolled, barPart.made);
            Assert.False(barPart.connectivity[1].r_x);
            Assert.True(barPart.connectivity[0].r_x);
            virtual_bar_type link = Assert.Single(written.entities.advancedfem.virtual_bar);
            // The virtual bar is named after the node link's identifier 21, and its end at node 13
            // (z 3000 mm) reads 3.0 m.
            Assert.Equal("TeklaID:21", link.name);
            Assert.Equal(3.0, link.edge.point[1].z);
            // Some event must carry exactly the two values 2 and 2; the test with the changed
            // section fdmat expects 2 and 1 instead.
            Assert.Contains(events, e => e.Value.Length == 2 && Equals(e.Value[0], 2) && Equals(e.Value[1], 2));
        }
    
        [Fact]
        public void LinkListsAnalysisModelsAndTheirMaterialsAndSections()
        {
            // Both calls cross the remoting channel to the analysis interface, answered only from
            // the fake's store.
            var models = AnalysisLink.GetAnalysisModels();
            object[] names = AnalysisLink.GetMaterialsAndSections("Frame A", p => { }, (e, p) => events.Add(new KeyValuePair<Guid, object[]>(e, p)), CancellationToken.None);

            // The model is listed by name with its identifier 1, and materials and sections come
            // back under their application names, not the mapped native ones.
            Assert.Equal(Tuple.Create("Frame A", 1), Assert.Single(models));
            Assert.Equal(new[] { "S355" }, (List<string>)names[0]);
            Assert.Equal(new[] { "HEA200" }, (List<string>)names[1]);
            Assert.Empty(events);
        }

        [Fact]
        public void SecondExportKeepsGuidsAndDatesOfUnchangedObjects()
        {
            string first = Path.Combine(folder, "first.struxml"), second = Path.Combine(folder, "second.struxml");
            Assert.True(Save(Engine(), first));
            // The pause makes any freshly stamped date differ from the first run's, so equal
            // last_change values show the second export kept the first's dates.
            Thread.Sleep(20);
            Assert.True(Save(Engine(), second));

            database a = database.Load(first, true), b = database.Load(second, true);
            // The file's own GUID and the bar part's GUID must also carry over unchanged.
            Assert.Equal(a.guid, b.guid);
            Assert.Equal(a.entities.bar[0].bar_part[0].guid, b.entities.bar[0].bar_part[0].guid);
            Assert.Equal(a.entities.bar[0].last_change, b.entities.bar[0].last_change);
            Assert.Equal(a.entities.advancedfem.virtual_bar[0].last_change, b.entities.advancedfem.virtual_bar[0].last_change);
        }

        [Fact]
        public void ConcreteSectionOnSteelMaterialDropsTheBarOnly()
        {
            string file = Path.Combine(folder, "frame.struxml");

            // Only the section database's fdmat differs from the default run; the reported event
            // carries the mapped native names S 355 and HE200A.
            Assert.True(Save(Engine(sectionFdmat: "3"), file));

            database written = database.Load(file, true);
            // Only the bar is dropped; the node link still exports as a virtual bar.
            Assert.Empty(written.entities.bar);
            Assert.Single(written.entities.advancedfem.virtual_bar);
            Assert.Contains(events, e => e.Key == new Guid("{986E128B-DE0D-4FAB-94B3-B2BEF73BA02B}") && (string)e.Value[0] == "S 355" && (string)e.Value[1] == "HE200A");
            Assert.Contains(events, e => e.Value.Length == 2 && Equals(e.Value[0], 2) && Equals(e.Value[1], 1));
        }

        [Fact]
        public void UnknownAnalysisModelIsReportedAndNothingIsWritten()
        {
            string file = Path.Combine(folder, "none.struxml");

            // Frame B is not in the store, so SaveModel must return false.
            Assert.False(Engine().SaveModel("Frame B", file, p => { }, (e, p) => events.Add(new KeyValuePair<Guid, object[]>(e, p)), CancellationToken.None));

            // Exactly one event is reported, and no file is created at all.
            Assert.Equal(new Guid("{C5197078-46D4-4F4D-ADF4-C1A1DD4B8EF7}"), Assert.Single(events).Key);
            Assert.False(File.Exists(file));
        }
    
        [Fact]
        public void VerticalAreaBecomesWallWithItsOutlineInMetres()
        {
            const string name = "Frame A";
            var store = FakeApplication.AnalysisObjects;
            // A second physical part, 200, also needs a material entry for FakeModel to answer it.
            FakeApplication.Model.Materials[200] = "S355";
            store.Add(new AnalysisPart { AnalysisModelName = name, ID = new Identifier(32), PartID = new Identifier(200) });
            // Thickness is given in millimetres: 250 is expected as 0.25 m in the written slab.
            var area = new AnalysisArea { AnalysisModelName = name, ID = new Identifier(42), FatherObjectID = new Identifier(32), AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA, Thickness = 250 };
            area.Material.Name = "S355";
            store.Add(area);
            var nodeId = typeof(AnalysisPosition).GetField("_NodeID", BindingFlags.Instance | BindingFlags.NonPublic);
            var corners = new[] { new Vector(0, 0, 0), new Vector(6000, 0, 0), new Vector(6000, 0, 3000), new Vector(0, 0, 3000) };
            for (int i = 0; i < corners.Length; i++)
            {
                store.Add(new AnalysisNode { AnalysisModelName = name, ID = new Identifier(71 + i), Position = corners[i] });
                // Each corner gets a node (71 to 74) and an area position (81 to 84) tied to part
                // 32 and area 42 through the two father fields.
                var position = new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(81 + i), AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA, FatherObjectID = new Identifier(32), FatherObject2ID = new Identifier(42) };
                nodeId.SetValue(position, new Identifier(71 + i));
                store.Add(position);
            }
            string file = Path.Combine(folder, "wall.struxml");

            Assert.True(Save(Engine(), file));

            // All corners lie at y = 0, a vertical plane, and the test expects a single slab of
            // type W carrying part 200's GUID.
            slab_type wall = Assert.Single(database.Load(file, true).entities.slab);
            Assert.Equal(slabtype.W, wall.type);
            Assert.Equal(FakeModel.GuidOf(200), wall.guid);
            slab_part_type part = wall.slab_part[0];
            Assert.Equal("W", part.name);
            Assert.Equal(4, part.contour[0].edge.Count);
            // The outline keeps the corners' order: x 0, 6000, 6000 and 0 mm become 0, 6, 6 and 0
            // m.
            Assert.Equal(new[] { 0.0, 6.0, 6.0, 0.0 }, part.contour[0].edge.Select(e => e.point[0].x));
            // local_pos is the corners' average in metres: x (0+6+6+0)/4 = 3, y 0, z (0+0+3+3)/4 =
            // 1.5.
            Assert.Equal(new[] { 3.0, 0.0, 1.5 }, new[] { part.local_pos.x, part.local_pos.y, part.local_pos.z });
            Assert.Equal(0.25, part.thickness[0].val);
        }
    }
}
