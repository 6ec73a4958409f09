using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor;
using GarlaDor.Analysis;
using GarlaDor.Geometry3d;
using Xunit;
using AnalysisSelector = GarlaDor.Analysis.UI.AnalysisObjectSelector;

namespace Host.Tests
{
    [Collection("Host")]
    public class AnalysisHostTests
    {
        private readonly string name = "Frame " + Guid.NewGuid().ToString("N").Substring(0, 8);

        private AnalysisModel InsertModel()
        {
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
            Assert.Throws<Exception>(() => new AnalysisModel { AnalysisModelName = name }.Insert());

            var selected = new AnalysisModel { AnalysisModelName = name };
            selected.Select();
            Assert.Equal(model.ID.ID, selected.ID.ID);
            Assert.True(selected.AnalysisModelOutputProperties.OutputJointCoordinates);
            selected.SnapDistance = 250;
            selected.Modify();
            var handler = new AnalysisModelHandler();
            handler.SetActiveModel(selected);
            Assert.Equal(250, handler.GetActiveModel().SnapDistance);
            Assert.Contains(Objects(new Analysis().GetAnalysisObjectSelector().GetAnalysisModels()), found => found.AnalysisModelName == name);

            model.Delete();
            Assert.Null(handler.GetActiveModel());
            Assert.Throws<Exception>(() => new AnalysisModel { AnalysisModelName = name }.Select());
        }

        [Fact]
        public void PartWithABarOnTwoNodesIsInsertedSelectedModifiedEnumeratedAndDeleted()
        {
            InsertModel();
            AnalysisNode start = InsertNode(0), end = InsertNode(6000);
            new AnalysisCrossSection { AnalysisModelName = name, Name = "HEA200", A = 5380 }.Insert();
            var part = new AnalysisPart { AnalysisModelName = name };
            var bar = new AnalysisBar { AnalysisModelName = name };
            bar.Material.Name = "S355";
            bar.ProfileStart.Name = "HEA200";
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(start.ID.ID) });
            bar.Add(new AnalysisPosition { AnalysisModelName = name, ID = new Identifier(end.ID.ID) });
            part.Add(bar);
            part.Insert();

            end.Position = new Vector(6000, 0, 500);
            end.Modify();
            var selected = new AnalysisPart { AnalysisModelName = name, ID = new Identifier(part.ID.ID) };
            selected.Select();
            AnalysisBar found = Assert.Single(selected.AnalysisBars);
            Assert.Equal(5380, found.ProfileStart.A);
            Assert.Equal("S355", found.Material.Name);
            Assert.Equal(new[] { 0.0, 500.0 }, found.Positions.Select(position => position.Node.Position.Z));
            Assert.Single(found.Members);
            var model = new AnalysisModel { AnalysisModelName = name };
            model.Select();
            Assert.Equal((2, 1), (model.AnalysisNodes.GetSize(), model.AnalysisParts.GetSize()));

            Assert.True(selected.DeleteAnalysisPart());
            Assert.Throws<Exception>(() => new AnalysisBar { AnalysisModelName = name, ID = found.ID }.Select());
        }

        [Fact]
        public void LoadCombinationAndResultsAreKeptAndResultPositionsRead()
        {
            InsertModel();
            var combination = new AnalysisLoadCombination { AnalysisModelName = name, Name = "ULS 1" };
            combination.Insert();
            combination.Name = "ULS 2";
            combination.Modify();
            var selected = new AnalysisLoadCombination { AnalysisModelName = name, ID = new Identifier(combination.ID.ID) };
            selected.Select();
            Assert.Equal("ULS 2", selected.Name);

            foreach (var (position, x, value) in new[] { (AnalysisResult.ResultPositionEnum.POSITION_BEAM_END_POINT, 6000.0, 2.0), (AnalysisResult.ResultPositionEnum.POSITION_BEAM_START_POINT, 0.0, 1.0) })
            {
                Assert.True(new AnalysisResult { ObjectId = 77, LoadCase = 1, LoadCaseName = "ULS 2", Position = position, PositionCoordX = x, Value = value, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL }.Insert());
            }
            var query = new AnalysisResult { ObjectId = 77, LoadCase = 1, LoadCaseName = "ULS 2", Position = AnalysisResult.ResultPositionEnum.POSITION_BEAM_END_POINT, ValueType = AnalysisResult.ValueTypeEnum.VALUETYPE_AXIAL };
            Assert.True(query.QueryAnalysisResult());
            Assert.Equal(2.0, query.Value);
            var positions = new AnalysisResultPositions { ObjectId = 77 };
            Assert.True(positions.GetResultPositions());
            Assert.Equal(new object[] { 0.0, 6000.0 }, positions.aPositionsX.Cast<object>());

            Assert.True(AnalysisResult.Delete(AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_PART, 77));
            Assert.False(query.QueryAnalysisResult());
            selected.Delete();
            var model = new AnalysisModel { AnalysisModelName = name };
            model.Select();
            Assert.Equal(0, model.AnalysisLoadCombinations.GetSize());
        }

        [Fact]
        public void SelectedObjectsAreKeptAndEnumerated()
        {
            InsertModel();
            AnalysisNode first = InsertNode(0), second = InsertNode(1000);
            var selector = new AnalysisSelector();

            Assert.Equal(1, selector.SetSelectedObjects(new List<AnalysisObject> { first }, false));
            Assert.Equal(1, selector.SetSelectedObjects(new List<AnalysisObject> { second }, true));

            Assert.Equal(new[] { first.ID.ID, second.ID.ID }, Objects(selector.GetSelectedObjects(name)).Select(found => found.ID.ID));
        }
    }
}
