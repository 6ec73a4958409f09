/*
 * Drives the analysis API against a running host shared through the xUnit "Host" collection, so
 * these tests never run in parallel with each other. Each test builds an analysis model under its
 * own random name, then inserts, selects, modifies and deletes objects and checks what the host
 * stores. One test swaps the fixture's open model for a temporary one and reopens the fixture's
 * model afterwards. The link test starts a separate host process and reaches it from an
 * application domain of its own, whose channel is created while SESSIONNAME names that host.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GarlaDor;
using GarlaDor.Analysis;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDorHost;
using PribeDex.Interop;
using PribeDex.Interop.StruXML.net;
using PribeDex.Interop.Tekla.Analysis;
using Xunit;
using AnalysisSelector = GarlaDor.Analysis.UI.AnalysisObjectSelector;
using AnalysisPicker = GarlaDor.Analysis.UI.AnalysisObjectPicker;
using AnalysisEngine = GarlaDor.AnalysisInternal.AnalysisEngine;

namespace Host.Tests
{
    /// <summary>
    /// The HostFixture passed to the constructor comes from the "Host" collection, so one host
    /// serves the tests of every class in it.
    /// </summary>
    [Collection("Host")]
    public class AnalysisHostTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own model name, such
        /// as "Frame 3f2a9c1b", and tests don't reuse each other's models.
        /// </summary>
        private readonly string name = "Frame " + Guid.NewGuid().ToString("N").Substring(0, 8);

        private readonly HostFixture host;

        public AnalysisHostTests(HostFixture host)
        {
            this.host = host;
        }

        private AnalysisModel InsertModel()
        {
            // OutputJointCoordinates is set before Insert; the first test reads it back from the
            // host to show that output properties are stored.
            var model = new AnalysisModel { AnalysisModelName = name };
            model.AnalysisModelOutputProperties.OutputJointCoordinates = true;
            model.Insert();
            return model;
        }

        private AnalysisNode InsertNode(double x)
        {
            var node = new AnalysisNode { AnalysisModelName = name, Position = new Vector(x, 0, 0) };
            node.Insert();
            return node;
        }

        /// <summary>
        /// Drains an enumerator into a list so tests can use Assert.Single, Contains and Select on
        /// it.
        /// </summary>
        private static List<AnalysisObject> Objects(AnalysisObjectEnumerator enumerator)
        {
            var objects = new List<AnalysisObject>();
            foreach (AnalysisObject found in enumerator)
            {
                objects.Add(found);
            }
            return objects;
        }

        [Fact]
        public void AnalysisModelIsInsertedFoundByNameMadeActiveAndDeleted()
        {
            AnalysisModel model = InsertModel();
            // A second insert under a name already in use throws, so model names are unique.
            Assert.Throws<Exception>(() => new AnalysisModel { AnalysisModelName = name }.Insert());

            var selected = new AnalysisModel { AnalysisModelName = name };
            // Select finds the model by name alone and fills in its ID and stored properties.
            selected.Select();
            Assert.Equal(model.ID.ID, selected.ID.ID);
            Assert.True(selected.AnalysisModelOutputProperties.OutputJointCoordinates);
            selected.SnapDistance = 250;
            selected.Modify();
            var handler = new AnalysisModelHandler();
            // GetActiveModel then returns the model with the snap distance that Modify saved.
            handler.SetActiveModel(selected);
            Assert.Equal(250, handler.GetActiveModel().SnapDistance);
            Assert.Contains(Objects(new Analysis().GetAnalysisObjectSelector().GetAnalysisModels()), found => found.AnalysisModelName == name);

            // Deleting the active model clears it, and its name can no longer be selected.
            model.Delete();
            Assert.Null(handler.GetActiveModel());
            Assert.Throws<Exception>(() => new AnalysisModel { AnalysisModelName = name }.Select());
        }

        [Fact]
        public void PartWithABarOnTwoNodesIsInsertedSelectedModifiedEnumeratedAndDeleted()
        {
            InsertModel();
            AnalysisNode start = InsertNode(0), end = InsertNode(6000);
            // Only the cross section holds A; the bar just names the profile, so the
            // ProfileStart.A of 5380 read back shows it is looked up by name.
            new AnalysisCrossSection { AnalysisModelName = name, Name = "HEA200", A = 5380 }.Insert();
            var part = new AnalysisPart { AnalysisModelName = name, PartID = new Identifier(501) };
            var bar = new AnalysisBar { AnalysisModelName = name };
            bar.Material.Name = "S355";
            bar.ProfileStart.Name = "HEA200";
            // Positions refer to nodes by ID, so the bar follows later moves of those nodes.
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(start.ID.ID) });
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(end.ID.ID) });
            part.Add(bar);
            part.Insert();

            // Moving the end node after the part is stored changes the bar as well: its positions
            // then read Z 0 and 500.
            end.Position = new Vector(6000, 0, 500);
            end.Modify();
            // Parts are selected by the physical part ID they stand on, 501 here, and the selected
            // part's own ID matches the inserted one.
            var selected = new AnalysisPart { AnalysisModelName = name, PartID = new Identifier(501) };
            selected.Select();
            Assert.Equal(part.ID.ID, selected.ID.ID);
            AnalysisBar found = Assert.Single(selected.AnalysisBars);
            Assert.Equal(5380, found.ProfileStart.A);
            Assert.Equal("S355", found.Material.Name);
            Assert.Equal(new[] { 0.0, 500.0 }, found.Positions.Select(position => position.Node.Position.Z));
            Assert.Single(found.Members);
            var model = new AnalysisModel { AnalysisModelName = name };
            model.Select();
            // Exactly the two inserted nodes and one part, so inserting the part added no nodes of
            // its own.
            Assert.Equal((2, 1), (model.AnalysisNodes.GetSize(), model.AnalysisParts.GetSize()));
            Assert.Equal(part.ID.ID, Assert.Single(Objects(start.GetAnalysisParts())).ID.ID);

            // Deleting the part removes its bar too: selecting the bar by its old ID throws.
            Assert.True(selected.DeleteAnalysisPart());
            Assert.Throws<Exception>(() => new AnalysisBar { AnalysisModelName = name, ID = found.ID }.Select());
        }

        [Fact]
        public void ModelCheckListsAnUnconnectedBarAndNearNodesAndNoneOnceALinkJoinsThem()
        {
            AnalysisModel model = InsertModel();
            // The nodes sit at X 0, 6000 and 6005, so end and near are 5 apart and the bar runs
            // from 0 to 6000.
            AnalysisNode start = InsertNode(0), end = InsertNode(6000), near = InsertNode(6005);
            var part = new AnalysisPart { AnalysisModelName = name, PartID = new Identifier(502) };
            var bar = new AnalysisBar { AnalysisModelName = name };
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(start.ID.ID) });
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(end.ID.ID) });
            part.Add(bar);
            part.Insert();

            // Two issues are expected, in this order: the bar as not connected, with its two end
            // positions, then end and near as near nodes, with theirs.
            List<AnalysisModelIssue> issues = model.GetIssues();
            Assert.Equal((2, AnalysisModelIssue.TypeEnum.BarNotConnected, AnalysisModelIssue.TypeEnum.NearNodes), (issues.Count, issues[0].Type, issues[1].Type));
            Assert.Equal(bar.ID.ID, Assert.Single(issues[0].AnalysisObjects).ID.ID);
            Assert.Equal(new[] { 0.0, 6000.0 }, issues[0].Positions.Select(position => position.X));
            Assert.Equal(new[] { end.ID.ID, near.ID.ID }, issues[1].AnalysisObjects.Select(found => found.ID.ID));
            Assert.Equal(new[] { 6000.0, 6005.0 }, issues[1].Positions.Select(position => position.X));

            var link = new AnalysisNodeLink { AnalysisModelName = name, StartNode = end, EndNode = near };
            link.Insert();
            // After near is linked to end and moved, end lists that link as its only one and
            // GetIssues returns nothing.
            Assert.True(GarlaDor.Analysis.Operations.Operation.MoveObject(near, new Vector(0, 0, 3000)));
            Assert.Equal(link.ID.ID, Assert.Single(Objects(end.GetAnalysisNodeLinks())).ID.ID);
            Assert.Empty(model.GetIssues());
        }

        [Fact]
        public void LoadGroupHeldInTheModelIsSelectedAndALoadInItAddedToTheAnalysisModel()
        {
            // A temporary model folder with two stored objects: load group 1, and point load 2,
            // which refers to group 1 through LoadGroupId; LastId 2 is the highest ID used.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-loads-" + Guid.NewGuid().ToString("N"))).FullName;
            var held = new GarlaDorHost.Model { LastId = 2 };
            var group = new dotLoadGroup_t { GroupName = "Wind", GroupType = (int)LoadGroup.LoadGroupType.EUROCODE_WIND_LOAD, Direction = 1 };
            held.Objects.Add(new StoredObject { Id = 1, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObject.ModelObjectEnum.LOAD_GROUP }, Data = group });
            var load = new dotLoadCommonAttributes_t { LoadGroupId = new dotIdentifier_t { ID = 1 } };
            held.Objects.Add(new StoredObject { Id = 2, Guid = Guid.NewGuid().ToString(), Type = new dotModelObjectType_t { PrimaryType = ModelObject.ModelObjectEnum.LOAD_POINT }, Data = load });
            held.Save(folder);
            // This swaps the host's open model, and the finally block reopens host.ModelFolder so
            // that later tests in the collection find the fixture's model again.
            Assert.True(new ModelHandler().Open(folder, false));
            try
            {
                var modelGroup = new LoadGroup { Identifier = new Identifier(1) };
                Assert.True(modelGroup.Select() && modelGroup.GroupName == "Wind");
                AnalysisModel model = InsertModel();
                // ID 1 is the model load group's identifier: the analysis load group takes its
                // name, its type mapped from EUROCODE_WIND_LOAD to LOADM_WIND_LOAD_EC, and
                // LoadGroupID 1.
                var selected = new AnalysisLoadGroup { AnalysisModelName = name, ID = new Identifier(1) };
                selected.Select();
                Assert.Equal(("Wind", AnalysisLoadGroup.LoadGroupTypeEnum.LOADM_WIND_LOAD_EC, 1), (selected.Name, selected.Type, selected.LoadGroupID.ID));
                Assert.Equal("LOADM_WIND_LOAD_EC", AnalysisLoadGroup.GetTypeName(selected.Type));
                Assert.True(selected.IsEmpty());
                // Adding point load 2, which belongs to group 1, to the analysis model makes that
                // group non-empty.
                new AnalysisModelHandler().AddLoad(model, new LoadPoint { Identifier = new Identifier(2) });
                Assert.False(selected.IsEmpty());
            }
            finally
            {
                Assert.True(new ModelHandler().Open(host.ModelFolder, false));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LoadCombinationAndResultsAreKeptAndResultPositionsRead()
        {
            InsertModel();
            var combination = new AnalysisLoadCombination { AnalysisModelName = name, Name = "ULS 1" };
            // Two group IDs but one scaling factor; the test expects the factors back as set and
            // no partial safety factors.
            combination.GroupIDs.AddRange(new[] { new Identifier(11), new Identifier(12) });
            combination.ScalingFactors.Add(1.35);
            combination.Insert();
            combination.Name = "ULS 2";
            // After the rename, selecting by ID returns the modified name.
            combination.Modify();
            var selected = new AnalysisLoadCombination { AnalysisModelName = name, ID = new Identifier(combination.ID.ID) };
            selected.Select();
            Assert.Equal("ULS 2", selected.Name);
            Assert.Equal(new[] { 1.35 }, selected.ScalingFactors);
            Assert.Empty(selected.PartialSafetyFactors);
            // Inserting into a model name that doesn't exist throws.
            Assert.Throws<Exception>(() => new AnalysisLoadCombination { AnalysisModelName = name + " missing", Name = "ULS 3" }.Insert());

            // Results for object 77 at the end point (X 6000, value 2) and the start point (X 0,
            // value 1), inserted end first.
            foreach (var (position, x, value) in new[] { (AnalysisResult.ResultPositionEnum.POSITION_BEAM_END_POINT, 6000.0, 2.0), (AnalysisResult.ResultPositionEnum.POSITION_BEAM_START_POINT, 0.0, 1.0) })
            {
                Assert.True(new AnalysisResult { ObjectId = 77, LoadCase = 1, LoadCaseName = "ULS 2", Position = position, PositionCoordX = x, Value = value, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL }.Insert());
            }
            // The query is keyed by object, load case, position and value type, and it fills Value
            // with 2.0, the end point's result.
            var query = new AnalysisResult { ObjectId = 77, LoadCase = 1, LoadCaseName = "ULS 2", Position = AnalysisResult.ResultPositionEnum.POSITION_BEAM_END_POINT, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL };
            Assert.True(query.QueryAnalysisResult());
            Assert.Equal(2.0, query.Value);
            var positions = new AnalysisResultPositions { ObjectId = 77 };
            Assert.True(positions.GetResultPositions());
            // Positions come back as 0 then 6000, though the end point was inserted first.
            Assert.Equal(new object[] { 0.0, 6000.0 }, positions.aPositionsX.Cast<object>());

            // Deleting by object type and ID removes both results, so the same query now fails.
            Assert.True(AnalysisResult.Delete(AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_PART, 77));
            Assert.False(query.QueryAnalysisResult());
            selected.Delete();
            // Once deleted, the combination can be neither deleted nor modified again, and the
            // model lists no combinations.
            Assert.ThrowsAny<Exception>(() => selected.Delete());
            Assert.ThrowsAny<Exception>(() => selected.Modify());
            var model = new AnalysisModel { AnalysisModelName = name };
            model.Select();
            Assert.Equal(0, model.AnalysisLoadCombinations.GetSize());
        }

        [Fact]
        public void DesignParameterOfAPartIsModifiedSelectedAndListedByItsDesignCode()
        {
            InsertModel();
            var part = new AnalysisPart { AnalysisModelName = name, PartID = new Identifier(503) };
            part.Insert();
            // Builds a parameter for the given material type and ID, with the analysis part as
            // first father and physical part 503 as second; each call makes a new object, so the
            // one selected below starts without the value set on steel.
            Func<AnalysisMaterial.MaterialTypeEnum, int, AnalysisDesignParameter> parameter = (material, id) => new AnalysisDesignParameter((int)material)
            {
                AnalysisModelName = name, ID = new Identifier(id), FatherObjectID = new Identifier(part.ID.ID), FatherObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART,
                FatherObject2ID = new Identifier(503), FatherObject2Type = AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART,
            };
            AnalysisDesignParameter steel = parameter(AnalysisMaterial.MaterialTypeEnum.STEEL, 12), concrete = parameter(AnalysisMaterial.MaterialTypeEnum.CONCRETE, 13);
            steel.Value = 1.25;
            steel.Modify();
            // Steel parameter 12 gets 1.25, while concrete parameter 13 and multi parameter 88 are
            // written to the same part with their defaults.
            concrete.Modify();
            var multi = new AnalysisDesignParameterMulti(1) { AnalysisModelName = name, ID = new Identifier(88), FatherObjectID = new Identifier(part.ID.ID), FatherObject2ID = new Identifier(503) };
            multi.Modify();
            multi.Select();

            AnalysisDesignParameter selected = parameter(AnalysisMaterial.MaterialTypeEnum.STEEL, 12);
            selected.Select();
            Assert.Equal(1.25, selected.Value);
            part.Select();
            // Selecting the part fills its design code, which lists only steel parameter 12 with
            // 1.25, not 13 or 88.
            var listed = (AnalysisDesignParameter)Assert.Single(Objects(part.AnalysisDesignCode.DesignParameters));
            Assert.Equal((12, 1.25), (listed.ID.ID, listed.Value));
        }

        [Fact]
        public void SubSectionWithItsPointsIsInsertedWithItsCrossSectionAndSelectedBack()
        {
            InsertModel();
            // Only X and Y of these points are checked after the round trip.
            var subSection = new AnalysisSubSection { B = 300 };
            subSection.Points.AddRange(new[] { new Point(0, 0, 0), new Point(300, 20, 0) });
            // The subsection is stored as part of the cross section's Insert, not on its own.
            new AnalysisCrossSection { AnalysisModelName = name, Name = "PL20*300", AnalysisSubSections = new List<AnalysisSubSection> { subSection } }.Insert();

            var section = new AnalysisCrossSection { AnalysisModelName = name, Name = "PL20*300" };
            section.Select();
            AnalysisSubSection found = Assert.Single(section.AnalysisSubSections);
            Assert.True(found.ID.ID > 0);
            // Insert writes the new subsection's ID, greater than 0, back into the object that was
            // passed in.
            Assert.Equal(found.ID.ID, subSection.ID.ID);
            var selected = new AnalysisSubSection { AnalysisModelName = name, ID = new Identifier(found.ID.ID) };
            selected.Select();
            Assert.Equal(300, selected.B);
            Assert.Equal(new[] { (0.0, 0.0), (300.0, 20.0) }, selected.Points.Select(point => (point.X, point.Y)));
        }

        [Fact]
        public void AnalysisEngineIsInsertedOnceByNameSelectedModifiedAndDeleted()
        {
            // Engines aren't tied to an analysis model, so the random model name only keeps the
            // engine name apart from other tests' engines.
            var engine = new AnalysisEngine { Name = "Engine " + name, Type = AnalysisEngine.TypeEnum.COM64 };
            engine.Parameters[AnalysisEngine.ParameterEnum.Label] = "Frame solver";
            engine.Parameters[AnalysisEngine.ParameterEnum.OpenRun] = "solver.exe";
            Assert.True(engine.Insert());
            // A second engine with the same name isn't inserted: Insert returns false rather than
            // throwing, as a duplicate model name does.
            Assert.False(new AnalysisEngine { Name = engine.Name }.Insert());

            var selected = new AnalysisEngine { Name = engine.Name };
            Assert.True(selected.Select());
            Assert.Equal((AnalysisEngine.TypeEnum.COM64, "Frame solver", "solver.exe"), (selected.Type, selected.Parameters[AnalysisEngine.ParameterEnum.Label], selected.Parameters[AnalysisEngine.ParameterEnum.OpenRun]));
            // Modify replaces the stored parameters, so removing OpenRun leaves the selected
            // engine with one.
            engine.Parameters.Remove(AnalysisEngine.ParameterEnum.OpenRun);
            Assert.True(engine.Modify());
            Assert.True(selected.Select());
            Assert.Single(selected.Parameters);
            // After Delete, selecting the engine by name returns false.
            Assert.True(engine.Delete());
            Assert.False(selected.Select());
        }

        [Fact]
        public void SelectedObjectsAreKeptEnumeratedAndMoved()
        {
            InsertModel();
            AnalysisNode first = InsertNode(0), second = InsertNode(1000);
            var selector = new AnalysisSelector();

            // Each call returns 1 for its one object; passing true on the second call adds to the
            // selection, since both nodes are listed afterwards.
            Assert.Equal(1, selector.SetSelectedObjects(new List<AnalysisObject> { first }, false));
            Assert.Equal(1, selector.SetSelectedObjects(new List<AnalysisObject> { second }, true));

            Assert.Equal(new[] { first.ID.ID, second.ID.ID }, Objects(selector.GetSelectedObjects(name)).Select(found => found.ID.ID));
            // The picker is expected to answer with the node whose ID is written to picks.txt in
            // the host's model folder; the file is deleted afterwards, even if the pick fails.
            string picks = Path.Combine(host.ModelFolder, "picks.txt");
            File.WriteAllLines(picks, new[] { second.ID.ID.ToString() });
            try
            {
                Assert.Equal(second.ID.ID, new AnalysisPicker().PickObject(name, AnalysisPicker.PickObjectType.AnalysisNode, "Pick a node").ID.ID);
            }
            finally
            {
                File.Delete(picks);
            }
            // MoveObject with (0, 0, 100) leaves second at Z 100 once it is selected again.
            Assert.True(GarlaDor.Analysis.Operations.Operation.MoveObject(second, new Vector(0, 0, 100)));
            second.Select();
            Assert.Equal(100, second.Position.Z);
        }
    }

    /// <summary>
    /// The analysis link's export of an analysis model that a host of its own holds: parts 1 (a
    /// beam) and 2 (a wall plate) and two level grid planes in model.xml. The host is reached from
    /// an application domain of its own, whose channels carry the host's session name.
    /// </summary>
    [Collection("Host")]
    public class AnalysisLinkHostTests
    {
        [Fact]
        public void SaveModelWritesTheHeldAnalysisModelsBarsWallAndStoreys()
        {
            // The model folder holds parts 1 and 2 and grid planes 3 and 4; LastId 4 is the
            // highest ID used.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-analysis-" + Guid.NewGuid().ToString("N"))).FullName;
            string session = "AnalysisLinkTests" + Guid.NewGuid().ToString("N"), file = Path.Combine(folder, "frame.struxml");
            Directory.CreateDirectory(Path.Combine(folder, "Analysis", "Frame"));
            var model = new GarlaDorHost.Model();
            model.Objects.Add(Part(1, ModelObject.ModelObjectEnum.BEAM, "HEA200", new Point(0, 0, 0), new Point(6000, 0, 0)));
            model.Objects.Add(Part(2, ModelObject.ModelObjectEnum.CONTOURPLATE, "PL250", new Point(0, 0, 0), new Point(6000, 0, 0), new Point(6000, 0, 3000), new Point(0, 0, 3000)));
            model.Objects.Add(GridPlane(3, "+0.000", 0));
            model.Objects.Add(GridPlane(4, "+3.000", 3000));
            model.LastId = 4;
            model.Save(folder);
            // A separate host process serves this folder under its own session name.
            Process host = HostFixture.Start(folder, session);
            string previous = Environment.GetEnvironmentVariable("SESSIONNAME");
            // The client's domain loads from the folder of the assembly that holds
            // AnalysisLinkClient, so the client's type resolves there.
            AppDomain domain = AppDomain.CreateDomain(session, null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(new Uri(typeof(AnalysisLinkClient).Assembly.CodeBase).LocalPath) });
            try
            {
                // SESSIONNAME is set only while the client is created, because its constructor
                // reads it; it is restored straight afterwards, and again in finally in case
                // creation throws.
                Environment.SetEnvironmentVariable("SESSIONNAME", session);
                var client = (AnalysisLinkClient)domain.CreateInstanceAndUnwrap(typeof(AnalysisLinkClient).Assembly.FullName, typeof(AnalysisLinkClient).FullName);
                Environment.SetEnvironmentVariable("SESSIONNAME", previous);

                Assert.True(client.InsertAndSave("Frame", file));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SESSIONNAME", previous);
                AppDomain.Unload(domain);
                HostFixture.Stop(host);
            }

            // The expected values fit millimetres written as metres: 6000 to 6.0, 3000 to 3.0, a
            // thickness of 250 to 0.25, and 8.0 as 1000 + 6000 + 1000 across a grid plane's X axis
            // and its left and right extensions.
            database written = database.Load(file, true);
            bar_type bar = Assert.Single(written.entities.bar);
            Assert.Equal(model.Objects[0].Guid, bar.guid);
            // The bar's curve runs from X 6.0 to 0.0, the reverse of the order in which its nodes
            // were added.
            Assert.Equal(new[] { 6.0, 0.0 }, bar.bar_part[0].curve.point.Select(point => point.x));
            // Material and section refer by GUID to the native entries taken from the maps.
            Assert.Equal((AnalysisLinkClient.MaterialGuid, AnalysisLinkClient.SectionGuid), (bar.bar_part[0].complex_material, bar.bar_part[0].complex_section));
            slab_type wall = Assert.Single(written.entities.slab);
            Assert.Equal((slabtype.W, model.Objects[1].Guid, 0.25), (wall.type, wall.guid, wall.slab_part[0].thickness[0].val));
            Assert.Equal(new[] { "+0.000", "+3.000" }, written.entities.storeys.Select(storey => storey.name));
            Assert.Equal(new[] { 0.0, 3.0 }, written.entities.storeys.Select(storey => storey.origo.z));
            Assert.Equal(new[] { 8.0, 8.0 }, written.entities.storeys.Select(storey => storey.dimension_x));
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Builds a stored part of the given type with an upper-case GUID, the profile, S355, and
        /// one contour point for each point given: the beam gets its two ends, the plate its four
        /// corners.
        /// </summary>
        private static StoredObject Part(int id, ModelObject.ModelObjectEnum type, string profile, params Point[] points)
        {
            var part = new dotPart_t { Profile = new dotProfile_t { aProfileString = profile } };
            part.Material.aMaterialString = "S355";
            var stored = new StoredPart { Part = part, Contour = points.Select(point => new dotContourPoint_t { Point = new dotPoint_t(point) }).ToList() };
            return new StoredObject { Id = id, Guid = Guid.NewGuid().ToString().ToUpperInvariant(), Type = new dotModelObjectType_t { PrimaryType = type }, Data = stored };
        }

        private static StoredObject GridPlane(int id, string label, double level)
        {
            var plane = new dotGridPlane_t { aLabel = label, ExtensionLeft = 1000, ExtensionRight = 1000, ExtensionAbove = 1000, ExtensionBelow = 1000 };
            // The identifier inside the struct gets the same ID as the stored object.
            plane.ModelObject.Object.Identifier.ID = id;
            // The struct's axes are points: their ends from the origin.
            plane.Plane.Origin.Z = plane.Plane.AxisX.Z = plane.Plane.AxisY.Z = level;
            // Each plane reaches 6000 along X and Y at its level, with 1000 of extension on every
            // side.
            plane.Plane.AxisX.X = plane.Plane.AxisY.Y = 6000;
            return new StoredObject { Id = id, Guid = Guid.NewGuid().ToString().ToUpperInvariant(), Type = new dotModelObjectType_t { PrimaryType = ModelObject.ModelObjectEnum.GRIDPLANE }, Data = plane };
        }
    }

    /// <summary>
    /// The analysis link's client in an application domain of its own: inserts the analysis model
    /// (a bar on part 1, a wall on part 2) and exports it with a map of S355 and HEA200.
    /// </summary>
    public sealed class AnalysisLinkClient : MarshalByRefObject
    {
        /// <summary>
        /// These tie the maps' native material and section to the database entries with the same
        /// GUIDs, and the test expects them in the written bar.
        /// </summary>
        public const string MaterialGuid = "0b9f3d60-0000-4000-8000-000000000001", SectionGuid = "0b9f3d60-0000-4000-8000-000000000002";

        public AnalysisLinkClient()
        {
            // The session name is read once, here, while the caller has it set to the host's.
            Channels.GenerateUniqueRemotingChannel(string.Empty);
        }

        /// <summary>
        /// Runs in the client's domain against the host it was created for: it builds the analysis
        /// model, exports it to the file, and returns SaveModel's result.
        /// </summary>
        public bool InsertAndSave(string name, string file)
        {
            new AnalysisModel { AnalysisModelName = name }.Insert();
            new AnalysisCrossSection { AnalysisModelName = name, Name = "HEA200" }.Insert();
            // The four corners of a 6000 × 3000 rectangle in the XZ plane: the beam uses the first
            // two nodes, the wall all four.
            var nodes = new[] { new Vector(0, 0, 0), new Vector(6000, 0, 0), new Vector(6000, 0, 3000), new Vector(0, 0, 3000) }.Select(position => new AnalysisNode { AnalysisModelName = name, Position = position }).ToList();
            nodes.ForEach(node => node.Insert());
            // PartID 1 and 2 are the stored beam and plate, and the test expects the written bar
            // and slab to carry those objects' GUIDs.
            var beam = new AnalysisPart { AnalysisModelName = name, PartID = new Identifier(1) };
            var bar = new AnalysisBar { AnalysisModelName = name };
            bar.Material.Name = "S355";
            bar.ProfileStart.Name = "HEA200";
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(nodes[0].ID.ID) });
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(nodes[1].ID.ID) });
            beam.Add(bar);
            beam.Insert();
            var wall = new AnalysisPart { AnalysisModelName = name, PartID = new Identifier(2) };
            var area = new AnalysisArea { AnalysisModelName = name, Thickness = 250 };
            area.Material.Name = "S355";
            nodes.ForEach(node => area.Area.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(node.ID.ID) }));
            wall.Add(area);
            wall.Insert();

            var materials = new MaterialMap();
            // Maps model material S355 and profile HEA200 to the native S 355 and HE200A, the
            // names given to the database entries below.
            materials.Pairs.Add(new MaterialMap.Pair(new MaterialMap.Material("S355", "")) { Native = new MaterialMap.Material("S 355", MaterialGuid) });
            var sections = new SectionMap();
            sections.Pairs.Add(new SectionMap.Pair(new SectionMap.Section("HEA200", "")) { Native = new SectionMap.Section("HE200A", SectionGuid) });
            var materialDatabase = new database { materials = new databaseMaterials { material = new List<material_type> { new material_type { guid = MaterialGuid, name = "S 355", Item = new material_typeSteel() } } } };
            var sectionDatabase = new database { sections = new databaseSections { section = new List<section_type> { new section_type { guid = SectionGuid, name = "HE200A", fdmat = "0" } } } };
            // SaveGrids is set, and the test expects the two grid planes back as storeys.
            StruXMLExport engine = StruXMLExport.Initialize(new TeklaStruXMLSettings { SaveGrids = true }, materials, sections, materialDatabase, sectionDatabase, Standard.Eurocode);
            // The progress and report callbacks do nothing, and the export can't be cancelled.
            return engine.SaveModel(name, file, progress => { }, (report, parameters) => { }, CancellationToken.None);
        }
    }
}
