/*
 * Carries a pour break's geometry, a faceted mesh of vertices and faces with outer and inner
 * loops, to and from the host model through DelegateProxy export calls. ToStruct fills a
 * dotPolymeshObject_t with counts and pushes the mesh out as one flat integer list and one point
 * list through ListExporter. FromStruct reads both lists back and rebuilds the mesh. Insert,
 * Select and Modify each build the struct, make one export call, and treat a positive return as
 * success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Pour Break class
    /// </summary>
    /// <exclude></exclude>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("555D450F-8020-49F4-B1B0-FE649C601179")]
    public class PourBreak : GarlaDor.Model.ModelObject
    {
        /// <summary>
        /// Polymesh of a pour break.
        /// </summary>
        public FacetedBrep Polymesh { get; set; }

        /// <summary>
        /// Fails without calling the host when there is no mesh or the mesh has no faces.
        /// </summary>
        public override bool Insert()
        {
            if (Polymesh != null && Polymesh.Faces.Count > 0)
                return CreateInstance();
            return false;
        }

        /// <summary>
        /// Needs an identifier that is already valid, since the host looks the object up by it.
        /// </summary>
        public override bool Select()
        {
            if (Identifier.IsValid())
                return SelectInstance();
            return false;
        }

        public override bool Modify()
        {
            return ModifyInstance();
        }

        public override bool Delete()
        {
            return DeleteInstance();
        }

        /// <summary>
        /// On success, only the identifier the host assigned is copied back into this object; the
        /// mesh is not re-read.
        /// </summary>
        private bool CreateInstance()
        {
            bool createSucceeded = false;

            dotPolymeshObject_t output = new dotPolymeshObject_t();
            this.ToStruct(ref output);

            int insertResult = DelegateProxy.Delegate.ExportCreatePourBreak(ref output);
            if (insertResult > 0)
            {
                output.ModelObject.Object.Identifier.FromStruct(Identifier);
                createSucceeded = true;
            }
            return createSucceeded;
        }

        /// <summary>
        /// On success, the whole object is overwritten from the returned struct, including a
        /// rebuilt Polymesh.
        /// </summary>
        private bool SelectInstance()
        {
            bool selectSucceeded = false;
            dotPolymeshObject_t output = new dotPolymeshObject_t();
            this.ToStruct(ref output);

            int selectResult = DelegateProxy.Delegate.ExportSelectPourBreak(ref output);
            if (selectResult > 0)
            {
                this.FromStruct(ref output);
                selectSucceeded = true;
            }

            return selectSucceeded;
        }

        /// <summary>
        /// Nothing is read back from the host here; only the positive-result check decides the
        /// outcome.
        /// </summary>
        private bool ModifyInstance()
        {
            dotPolymeshObject_t output = new dotPolymeshObject_t();
            this.ToStruct(ref output);

            return (DelegateProxy.Delegate.ExportModifyPourBreak(ref output) > 0);
        }

        /// <summary>
        /// The mesh is not stored in the struct itself: only the counts go there, and the geometry
        /// goes out through ListExporter, so each export call must follow this method directly.
        /// </summary>
        internal void ToStruct(ref dotPolymeshObject_t output)
        {
            base.ToStruct(ref output.ModelObject);

            output.Polymesh.ClientId = dotClientId_t.GetClientId();
            output.ModelObject.Type.PrimaryType = GarlaDor.Model.ModelObject.ModelObjectEnum.POUR_BREAK;

            // With no mesh, the struct carries only identity and type, and no lists are exported.
            if (this.Polymesh == null) return;

            output.Polymesh.nPolymeshes = 1;
            output.Polymesh.nPolymeshFaces = this.Polymesh.OuterWires.Length;

            List<int> numOfFaces = new List<int>{this.Polymesh.Faces.Count()};
            List<int> numOfVertices = new List<int>{this.Polymesh.Vertices.Count()};

            List<int> numOfTotalLoops = new List<int>();
            List<int> loopSizes = new List<int>();
            List<int> loopIndices = new List<int>();
            
            PointList Points = new PointList();
            foreach (var vertex in Polymesh.Vertices) Points.Add(new Point(vertex.X, vertex.Y, vertex.Z));

            // Integer list layout is [face count][vertex count][loops per face...][loop
            // sizes...][loop vertex indices...]. For example, face 0 has a 4-vertex outer loop and
            // a 3-vertex hole, and face 1 has a 3-vertex outer loop. That gives [2, V, 2, 1, 4, 3,
            // 3, then 10 indices] and 3 loops.
            int saveLoops = 0;
            for (int i = 0; i < Polymesh.OuterWires.Length; i++)
            {
                int innerWiresCount = Polymesh.GetInnerFaceCount(i);
                
                // The outer loop counts as one loop, which is why 1 is added to the inner count.
                numOfTotalLoops.Add(innerWiresCount + 1);
                int[] outerWire   = Polymesh.GetOuterFace(i);
                loopSizes.Add(outerWire.Length);
                for (int k = 0; k < outerWire.Length; k++) loopIndices.Add(outerWire[k]);
                ++saveLoops;

                if (Polymesh.InnerWires.ContainsKey(i))
                {
                    int[][] innerWires = Polymesh.InnerWires[i];
                    for (int j = 0; j < innerWiresCount; j++)
                    {
                        int[] innerWire = innerWires[j];
                        loopSizes.Add(innerWire.Length);
                        for (int k = 0; k < innerWire.Length; k++) loopIndices.Add(innerWire[k]);
                        ++saveLoops;
                    }
                }
            }
            output.Polymesh.nPolymeshLoops = saveLoops;

            List<int> saveIntData = new List<int>();
            saveIntData.AddRange(numOfFaces); 
            saveIntData.AddRange(numOfVertices); 
            saveIntData.AddRange(numOfTotalLoops); 
            saveIntData.AddRange(loopSizes);
            saveIntData.AddRange(loopIndices);
            IntList Ints = new IntList(saveIntData);

            ListExporter.ExportIntList(Ints);
            ListExporter.ExportPointList(Points);
        }

        /// <summary>
        /// Expects the lists that the host filled during the preceding export call; they are
        /// imported before the count check, so they are consumed even when the method bails out.
        /// </summary>
        internal void FromStruct(ref dotPolymeshObject_t input)
        {
            base.FromStruct(ref input.ModelObject);

            IntList Ints = new IntList();
            PointList Points = new PointList();

            ListExporter.ImportIntList(Ints);
            ListExporter.ImportPointList(Points);

            int nPolymeshes = input.Polymesh.nPolymeshes;
            // Only a single mesh is rebuilt; otherwise Polymesh keeps its previous value, although
            // the base fields are already updated.
            if (nPolymeshes != 1)
                return;

            int nFaces = input.Polymesh.nPolymeshFaces;
            int nTotalWires = input.Polymesh.nPolymeshLoops;
            // Slices mirror the layout written by ToStruct. In the example, loops per face start
            // at index 2 (length 2), loop sizes at index 4 (length 3), and indices at index 7 to
            // the end.
            IntList FacesPerPolymesh = new IntList(Ints.GetRange(0, nPolymeshes));
            IntList VerticesPerPolymesh = new IntList(Ints.GetRange(nPolymeshes, nPolymeshes));
            IntList WiresPerFace = new IntList(Ints.GetRange(2 * nPolymeshes, nFaces));
            IntList VerticesPerWire = new IntList(Ints.GetRange(2 * nPolymeshes + nFaces, nTotalWires));
            IntList VertexIndices = new IntList(Ints.GetRange(2 * nPolymeshes + nTotalWires + nFaces, Ints.Count - (2 * nPolymeshes + nTotalWires + nFaces)));

            // index walks VertexIndices and wireCount walks VerticesPerWire. Both advance loop by
            // loop in the same order ToStruct wrote them: each face's outer loop, then its holes.
            int wireCount = 0;
            int index = 0;
            Vector[] vertices = new Vector[Points.Count];
            for (int i = 0; i < Points.Count; i++) vertices[i] = new Vector(Points[i].X, Points[i].Y, Points[i].Z);

            int[][] outerWires = new int[nFaces][];
            Dictionary<int, int[][]> innerWires = new Dictionary<int, int[][]>();
            for (int i = 0; i < nFaces; i++)
            {
                int[] outerWire = new int[VerticesPerWire[wireCount]];
                for (int j = index; j < index + VerticesPerWire[wireCount]; j++)
                    outerWire[j - index] = VertexIndices[j];
                index += VerticesPerWire[wireCount];
                wireCount++;
                outerWires[i] = outerWire;

                // Faces with only an outer loop get no dictionary entry, matching the ContainsKey
                // check in ToStruct.
                int nInnerWires = WiresPerFace[i] - 1;
                if (nInnerWires > 0)
                {
                    int[][] _innerWires = new int[nInnerWires][];
                    for (int j = 0; j < nInnerWires; j++)
                    {
                        int[] innerWire = new int[VerticesPerWire[wireCount]];
                        for (int k = index; k < index + VerticesPerWire[wireCount]; k++)
                            innerWire[k - index] = VertexIndices[k];
                        index += VerticesPerWire[wireCount];
                        wireCount++;

                        _innerWires[j] = innerWire;
                    }
                    innerWires.Add(i, _innerWires);
                }
            }

            Polymesh = new FacetedBrep(vertices, outerWires, innerWires);
        }
    }
}
