/*
 * Tests the analysis API from its public classes down to the in-process host: models, nodes, load
 * combinations and results are inserted and then selected or queried back. The calls cross the
 * remoting channel, so each test shows that values survive the trip both ways. Each test starts
 * from a cleared host because the host is one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Analysis.Operations;
using GarlaDor.Geometry3d;
using Xunit;

namespace GarlaDor.Analysis.Tests
{
    /// <summary>
    /// The analysis jobs from the public classes through the generated proxy and host, over the
    /// remoting channel, to the application's side played by FakeAnalysisHost.
    /// </summary>
    public sealed class AnalysisJobTests
    {
        /// <summary>
        /// Start publishes the host only once per process and returns the same shared instance to
        /// every test class.
        /// </summary>
        private readonly FakeAnalysisHost host = FakeAnalysisHost.Start();

        public AnalysisJobTests()
        {
            // xUnit makes a new instance of the class for each test, so this clears the shared
            // host's state before every test.
            host.Clear();
        }

        [Fact]
        public void InsertSelectAndActivateAnalysisModel()
        {
            var model = new AnalysisModel { AnalysisModelName = "Frame A", FilterName = "columns", SnapDistance = 450 };
            // Insert gets its identifier from the host, which hands out rising numbers and writes
            // the new ID back into the caller's object.
            model.Insert();

            var selected = new AnalysisModel { AnalysisModelName = "Frame A" };
            // Selecting by name alone copies the stored model back, so the ID, filter name and
            // snap distance all come back.
            selected.Select();
            var handler = new AnalysisModelHandler();
            // The host records only the active model's name; GetActiveModel then looks that name
            // up among the stored models.
            handler.SetActiveModel(selected);

            Assert.True(model.ID.ID > 0);
            Assert.Equal(model.ID.ID, selected.ID.ID);
            Assert.Equal("columns", selected.FilterName);
            Assert.Equal(450, selected.SnapDistance);
            Assert.Equal("Frame A", handler.GetActiveModel().AnalysisModelName);
        }

        [Fact]
        public void NodesOfAModelAreEnumeratedAndMoved()
        {
            // The three node positions are 0, 1000 and 2000 along X; their identifiers come in
            // rising order.
            for (int i = 0; i < 3; i++)
                new AnalysisNode { AnalysisModelName = "Frame A", Position = new Vector(1000 * i, 0, 0) }.Insert();
            var model = new AnalysisModel { AnalysisModelName = "Frame A" };
            model.Insert();

            var nodes = new List<AnalysisNode>();
            // The host returns at most two ids per enumerate call, so this loop reads across a
            // second call to the host to reach the third node.
            while (model.AnalysisNodes.MoveNext())
                nodes.Add((AnalysisNode)model.AnalysisNodes.Current);
            // The host adds the vector to the stored position: (2000, 0, 0) plus (0, 500, -20)
            // gives (2000, 500, -20).
            Assert.True(Operation.MoveObject(nodes[2], new Vector(0, 500, -20)));
            // A node is selected by its ID alone, so a fresh object with the moved node's ID reads
            // the updated position back.
            var moved = new AnalysisNode { AnalysisModelName = "Frame A", ID = new Identifier(nodes[2].ID.ID) };
            moved.Select();

            Assert.Equal(new[] { 0.0, 1000, 2000 }, nodes.Select(n => n.Position.X));
            Assert.Equal(2000, moved.Position.X);
            Assert.Equal(500, moved.Position.Y);
            Assert.Equal(-20, moved.Position.Z);
        }

        [Fact]
        public void LoadCombinationKeepsGroupsAndFactors()
        {
            var combination = new AnalysisLoadCombination { AnalysisModelName = "Frame A", Name = "ULS 1", Type = AnalysisLoadCombination.LoadCombinationEnum.ULS };
            // Four parallel lists, one entry per group: ids, scaling factors, reduction factors
            // and a fourth list.
            combination.SetLoads(new List<Identifier> { new Identifier(11), new Identifier(12) }, new List<double> { 1.35, 1.5 }, new List<double> { 1, 0.7 }, new List<double> { 1, 1 });
            combination.Insert();

            var selected = new AnalysisLoadCombination { AnalysisModelName = "Frame A", ID = new Identifier(combination.ID.ID) };
            selected.Select();

            Assert.Equal("ULS 1", selected.Name);
            Assert.Equal(AnalysisLoadCombination.LoadCombinationEnum.ULS, selected.Type);
            Assert.Equal(new[] { 11, 12 }, selected.GroupIDs.Select(g => g.ID));
            Assert.Equal(new[] { 1.35, 1.5 }, selected.ScalingFactors);
            Assert.Equal(new[] { 1, 0.7 }, selected.ReductionFactors);
        }

        [Fact]
        public void ResultsAreStoredAndReadBackWithTheirLoadCase()
        {
            new AnalysisResult { ObjectType = AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_MEMBER, ObjectId = 7, LoadCase = 3, LoadCaseName = "Dead", Value = 12.5, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL }.Insert();
            new AnalysisResult { ObjectType = AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_MEMBER, ObjectId = 7, LoadCase = 4, LoadCaseName = "Wind", Value = -3, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL }.Insert();
            new AnalysisResult { ObjectType = AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_MEMBER, ObjectId = 8, LoadCase = 3, LoadCaseName = "Dead", Value = 40 }.Insert();

            // The query is member 7 with axial values, with sort set to true; the host then orders
            // the matches by ascending value.
            List<AnalysisResult> results = AnalysisResult.GetResults(AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_MEMBER, 7, null, null, AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL, true);

            // Sorted ascending, -3 comes before 12.5, and the third result is left out because it
            // belongs to object 8.
            Assert.Equal(new[] { -3, 12.5 }, results.Select(r => r.Value));
            // Each load case name is looked up by the load case id stored at insert, so the names
            // follow the sorted order.
            Assert.Equal(new[] { "Wind", "Dead" }, results.Select(r => r.LoadCaseName));
            // Object 7 has two stored results, so Distinct is used to collapse repeated ids.
            Assert.Equal(new[] { 7, 8 }, AnalysisResult.GetResultObjectIds(AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_MEMBER).Distinct());
        }
    }
}
