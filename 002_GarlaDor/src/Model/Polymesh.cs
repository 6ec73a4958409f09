/*
 * Converts FacetedBrep meshes to and from a flat layout: a dotPolymesh_t header holding counts,
 * plus an int list, a point list and an edge list passed through ListExporter. ConvertToStruct
 * fills the header and exports the three lists. Convert imports them in the same order and walks
 * the int list with three cursors. Fingerprint, Validate and GetSolidBrep each run ConvertToStruct
 * just before their DelegateProxy call, because that call reads the lists exported moments
 * earlier. The instance ToStruct and FromStruct wrap this for the Brep property and keep only the
 * first brep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("6D846A2D-31DA-4833-9CC2-A7AFAFF2AAC1")]
	public sealed class Polymesh
	{
		public GarlaDor.Geometry3d.FacetedBrep Brep { get; set; }

		/// <summary>
		/// ClientId is set before the null check, so a null brep still leaves an identified header
		/// with zero counts and no exported lists.
		/// </summary>
		public static void ConvertToStruct(GarlaDor.Geometry3d.FacetedBrep brep, ref dotPolymesh_t output)
		{
			output.ClientId = dotClientId_t.GetClientId();

			if (brep == null)
				return;
			output.nPolymeshes = 1;
			output.nPolymeshFaces = brep.OuterWires.Length;

			// The int list for the single mesh is: face count, vertex count, loop count per face,
			// vertex count per loop, then every loop's indices. Take two faces where face 0 has a
			// 4-vertex outer loop and a 3-vertex hole, and face 1 has a 3-vertex outer loop. That
			// gives [F, V, 2, 1, 4, 3, 3, then 10 indices] and nPolymeshLoops = 3.
			List<int> aVertexCounts = new List<int> { brep.Faces.Count() };
			List<int> aVertexIndexCounts = new List<int> { brep.Vertices.Count() };
			List<int> aLoopVertexCounts = new List<int>();
			List<int> aLoopVertexIndexCounts = new List<int>();
			List<int> aVertexIndexes = new List<int>();

			PointList aPointsActive = new PointList();
			foreach (Vector vertex in brep.Vertices)
				aPointsActive.Add(new Point(vertex.X, vertex.Y, vertex.Z));

			int nPolymeshLoopCount = 0;
			for (int i = 0; i < brep.OuterWires.Length; i++)
			{
				int nCurrentInnerLoops = brep.GetInnerFaceCount(i);
				// The loop count per face is one outer loop plus the inner loops reported by
				// GetInnerFaceCount.
				aLoopVertexCounts.Add(nCurrentInnerLoops + 1);
				int[] aFaceIndexes = brep.GetOuterFace(i);
				aLoopVertexIndexCounts.Add(aFaceIndexes.Length);
				foreach (int index in aFaceIndexes)
					aVertexIndexes.Add(index);
				nPolymeshLoopCount++;

				// Inner loop indices follow their face's outer loop directly, so a face's loops
				// stay contiguous in the index section.
				if (brep.InnerWires.ContainsKey(i))
				{
					int[][] aLoopIndexes = brep.InnerWires[i];
					for (int j = 0; j < nCurrentInnerLoops; j++)
					{
						int[] aCurrentFaceIndexes = aLoopIndexes[j];
						aLoopVertexIndexCounts.Add(aCurrentFaceIndexes.Length);
						foreach (int index in aCurrentFaceIndexes)
							aVertexIndexes.Add(index);
						nPolymeshLoopCount++;
					}
				}
			}
			output.nPolymeshLoops = nPolymeshLoopCount;
			List<int> aInputIntList = new List<int>();
			aInputIntList.AddRange(aVertexCounts);
			aInputIntList.AddRange(aVertexIndexCounts);
			aInputIntList.AddRange(aLoopVertexCounts);
			aInputIntList.AddRange(aLoopVertexIndexCounts);
			aInputIntList.AddRange(aVertexIndexes);

			// The export order of ints, points, then edges must match the import order in Convert.
			ListExporter.ExportIntList(new IntList(aInputIntList));
			ListExporter.ExportPointList(aPointsActive);

			ListExporter.ExportEdgeList(brep.GetEdges);
		}

		public static string Fingerprint(FacetedBrep brep)
		{
			dotPolymesh_t inputPolymesh = new dotPolymesh_t();
			Polymesh.ConvertToStruct(brep, ref inputPolymesh);
			// The native export writes the fingerprint into fprint. If it writes nothing, the
			// empty string is returned.
			string fprint = string.Empty;
			DelegateProxy.Delegate.ExportFingerprint(ref inputPolymesh, ref fprint);
			return fprint;
		}

		public static bool CompareFingerprints(string fingerprint1, string fingerprint2)
		{
			return DelegateProxy.Delegate.ExportCompareFingerprints(fingerprint1, fingerprint2);
		}

		public static List<GarlaDor.Geometry3d.FacetedBrep> Convert(ref dotPolymesh_t input)
		{
			// A ClientId with zero process and thread id is taken to mean no meshes. An empty list
			// is returned and nothing is imported.
			if (input.ClientId.ProcessId == 0 && input.ClientId.ThreadId == 0)
				return new List<GarlaDor.Geometry3d.FacetedBrep>();

			IntList aIntList = new IntList();
			PointList aActivePointList = new PointList();
			List<IndirectPolymeshEdge> aEdges = new List<IndirectPolymeshEdge>();
			ListExporter.ImportIntList(aIntList);
			ListExporter.ImportPointList(aActivePointList);
			ListExporter.ImportEdgeList(aEdges);
			int nVertexCounts = input.nPolymeshes;
			int nVertexIndexCounts = input.nPolymeshFaces;
			int nLoopIndexCounts = input.nPolymeshLoops;
			// The first nPolymeshes ints hold one count per mesh that sizes its outer-face array.
			// The next nPolymeshes ints hold one count per mesh of corner points to take from the
			// point list.
			IntList aNumberOfFaceVertices = aIntList.GetRange(0, nVertexCounts);
			IntList aNumberOfBrepVertices = aIntList.GetRange(nVertexCounts, nVertexCounts);

			// Three cursors start at the loop-count, loop-size and index sections. For the example
			// in ConvertToStruct (1 mesh, 2 faces, 3 loops) they start at 2, 4 and 7, matching
			// that layout.
			int nCurrentFaceVertexIndex = 2 * nVertexCounts;
			int nCurrentBrepVertexIndex = nCurrentFaceVertexIndex + nVertexIndexCounts;
			int nCurrentLoopVertexIndex = nCurrentBrepVertexIndex + nLoopIndexCounts;
			// Points are consumed in order across meshes, so each mesh's corners follow the
			// previous mesh's corners.
			int nCurrentActivePointObjectIndex = 0;

			List<FacetedBrep> aBreps = new List<FacetedBrep>();
			for (int i = 0; i < nVertexCounts; i++)
			{
				int nCurrentBrepVertexCount = aNumberOfFaceVertices[i];
				int nCurrentFacevertices = aNumberOfBrepVertices[i];

				Vector[] aCornerVertices = new Vector[nCurrentFacevertices];
				for (int j = 0; j < nCurrentFacevertices; j++)
				{
					int nCurrentPointIndex = nCurrentActivePointObjectIndex + j;
					aCornerVertices[j] = new Vector(aActivePointList[nCurrentPointIndex].X, aActivePointList[nCurrentPointIndex].Y, aActivePointList[nCurrentPointIndex].Z);
				}
				nCurrentActivePointObjectIndex += nCurrentFacevertices;


				IntList aNumVertices = aIntList.GetRange(nCurrentFaceVertexIndex,
													  nCurrentBrepVertexCount);
				nCurrentFaceVertexIndex += nCurrentBrepVertexCount;
				int[][] aOuterFaces = new int[nCurrentBrepVertexCount][];
				Dictionary<int, int[][]> aInnerFaces = new Dictionary<int, int[][]>();
				for (int j = 0; j < nCurrentBrepVertexCount; j++) // going through the loops
				{
					// The first loop of each face is its outer loop. Any further loops become
					// inner loops stored under the face index, and only faces that have holes get
					// a dictionary entry.
					int nCurrentFaceLoops = aNumVertices[j];

					IntList aVertexCount = aIntList.GetRange(nCurrentBrepVertexIndex,
															 nCurrentFaceLoops);
					nCurrentBrepVertexIndex += nCurrentFaceLoops;

					IntList aCurrentFace = aIntList.GetRange(nCurrentLoopVertexIndex, aVertexCount[0]);
					int[] aOuterFace = new int[aVertexCount[0]];
					for (int k = 0; k < aVertexCount[0]; k++) // taking outer loop
					{
						aOuterFace[k] = aCurrentFace[k];
					}
					nCurrentLoopVertexIndex += aVertexCount[0];
					aOuterFaces[j] = aOuterFace;
					int numInnerLoops = nCurrentFaceLoops - 1;
					if (numInnerLoops > 0)
					{
						int[][] aInnerLoop = new int[numInnerLoops][];
						for (int k = 0; k < numInnerLoops; ++k)
						{
							int index = k + 1;
							int[] aInnerFace = new int[aVertexCount[index]];
							aCurrentFace = aIntList.GetRange(nCurrentLoopVertexIndex, aVertexCount[index]);
							for (int l = 0; l < aVertexCount[index]; l++) // taking inner loops
							{
								aInnerFace[l] = aCurrentFace[l];
							}
							nCurrentLoopVertexIndex += aVertexCount[index];
							aInnerLoop[k] = aInnerFace;
						}
						aInnerFaces.Add(j, aInnerLoop);
					}
				}
				// Every brep built here receives the same imported edge list instance.
				aBreps.Add(new GarlaDor.Geometry3d.FacetedBrep(aCornerVertices, aOuterFaces, aInnerFaces, aEdges));
			}
			return aBreps;
		}

		public void ToStruct(ref dotPolymesh_t output)
		{
			// With no Brep, output is left untouched; even ClientId is not set, unlike
			// ConvertToStruct with a null brep.
			if (Brep == null)
				return;

			Polymesh.ConvertToStruct(Brep, ref output);
		}

		public void FromStruct(ref dotPolymesh_t input)
		{
			// Only the first converted brep is kept. Brep becomes null when the header signals no
			// meshes.
			Brep = Convert(ref input).FirstOrDefault();
		}

		[Flags]
		public enum PolymeshCheckerFlags
		{
			None = 0,
			LoopVertexUnique = 1 << 11,
			VerticesOnSameEdge = 1 << 0,
			OuterloopPlanarity = 1 << 1,
			OuterloopSelfIntersection = 1 << 2,
			InnerloopPlanarity = 1 << 3,
			InnerloopSelfIntersection = 1 << 4,
			InnerloopInsideOuterloop = 1 << 8,
			LoopNormalValidity = 1 << 5,
			FaceEdgeOrientation = 1 << 6,
			Multishellness = 1 << 7,
			MultishellnessGeometrical = 1 << 14,
			VerticesOnSamePosition = 1 << 9,
			UnusedVertices = 1 << 10,
			NonManifoldEdges = 1 << 12,
			NullFaces = 1 << 13,
			/// <summary>
			/// All is bits 0 to 8 (value 511). The six checks on bits 9 to 14 run only if OR'ed in
			/// explicitly.
			/// </summary>
			All = VerticesOnSameEdge |
				  OuterloopPlanarity |
				  OuterloopSelfIntersection |
				  InnerloopPlanarity |
				  InnerloopSelfIntersection |
				  InnerloopInsideOuterloop |
				  LoopNormalValidity |
				  FaceEdgeOrientation |
				  Multishellness
		}

		/// <summary>
		/// Validate casts native codes straight to this enum, so the numbers must match the native
		/// side. They are not in order: 21 follows 14.
		/// </summary>
		public enum PolymeshHealthCheckEnum
		{
			PolymeshLevelError = -2,
			PolymeshUndefined = -1,
			PolymeshOk = 0,
			NumOfVerticesOuterloop = 1,
			NumOfVerticesInnerloop = 2,
			VertexArrayOuterloop = 3,
			VertexArrayInnerloop = 4,
			InnerloopNotInsideOuterloop = 5,
			VertexArrayForListOfEdges = 6,
			NonPlanarOuterloop = 7,
			NonPlanarInnerloop = 8,
			SelfIntersectingOuterloop = 9,
			SelfIntersectingInnerloop = 10,
			LoopNormalsInvalid = 11,
			FaceEdgesInvalidOrientation = 12,
			FaceEdgesPartlyInvalidOrientation = 13,
			MultishellPolymesh = 14,
			MultishellPolymeshByGeometry = 21,
			NumberOfFaces = 15,
			VertexArrayUniqueness = 16,
			VertexDuplicatesOnPolygon = 17,
			VertexCollinearOnPolygon = 18,
			NonManifoldEdges = 19,
			UnusedVertices = 20
		}

		public static bool Validate(FacetedBrep brep, PolymeshCheckerFlags checkCriteria, ref List<KeyValuePair<int, PolymeshHealthCheckEnum>> invalidInfo)
		{
			// The list is cleared first, so a passing validation leaves it empty. A failing one
			// replaces it with a new list.
			invalidInfo.Clear();

			dotPolymesh_t inputPolymesh = new dotPolymesh_t();
			Polymesh.ConvertToStruct(brep, ref inputPolymesh);

			dotPolymeshValidateInvalidInfo_t invalidInfoT = new dotPolymeshValidateInvalidInfo_t() { ClientId = dotClientId_t.GetClientId() };

			// The flags travel as a plain int bitmask.
			if (DelegateProxy.Delegate.ExportValidatePolymesh((int)checkCriteria, ref inputPolymesh, ref invalidInfoT))
					return true;

			invalidInfo = ConvertInvalidInfoFromStruct(ref invalidInfoT);
			return false;
		}

		public static bool GetSolidBrep(FacetedBrep inBrep, out FacetedBrep outBrep)
		{
			dotPolymesh_t inputPolymesh = new dotPolymesh_t();
			ConvertToStruct(inBrep, ref inputPolymesh);
			dotPolymesh_t outputPolymesh = new dotPolymesh_t() { ClientId = dotClientId_t.GetClientId() };
			// Output is converted whether or not the call succeeded. outBrep is null when no mesh
			// comes back.
			var success = DelegateProxy.Delegate.ExportGetSolidBrep(ref inputPolymesh, ref outputPolymesh);
			var breps = Convert(ref outputPolymesh);
			outBrep = breps.FirstOrDefault();
			return success;
		}

		public static List<KeyValuePair<int, PolymeshHealthCheckEnum>> ConvertInvalidInfoFromStruct(ref dotPolymeshValidateInvalidInfo_t input)
		{
			var aIntList = new IntList();
			ListExporter.ImportIntList(aIntList);
			int nInvalidFaces = input.nInvalidFaces;
			// The imported ints hold nInvalidFaces face indices followed by the same number of
			// health codes, paired by position. For example, count 2 with list [5, 9, 7, 17] gives
			// face 5 with NonPlanarOuterloop and face 9 with VertexDuplicatesOnPolygon.
			IntList aInvalidFace = aIntList.GetRange(0, nInvalidFaces);
			IntList aDuplicatePointIndex = aIntList.GetRange(nInvalidFaces, nInvalidFaces);

			List<KeyValuePair<int, PolymeshHealthCheckEnum>> invalidInfo = new List<KeyValuePair<int, PolymeshHealthCheckEnum>>();
			for (int i = 0; i < nInvalidFaces; i++)
			{
				invalidInfo.Add(new KeyValuePair<int, PolymeshHealthCheckEnum>(aInvalidFace[i], (PolymeshHealthCheckEnum)aDuplicatePointIndex[i]));
			}
			return invalidInfo;
		}
	}
}
