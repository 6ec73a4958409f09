using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Geometry3d;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Used export/import a list of polymesh objects to/from the model routines.
    /// </summary>
    public class PolymeshInterop
    {
        /// <summary>
        /// Packs one brep into counts on the struct plus one flat int list and one point list
        /// handed to ListExporter; Convert must read them back in exactly this order.
        /// </summary>
        public static void ConvertToStruct(FacetedBrep input, ref dotPolymesh_t output)
        {
            if (input == null )
            {
                return;
            }

            // Exactly one mesh is written per call, so the leading per-mesh count sections each
            // hold a single value.
            output.nPolymeshes = 1; //total number of polymeshes
            // The face count comes from OuterWires, while the per-mesh count below comes from
            // Faces; Convert uses the struct value for section offsets and the list value for
            // looping, so the two must agree.
            output.nPolymeshFaces = input.OuterWires.Length;//total number of polymesh faces
            List<int> nFaces = new List<int>() { input.Faces.Count() }; //number of faces for each polymesh
            List<int> nVertices = new List<int>() { input.Vertices.Count() }; //number of vertices for each polymesh
            
            List<int> nPolymeshFaceLoops = new List<int>(); //number of loops per polymesh face
            List<int> nPolymeshLoopVertices = new List<int>(); //number of vertices per polymesh face loop
            List<int> polymeshLoopVertexIndices = new List<int>(); //vertex (or rather point) indices for each polymesh  loop
            PointList vertices = new PointList(); //point list of all polymesh points
            foreach (Vector vertex in input.Vertices)
            {//fill vertices (creates a new point for each vertex as it would be copied to non managed assembly anyway)
                vertices.Add(new Point(vertex.X,vertex.Y,vertex.Z));
            }
            int nPolymeshLoops = 0; //total number of polymesh loops
            for(int i = 0; i < input.OuterWires.Length; i ++) 
            {
                int nInnerFaces = input.GetInnerFaceCount(i);
                // Each face records one outer loop plus its holes, e.g. a face with two holes
                // writes 3.
                nPolymeshFaceLoops.Add(nInnerFaces+1); //number of loops are always 1 outer + all inner faces
                int[] outerFace = input.GetOuterFace(i);
                // Loop vertex counts are written outer loop first, then each inner loop, matching
                // the order the indices follow.
                nPolymeshLoopVertices.Add(outerFace.Length); //add outer face vertex count
                //go through all outer face vertex indices
                for(int j = 0; j < (outerFace.Length); j++) 
                {
                    polymeshLoopVertexIndices.Add(outerFace[j]);
                }
                // Counts every loop across all faces; Convert uses this total to find where the
                // vertex index section starts.
                nPolymeshLoops++;//increment polymesh face loop count
                //go through all inner faces of current outer face
                if(input.InnerWires.ContainsKey(i))
                {
                    int[][] innerFaces = input.InnerWires[i];
                    // The inner count comes from GetInnerFaceCount, and only that many arrays are
                    // read from InnerWires for this face.
                    for(int j = 0; j < (nInnerFaces); j ++)
                    {
                        int[] innerFace = innerFaces[j];
                        nPolymeshLoopVertices.Add(innerFace.Length); //add inner face vertex count
                        //go through all inner face vertex indices
                        for(int k = 0; k < (innerFace.Length); k ++)
                        {
                            polymeshLoopVertexIndices.Add(innerFace[k]);
                        }
                        nPolymeshLoops++;//increment polymesh face loop count
                    }
                }
            }
            // Total loops, e.g. two faces, one with a single hole, give 3.
            output.nPolymeshLoops = nPolymeshLoops;

            // Flat layout: face counts, vertex counts, loop counts per face, vertex counts per
            // loop, then all loop vertex indices. For one mesh with 2 faces and 3 loops the index
            // section begins at 2 + 2 + 3 = 7.
            List<int> IBuffer = new List<int>();
            IBuffer.AddRange(nFaces);
            IBuffer.AddRange(nVertices);
            IBuffer.AddRange(nPolymeshFaceLoops);
            IBuffer.AddRange(nPolymeshLoopVertices);
            IBuffer.AddRange(polymeshLoopVertexIndices);

            var iList = new IntList(IBuffer);
            //pass the lists
            ListExporter.ExportIntList(iList);
            ListExporter.ExportPointList(vertices);
        }

        /// <summary>
        /// Reads the lists exported by the engine and rebuilds every mesh they describe, walking
        /// several cursors through the single int list.
        /// </summary>
        public static List<FacetedBrep> Convert(ref dotPolymesh_t input)
        {
            //release memory pushed to export while taking the data
            IntList iList = new IntList();
            PointList pList = new PointList();
            // Importing also releases the exported buffers, so both lists must be fetched once,
            // before any struct counts are used.
            ListExporter.ImportIntList(iList);
            ListExporter.ImportPointList(pList);

            //have to create index lists as the below routine works in single list and 
            //must use specific index to get needed values
            int nPolymeshes = input.nPolymeshes; //total number of polymeshes
            int nPolymeshFaces = input.nPolymeshFaces; //total number of polymesh faces
            int nPolymeshLoops = input.nPolymeshLoops; //total number of polymesh loops
 
            IntList nFaces = iList.GetRange(0,nPolymeshes); //number of faces for each polymesh
            IntList nVertices = iList.GetRange(nPolymeshes,nPolymeshes); //number of vertices for each polymesh
 
            // Loop counts per face start after the two per-mesh sections, e.g. index 2 for one
            // mesh.
            int nPolymeshFaceLoopVerticesIDX = 2*nPolymeshes; //first polymesh face loop count index
            
            // Vertex counts per loop start after one loop count per face across all meshes.
            int polymeshLoopVertexIndicesIDX = nPolymeshFaceLoopVerticesIDX+nPolymeshFaces; //first polymesh loop vertex count index
            // Vertex indices start after one count per loop, e.g. 2 + 2 + 3 = 7 for one mesh with
            // 2 faces and 3 loops.
            int nextLoopVertexIndicesIDX = polymeshLoopVertexIndicesIDX + nPolymeshLoops; //next polymesh loop vertex index index
 
            // Points of all meshes sit one after another in the point list; this offset moves past
            // each mesh's vertices.
            int verticesIDX = 0; //start index for the vertex offset buffer             

            var result = new List<FacetedBrep>();
            //go through all polymesh objects
            for(int i = 0; i < nPolymeshes; i ++)
            {
                //get the polymesh face count of current polymesh
                int faceCount = nFaces[i];
                int vertexCount = nVertices[i];
                //fill the list of needed 3d vertices from point buffer using the index buffer
                //(only fill the needed amount of vertices and same amount of points as vertices)
                Vector[] vertices = new Vector[vertexCount];
                for(int j = 0; j<vertexCount;j++)
                {
                    int index = verticesIDX+j;
                    vertices[j] = new Vector(pList[index].X,pList[index].Y,pList[index].Z);
                }
                // Keeps the next mesh's vertices from reusing this mesh's points.
                verticesIDX = verticesIDX + vertexCount;
                //get the face loop counts
                IntList polymeshFaceCounts = iList.GetRange(nPolymeshFaceLoopVerticesIDX, faceCount);                               
                //increment the index
                nPolymeshFaceLoopVerticesIDX = nPolymeshFaceLoopVerticesIDX + faceCount;
                //create a face structure array that defines all faces and inners faces of the brep with vertex indices to vertices
                int[][] faces = new int[faceCount][];
                Dictionary<int,int[][]> inner_faces = new Dictionary<int, int[][]>();
                for(int faceId = 0; faceId < faceCount; faceId ++)
                {
                    int loopCount = polymeshFaceCounts[faceId];
                    // Takes this face's loop vertex counts: element 0 is the outer loop, the rest
                    // are holes.
                    IntList indexBuffer = iList.GetRange(polymeshLoopVertexIndicesIDX, loopCount);
                    polymeshLoopVertexIndicesIDX += loopCount;
                    // Outer loop indices are read first, so inner loops follow at the advanced
                    // cursor, matching the write order.
                    IntList verticesList = iList.GetRange(nextLoopVertexIndicesIDX, indexBuffer[0]);
                    int[] vertexIndices = new int[indexBuffer[0]];
                    //go through all face vertex indices
                    for(int k = 0; k < indexBuffer[0]; k++)
                    {
                        vertexIndices[k] = verticesList[k];
                    }
                    nextLoopVertexIndicesIDX = nextLoopVertexIndicesIDX + indexBuffer[0];
                    faces[faceId] = vertexIndices;
                    // One loop is the outer boundary, so every further loop is a hole; faces
                    // without holes get no dictionary entry.
                    int nInnerFaces = loopCount - 1;                    
                    if(nInnerFaces > 0) //polymesh has inner faces
                    {
                        int[][] innerFaces = new int[nInnerFaces][];
                        for(int innerFaceId = 0; innerFaceId < nInnerFaces; innerFaceId ++)
                        {
                            int index = innerFaceId+1;
                            int[] verticesIndices = new int[indexBuffer[index]];
                            verticesList = iList.GetRange(nextLoopVertexIndicesIDX,indexBuffer[index]);
                            //go through all face's inner face vertex indices
                            for(int k = 0; k < indexBuffer[index]; k++)
                            {
                                verticesIndices[k] = verticesList[k];
                            }
                            nextLoopVertexIndicesIDX = nextLoopVertexIndicesIDX + indexBuffer[index];
                            //create a array of these arrays fill with vertex indexes from the vertices array
                            innerFaces[innerFaceId] = verticesIndices;
                        }
                        // Keyed by face position so each hole list stays attached to its outer
                        // face in the brep.
                        inner_faces.Add(faceId, innerFaces);
                    }
                }
                result.Add(new FacetedBrep(vertices,faces,inner_faces));
            }
            return result;
        }
    }
}
