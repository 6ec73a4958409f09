/*
 * Tests model-side logic that runs without any host delegate. It covers type mapping, Beam
 * validation before insert, polycurve and geometry tree round trips, cycle refusal in the tree,
 * user-property JSON parsing, and base point angle rounding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using GarlaDor.Geometry3d;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using Xunit;

namespace GarlaDor.Model.Tests
{
    /// <summary>Model-side rules the jobs rest on.</summary>
    public class ModelLogicTests
    {
        [Fact]
        public void BaseTypeFilterMapsToEveryPartType()
        {
            // The Part base type expands into its part types. The string type adds no part type.
            ModelObject.ModelObjectEnum[] types = TypeMapper.MapTypesToIntList(new[] { typeof(Part), typeof(string) });

            Assert.Contains(ModelObject.ModelObjectEnum.BEAM, types);
            Assert.Contains(ModelObject.ModelObjectEnum.CONTOURPLATE, types);
            Assert.DoesNotContain(ModelObject.ModelObjectEnum.WELD, types);
            // The mapped list ends with UNKNOWN as its last entry.
            Assert.Equal(ModelObject.ModelObjectEnum.UNKNOWN, types[types.Length - 1]);
        }

        [Fact]
        public void BeamWithoutProfileIsRefusedBeforeTheHost()
        {
            Beam beam = new Beam(new Point(0, 0, 0), new Point(6000, 0, 0));

            // No profile was set, so Insert throws an ArgumentException whose message names
            // Profile. No fake delegate is registered in this class.
            ArgumentException error = Assert.Throws<ArgumentException>(() => beam.Insert());
            Assert.Contains("Profile", error.Message);
        }

        [Fact]
        public void PolycurveKeepsLinesAndArcsThroughTheHostLayout()
        {
            Polycurve curve = new Polycurve(new List<ICurve>
            {
                new LineSegment(new Point(0, 0, 0), new Point(1000, 0, 0)),
                new Arc(new Point(1000, 0, 0), new Point(2000, 1000, 0), new Point(1707.1, 292.9, 0))
            });

            List<ICurve> read = new List<ICurve>(PolycurveSerialization.DeserializeGeometries(PolycurveSerialization.SerializeGeometries(curve)));

            Assert.IsType<LineSegment>(read[0]);
            Assert.IsType<Arc>(read[1]);
            // The end point's X is compared to six decimal places after serializing and
            // deserializing the curve.
            Assert.Equal(2000, read[1].EndPoint.X, 6);
        }

        [Fact]
        public void GeometryTreeRefusesAnEdgeBackToAnAncestor()
        {
            Node root = new Node(), child = new Node();
            GeometryTree tree = new GeometryTree(root);
            tree.AddEdge(root, child);

            // An edge from child back to root would close a cycle, so AddEdge throws.
            Assert.Throws<InvalidOperationException>(() => tree.AddEdge(child, root));
        }

        [Fact]
        public void GeometryTreeKeepsItsNodesThroughBinarySerialization()
        {
            GeometryTree tree = new GeometryTree(new PolygonNode(new Contour()));
            tree.AddEdge(tree.Root, new PolygonNode(new Contour()));
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, tree);
            stream.Position = 0;
            GeometryTree read = (GeometryTree)new BinaryFormatter().Deserialize(stream);

            Assert.IsType<PolygonNode>(read.Root);
            // Node IDs follow the order of addition, root 0 and its child 1, and they survive
            // serialization.
            Assert.Equal(0, read.GetNodeId(read.Root));
            Assert.Equal(1, read.GetNodeId(read.GetChildren(read.Root)[0]));
        }

        [Fact]
        public void UserPropertiesJsonKeepsBooleansAndNullsBesideHexValues()
        {
            Dictionary<string, object> read = Serializer.JsonToUDAs(Encoding.UTF8.GetBytes("{\"a\":true,\"b\":null,\"c\":1f}"));

            Assert.Equal(true, read["a"]);
            Assert.Null(read["b"]);
            // "1f" is read as hexadecimal: 1 × 16 + 15 = 31.
            Assert.Equal(31, read["c"]);
        }

        [Fact]
        public void BasePointAngleCarriesRoundedSecondsIntoMinutesAndDegrees()
        {
            // 59.9996 seconds rounds to 60, which carries into 60 minutes and then into the
            // degrees, giving 13, 0, 0.
            BasePoint basePoint = new BasePoint("Site") { Latitude = 12 + 59 / 60.0 + 59.9996 / 3600 };

            Assert.Equal(Tuple.Create(true, 13, 0, 0), basePoint.GetCompoundPlaneAngleLatitude());
        }

        private sealed class Node : IGeometryNode
        {
            public bool IsAutomatic => false;
            public void AcceptVisitor(IGeometryNodeVisitor visitor) { }
            public IGeometryNode Clone() => new Node();
        }
    }
}
