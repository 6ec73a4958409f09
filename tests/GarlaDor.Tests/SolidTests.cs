/*
 * Builds one shell of part 42 by hand and walks it down to its vertices, the way a caller of the
 * solid API would. FaceEnumerator is filled from parallel per-face lists and drained into Face
 * objects. ShellEnumerator wraps the shell made from those faces and one edge. The shell then
 * hands out its faces again, each face its loops, and each loop its vertices. The test checks the
 * loop sizes, a normal-weighted sum of vertex heights, the origin part ID and the single edge.
 */
using System.Collections.Generic;
using GarlaDor.Internal;
using GarlaDor.Solid;
using Xunit;

namespace GarlaDor.Tests
{
    public class SolidTests
    {
        /// <summary>
        /// Wraps a Geometry3d point in the dotPoint_t form that the face and loop lists hold.
        /// </summary>
        private static dotPoint_t P(double x, double y, double z) => new dotPoint_t(new Geometry3d.Point(x, y, z));

        [Fact]
        public void ShellsFacesLoopsVerticesAndEdgesAreEnumerated()
        {
            // A plate face with a hole, and its bottom face, on one shell of part 42.
            var top = new List<List<dotPoint_t>>
            {
                new List<dotPoint_t> { P(0, 0, 10), P(100, 0, 10), P(100, 50, 10), P(0, 50, 10) },
                new List<dotPoint_t> { P(40, 20, 10), P(60, 20, 10), P(60, 30, 10) },
            };
            var bottom = new List<List<dotPoint_t>> { new List<dotPoint_t> { P(0, 0, 0), P(0, 50, 0), P(100, 50, 0), P(100, 0, 0) } };
            // The four lists run in parallel, with index i of each one describing face i: its
            // loops, its normal, a per-face integer and its origin part.
            var faces = new FaceEnumerator(
                new List<List<List<dotPoint_t>>> { top, bottom },
                new List<dotPoint_t> { P(0, 0, 1), P(0, 0, -1) },
                new List<int> { 0, 0 },
                new List<Identifier> { new Identifier(42), new Identifier(42) });
            var faceList = new List<Face>();
            while (faces.MoveNext())
            {
                faceList.Add(faces.Current);
            }
            var edge = new Edge(Edge.EdgeTypeEnum.EDGE_TYPE_NORMAL, new Geometry3d.Point(0, 0, 0), new Geometry3d.Point(0, 0, 10));
            var shells = new ShellEnumerator(new List<Shell> { new Shell(new List<Edge> { edge }, faceList) });

            var loopSizes = new List<int>();
            double zSum = 0;
            Assert.True(shells.MoveNext());
            var shell = (Shell)shells.Current;
            FaceEnumerator shellFaces = shell.GetFaceEnumerator();
            while (shellFaces.MoveNext())
            {
                Assert.Equal(42, shellFaces.Current.OriginPartId.ID);
                LoopEnumerator loops = shellFaces.Current.GetLoopEnumerator();
                while (loops.MoveNext())
                {
                    int count = 0;
                    VertexEnumerator vertices = loops.Current.GetVertexEnumerator();
                    while (vertices.MoveNext())
                    {
                        // Each vertex height is weighted by its face's normal Z. The top face
                        // gives 7 vertices × 10 × 1 = 70 and the bottom face gives 4 × 0 × -1 = 0,
                        // so the sum is 70.
                        zSum += vertices.Current.Z * shellFaces.Current.Normal.Z;
                        count++;
                    }
                    loopSizes.Add(count);
                }
            }
            // The enumerator was given one shell, so a second MoveNext has nothing left.
            Assert.False(shells.MoveNext());
            // The loop sizes come in face and loop order: the top outer loop (4), the top hole (3)
            // and the bottom loop (4).
            Assert.Equal(new[] { 4, 3, 4 }, loopSizes);
            Assert.Equal(70.0, zSum);

            EdgeEnumerator edges = shell.GetEdgeEnumerator();
            Assert.True(edges.MoveNext());
            // The one edge runs from z 0 to z 10.
            Assert.Equal(10.0, ((Edge)edges.Current).EndPoint.Z);
            Assert.False(edges.MoveNext());
        }
    }
}
