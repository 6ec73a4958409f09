using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Model;

using GarlaDor.Geometry3d;

using GarlaDor.Datatype;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	/// <summary>
	/// Wraps one solid, identified by the part identifier, its creation type and its forming
	/// states. Every query sends these three values to the native side, so solids of different
	/// creation types for the same part give different geometry. Face and edge data are fetched
	/// once and cached on this object.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("EC5CE0E5-2244-4D80-BC00-83ED901C5B95")]
	public sealed class Solid : GarlaDor.Solid.ISolid
	{
		/// <summary>
		/// These values are sent as QueryType. They start at 4 and the rest follow implicitly (4 to
		/// 8), so inserting or reordering members changes the codes that are sent.
		/// </summary>
		internal enum SolidQueryTypeEnum
		{
			SOLID_GET_EXTREMA_MIN = 4,
			SOLID_GET_EXTREMA_MAX,
			SOLID_GET_SOLID_DATA,
			SOLID_GET_FACE_NORMAL,
			SOLID_GET_EDGES
		}

		/// <summary>
		/// The implicit values are 1 to 3 and are sent as QueryType to the intersection call, so
		/// the order must not change.
		/// </summary>
		private enum SolidIntersectionQueryTypeEnum
		{
			SOLID_LINE_INTERSECTION = 1,
			SOLID_PLANE_INTERSECTION,
			SOLID_PLANE_INTERSECTION_ALL,
		}

		/// <summary>
		/// These are the codes read back from ReturnValue by the plane intersection loops (1 to 4).
		/// They tell the caller whether to stop, page the current loop, start a new loop or start a
		/// new face.
		/// </summary>
		private enum SolidIntersectionReturnTypeEnum
		{
			SOLID_INTERSECTION_COMPLETE = 1,
			SOLID_INTERSECTION_CONTINUE_FACE,
			SOLID_INTERSECTION_CONTINUE_LOOP,
			SOLID_INTERSECTION_CONTINUE_NEXT_FACE,
		}

		/// <summary>
		/// Zero means failure; the edge paging loop compares ReturnValue against CONTINUE_NEXT_EDGE
		/// (4) and SOLID_COMPLETE (5).
		/// </summary>
		internal enum SolidReturnValueEnum
		{
			SOLID_RET_FAILURE = 0,
			SOLID_RET_CONTINUE_CURRENT_LOOP,
			SOLID_RET_CONTINUE_NEXT_LOOP,
			SOLID_RET_CONTINUE_NEXT_FACE,
			SOLID_RET_CONTINUE_NEXT_EDGE,
			SOLID_RET_SOLID_COMPLETE,
		}

		/// <summary>
		/// Describes how the solid was created.
		/// Normally, when running solid creation queries with Solid class object, Raw solids are used for queries and the solid operation parameters are not used.
		/// If operation parameters are needed for queries, use any other SolidCreationTypeEnum value than Raw.
		/// </summary>
		public enum SolidCreationTypeEnum
		{
			/// <summary>
			/// Solid is created with raw dimensions and operation parameters like chamfers, bolts etc are ignored.
			/// </summary>
			RAW = 0,
			/// <summary>
			/// Solid is created with fitting operations in "Part -> Fittings" dialog. Default operation parameters like chamfers are ignored.
			/// </summary>
			FITTED,
			/// <summary>
			/// Solid is created with normal operations including chamfers, weld preps etc.
			/// </summary>
			NORMAL,
			/// <summary>
			/// Solid is created with high accuracy. High accuracy means that the solid is as close as possible to the model geometry. 
			/// Generally, this means that the solid is more complex and therefore the solid creation takes longer time.
			/// </summary>
			HIGH_ACCURACY,
			/// <summary>
			/// Solid is created with Plane cutted operations in "Part -> Cutting" dialog.
			/// </summary>
			PLANECUTTED,
			/// <summary>
			/// Solid is created with normal operations without edge chamfers. Edge chamfers are not modelled into the solids resulting a slightly faster solid creation time.
			/// </summary>
			NORMAL_WITHOUT_EDGECHAMFERS,
			/// <summary>
			/// Solid is created with normal operations without weld preps.
			/// </summary>
			NORMAL_WITHOUT_WELDPREPS
		}

		private Identifier solidId;
		private SolidCreationTypeEnum solidCreationType;
		private GarlaDor.Forming.FormingStates solidFormingStates;

		#region Public Properties
		/// <summary>
		/// Calculates extreme values for the solid and returns the lowest point.
		/// </summary>
		/// <returns>
		/// Returns Point that has lowest XYZ values of the Solid
		/// </returns>
		public Point MinimumPoint
		{
			get
			{
				// If the native call returns 0, this default Point is returned unchanged instead
				// of an error.
				Point point = new Point();
				dotSolid_t input = new dotSolid_t(99);

				input.QueryType = (int)SolidQueryTypeEnum.SOLID_GET_EXTREMA_MIN;
				input.CreationType = (int)this.solidCreationType;
				input.FormingStates.ToStruct(this.solidFormingStates);
				input.SolidId = this.solidId.ID;

				int allData = DelegateProxy.Delegate.ExportGetSolid(ref input);
				if (allData != 0)
				{
					// Copies the returned vertex into the Point instance created above.
					input.VertexPoint.FromStruct(point);
				}

				return point;
			}
		}

		/// <summary>
		/// Calculates extreme values for the solid and returns the highest point.
		/// </summary>
		/// <returns>
		/// Returns Point that has highest XYZ values of the Solid
		/// </returns>
		public Point MaximumPoint
		{
			get
			{
				Point point = new Point();
				dotSolid_t input = new dotSolid_t(99);

				input.QueryType = (int)SolidQueryTypeEnum.SOLID_GET_EXTREMA_MAX;
				input.CreationType = (int)this.solidCreationType;
				input.FormingStates.ToStruct(this.solidFormingStates);
				input.SolidId = this.solidId.ID;

				int allData = DelegateProxy.Delegate.ExportGetSolid(ref input);
				if (allData != 0)
				{
					input.VertexPoint.FromStruct(point);
				}

				return point;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Without an explicit creation type, NORMAL is used, so chamfers and weld preps are
		/// included.
		/// </summary>
		internal Solid(Identifier solidId) : this(solidId, SolidCreationTypeEnum.NORMAL)
		{
		}

		/// <summary>
		/// Constructor for solid. CAUTION: Solid and Shell enumerators become invalid, if the solid object is modified (with the new operator, or for example IntersectAllFaces function has been used). Calling the internal enumerator GetNext() function will return false in that case.
		/// </summary>
		/// <param name="solidId">Identifier of the part that is built to the solid. 
		/// The identifier can be obtained by calling the function 'GetIdentifier' on desired part.
		/// Note that solids can't be created for parts which are created within user defined attributes temporarily.</param>
		/// <param name="creationType">Type of the solid which will be created. </param>
		internal Solid(Identifier solidId, SolidCreationTypeEnum creationType)
			: this(solidId, creationType, null)
		{
		}

		internal Solid(Identifier solidId, GarlaDor.Forming.FormingStates formingStates)
			: this(solidId, SolidCreationTypeEnum.NORMAL, formingStates)
		{
		}

		/// <summary>
		/// These caches are filled by GetFaceEnumerator and GetEdgeEnumerator and are never
		/// refreshed. A Solid object therefore keeps returning the geometry it saw the first time.
		/// </summary>
		private List<List<List<dotPoint_t>>> faceList = new List<List<List<dotPoint_t>>>();
		private readonly ArrayList edgeList = new ArrayList();
		private List<dotPoint_t> normalVectorList = new List<dotPoint_t>();
		private List<int> shellIndexList = new List<int>();
		private List<Identifier> originPartIdList = new List<Identifier>();


		internal Solid(Identifier solidId, SolidCreationTypeEnum creationType, GarlaDor.Forming.FormingStates formingStates)
		{
			// The identifier is copied, so later changes to the caller's Identifier do not
			// retarget this solid.
			this.solidId = new Identifier(solidId.ID);
			this.solidCreationType = creationType;
			if (formingStates != null)
			{
				//Clone the forming states to avoid the unwanted modifications affecting the solid object afterwards
				this.solidFormingStates = (GarlaDor.Forming.FormingStates)formingStates.Clone();
			}
			else
			{
				this.solidFormingStates = new GarlaDor.Forming.FormingStates();
			}
		}

		/// <summary>
		/// Intersect a face of the solid with a line segment.
		/// </summary>
		/// <param name="line">3D line segment.</param>
		/// <returns>ArrayList of Points that have created by intersecting the solid with the line.
		/// Returned array list consists of Point objects.
		/// Each consecutive pair of Points forms a line segment that lies completely inside the solid(even when the whole line goes outside the solid).
		/// For example, if a line intersects a beam with a step, 4 points are returned.
		/// Empty array list is returned in case there are no intersections or the input is not correct.</returns>

		public ArrayList Intersect(LineSegment line)
		{
			// A null line throws before any native call is made.
			return this.Intersect(line.Point1, line.Point2);
		}

		/// <summary>
		/// Intersect a face of the solid with a line segment.
		/// </summary>
		/// <param name="point1">First 3D point of the line segment.</param>
		/// <param name="point2">Second 3D point of the line segment.</param>
		/// <returns>ArrayList of Points that have created by intersecting the solid with the line.
		/// Returned array list consists of Point objects.
		/// Each consecutive pair of Points forms a line segment that lies completely inside the solid (even when the whole line goes outside the solid).
		/// For example, if a line intersects a beam with a step, 4 points are returned.
		/// Returns empty array list in case there are no intersections or the input is not correct. 
		/// NOTE: This function is implemented so that it returns the points in the order of the distance to point1.
		/// So even though the internal function gives the points in random order this function will give points in correct order.</returns>
		public ArrayList Intersect(Point point1, Point point2)
		{
			ArrayList points = new ArrayList();
			ArrayList dotPoints = new ArrayList();
			dotIntersectionSolid_t input = new dotIntersectionSolid_t(99);

			input.SolidId = this.solidId.ID;
			input.IntersectionPoint1.ToStruct(point1);
			input.IntersectionPoint2.ToStruct(point2);
			input.QueryType = (int)SolidIntersectionQueryTypeEnum.SOLID_LINE_INTERSECTION;
			input.CreationType = (int)this.solidCreationType;
			input.FormingStates.ToStruct(this.solidFormingStates);
			int success = DelegateProxy.Delegate.ExportGetIntersectionSolid(ref input);
			// Both the call result and ReturnValue must be nonzero; otherwise the empty list is
			// returned.
			if (success != 0 && input.ReturnValue != 0)
			{
				dotPoints.AddRange(input.Polygon.GetPoints());
				// Insertion sort by distance from point1, which is quadratic in the point count.
				// Because the comparison is strict, points at equal distance keep the order the
				// native side gave them. Example: distances 5, 2, 8 produce [5], then [2, 5], then
				// [2, 5, 8].
				foreach (Point point in dotPoints)
				{
					var i = 0;
					if (points.Count > 0)
					{
						foreach (Point itemPoint in points)
						{
							if (GarlaDor.Geometry3d.Distance.PointToPoint(point1, point) < GarlaDor.Geometry3d.Distance.PointToPoint(point1, itemPoint))
							{
								break;
							}
							i++;
						}
					}
					points.Insert(i, point);
				}
			}

			return points;
		}

		/// <summary>
		/// Intersect a face of the solid with a plane.
		/// </summary>
		/// <param name="point1">Point in 3D space to define a surface with Point2 and Point3.</param>
		/// <param name="point2">Point in 3D space to define a surface with Point1 and Point3.</param>
		/// <param name="point3">Point in 3D space to define a surface with Point1 and Point2.</param>
		/// <returns>An ArrayList, which contains ArrayLists of Points representing the outlines of the intersections. </returns>
		[Obsolete("Intersect is deprecated, please use IntersectAllFaces instead.")]
		public ArrayList Intersect(Point point1, Point point2, Point point3)
		{

			dotIntersectionSolid_t input = new dotIntersectionSolid_t(99);

			input.SolidId = this.solidId.ID;
			input.IntersectionPoint1.ToStruct(point1);
			input.IntersectionPoint2.ToStruct(point2);
			input.IntersectionPoint3.ToStruct(point3);
			input.QueryType = (int)SolidIntersectionQueryTypeEnum.SOLID_PLANE_INTERSECTION;
			input.CreationType = (int)this.solidCreationType;
			input.FormingStates.ToStruct(this.solidFormingStates);

			ICDelegate function = DelegateProxy.Delegate;

			ArrayList pointsArrayList = new ArrayList();
			ArrayList pointslist = new ArrayList();
			bool returnValue = false;

			// The native call pages through the result, and the only state carried between calls
			// is the indices left in input. A zero result ends the loop, and whatever was gathered
			// so far is returned.
			while (!returnValue && function.ExportGetIntersectionSolid(ref input) != 0)
			{
				if (input.ReturnValue == (int)SolidIntersectionReturnTypeEnum.SOLID_INTERSECTION_COMPLETE)
				{
					pointslist.AddRange(input.Polygon.GetPoints());
					// The list is added without a clone because the loop ends right after this.
					pointsArrayList.Add(pointslist);
					returnValue = true;
				}
				else if (input.ReturnValue == (int)SolidIntersectionReturnTypeEnum.SOLID_INTERSECTION_CONTINUE_LOOP)
				{
					pointslist.AddRange(input.Polygon.GetPoints());
					// Advances past the points already received, and clears the count before the
					// next page is requested.
					input.VertexIndex = input.VertexIndex + input.Polygon.nPoints;
					input.Polygon.nPoints = 0;
				}
				else if (input.ReturnValue == (int)SolidIntersectionReturnTypeEnum.SOLID_INTERSECTION_CONTINUE_FACE)
				{
					pointslist.AddRange(input.Polygon.GetPoints());
					// A clone is needed because pointslist is cleared and reused for the next
					// loop.
					pointsArrayList.Add(pointslist.Clone());
					pointslist.Clear();
					input.Polygon.nPoints = 0;
					input.VertexIndex = 0;
					input.LoopIndex = input.LoopIndex + 1;
				}
			}

			return pointsArrayList;
		}

		private ArrayList intersectionFaceList = new ArrayList();
		/// <summary>
		/// Intersect a face of the solid with a plane.
		/// </summary>
		/// <param name="point1">Point in 3D space to define a surface with Point2 and Point3.</param>
		/// <param name="point2">Point in 3D space to define a surface with Point1 and Point3.</param>
		/// <param name="point3">Point in 3D space to define a surface with Point1 and Point2.</param>
		/// <returns>An ArrayList, which contains ArrayLists of structures with Point arrays representing the outlines of the intersections and also the reference to face that was intersected. </returns>
		public IEnumerator IntersectAllFaces(Point point1, Point point2, Point point3)
		{
			// A new list replaces the field, so an enumerator returned by an earlier call keeps
			// iterating its old list.
			intersectionFaceList = new ArrayList(); // Clear the ArrayList (incase this API has been previously used)
			dotIntersectionSolid_t input = new dotIntersectionSolid_t(99);
			input.SolidId = this.solidId.ID;
			input.IntersectionPoint1.ToStruct(point1);
			input.IntersectionPoint2.ToStruct(point2);
			input.IntersectionPoint3.ToStruct(point3);
			input.QueryType = (int)SolidIntersectionQueryTypeEnum.SOLID_PLANE_INTERSECTION_ALL;
			input.CreationType = (int)this.solidCreationType;
			input.FormingStates.ToStruct(this.solidFormingStates);
			ICDelegate function = DelegateProxy.Delegate;
			ArrayList pointsArrayList = new ArrayList();
			ArrayList pointslist = new ArrayList();
			bool returnValue = false;
			// The result is nested as faces, each holding loops, each holding Points. Vertex
			// indexing pages within a loop, loop indexing moves within a face, and face indexing
			// moves across faces.
			while (!returnValue && function.ExportGetIntersectionSolid(ref input) != 0)
			{
				if (input.ReturnValue == (int)SolidIntersectionReturnTypeEnum.SOLID_INTERSECTION_COMPLETE)
				{
					pointslist.AddRange(input.Polygon.GetPoints());
					pointsArrayList.Add(pointslist.Clone());
					intersectionFaceList.Add(pointsArrayList.Clone()); // Face complete
					returnValue = true; // No more faces
				}
				else if (input.ReturnValue == (int)SolidIntersectionReturnTypeEnum.SOLID_INTERSECTION_CONTINUE_LOOP)
				{
					pointslist.AddRange(input.Polygon.GetPoints());
					input.VertexIndex = input.VertexIndex + input.Polygon.nPoints;
					input.Polygon.nPoints = 0;
				}
				else if (input.ReturnValue == (int)SolidIntersectionReturnTypeEnum.SOLID_INTERSECTION_CONTINUE_FACE)
				{
					pointslist.AddRange(input.Polygon.GetPoints());
					pointsArrayList.Add(pointslist.Clone()); // Loop complete
					pointslist.Clear();
					input.Polygon.nPoints = 0;
					input.VertexIndex = 0;
					input.LoopIndex = input.LoopIndex + 1;
				}
				else if (input.ReturnValue == (int)SolidIntersectionReturnTypeEnum.SOLID_INTERSECTION_CONTINUE_NEXT_FACE)
				{
					pointslist.AddRange(input.Polygon.GetPoints());
					pointsArrayList.Add(pointslist.Clone()); // Loop complete
					// The shallow clone is sufficient here: its loop entries are themselves
					// clones, so the Clear calls below do not empty them.
					intersectionFaceList.Add(pointsArrayList.Clone()); // Face complete
					pointslist.Clear();
					pointsArrayList.Clear();
					input.Polygon.nPoints = 0;
					input.VertexIndex = 0;
					// Both the loop and vertex indices restart at 0 for each new face.
					input.LoopIndex = 0;
					input.FaceIndex = input.FaceIndex + 1;
				}
			}

			return intersectionFaceList.GetEnumerator();
		}

		/// <summary>
		/// Searches all the intersection points of the solid and a plane defined with the given points.
		/// </summary>
		/// <param name="point1">Point in 3D space to define a surface with Point2 and Point3.</param>
		/// <param name="point2">Point in 3D space to define a surface with Point1 and Point3.</param>
		/// <param name="point3">Point in 3D space to define a surface with Point1 and Point2.</param>
		/// <returns>An enumerator over the intersection Points.</returns>
		public IEnumerator GetAllIntersectionPoints(Point point1, Point point2, Point point3)
		{
			bool failure = false;
			intersectionPointsList = new ArrayList();
			// indexNro counts the points collected over all calls, and atIndex indexes the current
			// batch from 0. PointIndex is compared as a running total. Example: PointIndex 3 then
			// 5 copies batch items 0 to 2, then batch items 0 to 1 as points 3 and 4.
			int indexNro = 0;
			dotIntersectionPoints_t input = new dotIntersectionPoints_t(99);
			ICDelegate function = DelegateProxy.Delegate;
			input.PlanePoint1.ToStruct(point1);
			input.PlanePoint2.ToStruct(point2);
			input.PlanePoint3.ToStruct(point3);
			input.SolidId = this.solidId.ID;

			bool returnValue = false;
			while (!returnValue && (function.ExportGetIntersectionPoints(ref input) != 0) && !failure)
			{
				int atIndex = 0;

				while (indexNro < input.PointIndex)
				{
					intersectionPointsList.Add(new Point(input.IntersectionPoints.aX[atIndex], input.IntersectionPoints.aY[atIndex], input.IntersectionPoints.aZ[atIndex]));
					indexNro++;
					atIndex++;
				}

				// A return value of 3 asks for another call and 1 means done. Any other value
				// stops the loop, but the points gathered so far are still returned.
				if (3 == input.ReturnValue)
				{
					returnValue = false;
				}
				else if (1 == input.ReturnValue)
				{
					returnValue = true;
				}
				else
				{
					failure = true;
				}
			}
			return intersectionPointsList.GetEnumerator();
		}

		/// <summary>
		/// Get all the faces of the solid.
		/// </summary>
		/// <returns>FaceEnumerator that enumerates Face objects.</returns>
		public GarlaDor.Solid.FaceEnumerator GetFaceEnumerator()
		{
			// The cache is used only when both lists are non-empty. A solid that yields no faces
			// is queried again on every call.
			if (this.faceList.Count > 0 && this.normalVectorList.Count > 0)
			{
				return new GarlaDor.Solid.FaceEnumerator(this.faceList, this.normalVectorList, this.shellIndexList, this.originPartIdList);
			}


			dotSolid_t input = new dotSolid_t(99);
			input.QueryType = (int)SolidQueryTypeEnum.SOLID_GET_SOLID_DATA;
			input.SolidId = this.solidId.ID;
			input.CreationType = (int)this.solidCreationType;
			input.FormingStates.ToStruct(this.solidFormingStates);

			// The face and normal lists are cleared because the serialized call fills them by
			// reference.
			this.faceList.Clear();
			this.normalVectorList.Clear();
			List<int> originPartIdIntList = new List<int>();
			DelegateProxy.Delegate.ExportGetSolidSerialized(ref input, ref this.faceList, ref this.normalVectorList, ref this.shellIndexList, ref originPartIdIntList);

			this.ShellCount = input.ShellCount;

			// The native side returns raw ints, which are wrapped as Identifiers so that Face gets
			// the same type as elsewhere.
			foreach (int id in originPartIdIntList)
			{
				this.originPartIdList.Add(new Identifier(id));
			}

			return new GarlaDor.Solid.FaceEnumerator(this.faceList, this.normalVectorList, this.shellIndexList, this.originPartIdList);
		}

		/// <summary>
		/// Get all edges in a solid.
		/// </summary>
		/// <returns>EdgeEnumerator that enumerates Edge objects</returns>
		public GarlaDor.Solid.EdgeEnumerator GetEdgeEnumerator()
		{
			// Edges are fetched only once per Solid object. If a fetch stops early, the edges
			// gathered so far stay in edgeList and later calls return them without querying again.
			if (this.edgeList.Count > 0)
			{
				return new GarlaDor.Solid.EdgeEnumerator(this.edgeList.GetEnumerator());
			}

			ICDelegate function = DelegateProxy.Delegate;

			dotSolid_t input = new dotSolid_t(99);
			input.QueryType = (int)SolidQueryTypeEnum.SOLID_GET_EDGES;
			input.SolidId = this.solidId.ID;
			input.CreationType = (int)this.solidCreationType;
			input.FormingStates.ToStruct(this.solidFormingStates);

			while (function.ExportGetSolid(ref input) != 0)
			{
				this.edgeList.AddRange(input.Edges.GetEdges());

				if ((int)SolidReturnValueEnum.SOLID_RET_CONTINUE_NEXT_EDGE == input.ReturnValue)
				{
					// Skips past the edges already received, so the next call returns the
					// following page.
					input.EdgeIndex = input.EdgeIndex + input.Edges.nEdges;
				}
				else if ((int)SolidReturnValueEnum.SOLID_RET_SOLID_COMPLETE == input.ReturnValue)
				{
					break;
				}
			}

			return new GarlaDor.Solid.EdgeEnumerator(this.edgeList.GetEnumerator());
		}

		/// <summary>
		/// Get the part which is cut with the cutting part.  CAUTION:Only works if the cutting part is cutting off the part completely.
		/// </summary>
		/// <param name="CuttingPart">Cutting part who cutters are gotten. </param>
		/// <returns>ShellEnumerator that has the cut part in its first Shell.</returns>
		public GarlaDor.Solid.ShellEnumerator GetCutPart(Solid CuttingPart)
		{
			dotSolid_t input = new dotSolid_t(99);
			input.SolidId = this.solidId.ID;
			input.CreationType = (int)this.solidCreationType;
			input.FormingStates.ToStruct(this.solidFormingStates);

			dotSolid_t cuttingPart = new dotSolid_t(99);
			cuttingPart.SolidId = CuttingPart.solidId.ID;
			cuttingPart.CreationType = (int)CuttingPart.solidCreationType;
			cuttingPart.FormingStates.ToStruct(CuttingPart.solidFormingStates);

			List<List<List<dotPoint_t>>> faceList = new List<List<List<dotPoint_t>>>();
			List<dotPoint_t> normalVectorList = new List<dotPoint_t>();
			List<int> shellIndexList = new List<int>();

			List<int> originPartIdList = new List<int>();

			List<dotPoint_t> edgePointsList = new List<dotPoint_t>();
			List<int> edgeTypeList = new List<int>();
			List<int> edgeShellIndexList = new List<int>();

			// The results come back as flat parallel lists. Faces, normals, shell indices and
			// origin ids share one index per face. Edge types and edge shell indices share one
			// index per edge, and edgePointsList holds two points per edge.
			DelegateProxy.Delegate.ExportGetCutSolidSerialized(ref input, ref cuttingPart, ref faceList, ref normalVectorList, ref originPartIdList, ref shellIndexList,
															   ref edgePointsList, ref edgeTypeList, ref edgeShellIndexList);

			// Build the shells from edges and faces
			List<GarlaDor.Solid.Shell> shellList = new List<GarlaDor.Solid.Shell>();

			// Edge lists per shell
			List<List<GarlaDor.Solid.Edge>> edgeListList = new List<List<GarlaDor.Solid.Edge>>();

			for (int i = 0; i < edgeTypeList.Count; i++)
			{

				// Edge i uses points 2i and 2i+1; for example, edge 3 uses points 6 and 7.
				Point p1 = new Point(edgePointsList[i * 2].X, edgePointsList[i * 2].Y, edgePointsList[i * 2].Z);
				Point p2 = new Point(edgePointsList[i * 2 + 1].X, edgePointsList[i * 2 + 1].Y, edgePointsList[i * 2 + 1].Z);
				GarlaDor.Solid.Edge edge = new GarlaDor.Solid.Edge((GarlaDor.Solid.Edge.EdgeTypeEnum)edgeTypeList[i], p1, p2, edgeShellIndexList[i]);

				// Shells must first appear in order without gaps. List.Insert throws
				// ArgumentOutOfRangeException if ShellIndex is greater than the current count, for
				// example when shell 2 appears before shell 1.
				if (edgeListList.Count <= edge.ShellIndex || edgeListList[edge.ShellIndex] == null)
				{
					edgeListList.Insert(edge.ShellIndex, new List<GarlaDor.Solid.Edge>());
				}

				edgeListList[edge.ShellIndex].Add(edge);
			}


			// Face lists per shell
			List<List<GarlaDor.Solid.Face>> faceListList = new List<List<GarlaDor.Solid.Face>>();

			for (int i = 0; i < faceList.Count; i++)
			{
				GarlaDor.Solid.Face face = new GarlaDor.Solid.Face(faceList[i], normalVectorList[i], shellIndexList[i], new Identifier(originPartIdList[i]));

				if (faceListList.Count <= face.ShellIndex || faceListList[face.ShellIndex] == null)
				{
					faceListList.Insert(face.ShellIndex, new List<GarlaDor.Solid.Face>());
				}

				faceListList[face.ShellIndex].Add(face);
			}

			// Combine edge lists and face lists into a Shell object
			for (int i = 0; i < faceListList.Count; i++)
			{
				shellList.Add(new GarlaDor.Solid.Shell(edgeListList[i], faceListList[i]));
			}

			return new GarlaDor.Solid.ShellEnumerator(shellList);

		}

		/// <summary>
		/// Ability to query for invalid solids, e.g. solids without face count etc.
		/// </summary>
		/// <returns>true if solid valid, false otherwise</returns>
		public bool IsValid()
		{
			dotSolid_t input = new dotSolid_t(99);
			input.SolidId = this.solidId.ID;
			input.CreationType = (int)this.solidCreationType;
			input.FormingStates.ToStruct(this.solidFormingStates);
			input.QueryType = (int)SolidQueryTypeEnum.SOLID_GET_SOLID_DATA;
			// With failed solids disallowed, a nonzero result means the native side built a usable
			// solid.
			input.AllowFailedSolids = false;
			int success = DelegateProxy.Delegate.ExportGetSolid(ref input);

			if (success != 0)
			{
				//if return is not 0 then there is a valid solid
				return true;
			}
			else
			{
				return false;
			}
		}


		#endregion

		/// <summary>
		/// This list is replaced on each GetAllIntersectionPoints call.
		/// </summary>
		private ArrayList intersectionPointsList = new ArrayList();

		/// <summary>
		/// This is set from the native shell count the first time GetFaceEnumerator queries the
		/// solid.
		/// </summary>
		private int ShellCount = -1; // Not initialized = -1
	}

}
