/*
 * Flattens geometry trees into two parallel streams, a point list and an int list, and hands both
 * to ListExporter. ExportGeometryNode walks each tree depth-first and stores the parent id in
 * CurrentNodeParentId before ProcessNode dispatches to a per-type writer, so the writers rely on
 * that field being set first. Each node adds a signed type code, its parent id and type-specific
 * counts to the int list, and adds its points, converted with MatrixToGlobal, to the point list.
 * The lists are never cleared here, so records build up across calls.
 */
namespace GarlaDor.ModelInternal
{
	using System;
	using System.Collections;
	using System.Linq;
	using GarlaDor.Geometry3d;
	using GarlaDor.Model;
	using Matrix = GarlaDor.Geometry3d.Matrix;

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("605AAF14-04C3-4E5E-B9F8-B2418B7B9758"), Serializable]
	internal class GeometryExporter
	{
		private PointList ExportedPointList { get; set; }
		private IntList ExportedIntList { get; set; }
		/// <summary>
		/// Taken from the work plane current at construction and applied to every point written.
		/// </summary>
		private Matrix MatrixToGlobal { get; set; }
		private int CurrentNodeParentId { get; set; }

		/// <summary>
		/// The root is written with parent -1 and id 0, and the other ids follow in depth-first
		/// order.
		/// </summary>
		public const int ParentOfTheRootIndex = -1;
		public const int RootIndex = 0;


		internal GeometryExporter()
		{
			this.ExportedPointList = new PointList();
			this.ExportedIntList = new IntList();

			Model model = new Model();
			TransformationPlane coordinateSystem = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			this.MatrixToGlobal = coordinateSystem.TransformationMatrixToGlobal;
		}

		/// <summary>
		/// Possible geometry formats
		/// </summary>
		public enum GeometryType
		{
			/// <summary>
			/// This type is for flat sheet metal sections
			/// </summary>
			POLYGON_SECTION = 1,
			/// <summary>
			/// This type is for cylindrical sheet metal sections
			/// </summary>
			CYLINDRICAL_SECTION = 2,
			/// <summary>
			/// This type is for spiral like sheet metal sections
			/// </summary>
			HELIX_SECTION = 5
		};


		public bool ExportGeometry(GeometryTree geometry)
		{
			bool ok = true;

			if (geometry != null && geometry.Root != null)
			{
				this.ExportGeometryNode(geometry, geometry.Root, ParentOfTheRootIndex, RootIndex);
			}

			// The non-short-circuit & runs both list exports even when the first fails. They also
			// run for a null tree, which sends whatever the lists already hold.
			return ok & ListExporter.ExportPointList(this.ExportedPointList) & ListExporter.ExportIntList(this.ExportedIntList);
		}

		public bool ExportGeometries(System.Collections.Generic.IList<GeometryTree> geometries)
		{
			bool ok = true;

			foreach (GeometryTree geometry in geometries)
			{
				if (geometry != null && geometry.Root != null)
				{
					this.ExportGeometryNode(geometry, geometry.Root, ParentOfTheRootIndex, RootIndex);
				}

				// A 0 follows each tree, null or not, and node ids restart at 0 for the next tree.
				this.ExportedIntList.Add(0);
			}

			ok &= ListExporter.ExportPointList(this.ExportedPointList);
			ok &= ListExporter.ExportIntList(this.ExportedIntList);

			return ok;
		}

		/// <summary>
		/// Ints are the type, the parent, the point count, then one chamfer type per point. Points
		/// are, for each contour point, its global position followed by the chamfer X and Y as a
		/// point with Z 0. A 4-point contour adds 7 ints and 8 points.
		/// </summary>
		public void ProcessPolygon(PolygonNode node)
		{
			ArrayList contourPoints = node.Contour.ContourPoints;

			int nodeType = GeometryExporter.ExportNodeType(node);

			// Exporting PolygonNode
			this.ExportedIntList.Add(nodeType);
			this.ExportedIntList.Add(this.CurrentNodeParentId);
			this.ExportedIntList.Add(contourPoints.Count);

			// Exporting ContourPoints in PolygonNode
			foreach (object item in contourPoints)
			{
				ContourPoint cp = item as ContourPoint;
				this.ExportedPointList.Add(this.MatrixToGlobal.Transform(cp));
				this.ExportedPointList.Add(new Point(cp.Chamfer.X, cp.Chamfer.Y, 0));
				this.ExportedIntList.Add((int)cp.Chamfer.Type);
			}
		}

		public void ProcessBend(BendSurfaceNode node)
		{
			// Exporting BendSurfaceNode
			foreach(
					Point point in
						node.Surface.LateralBoundary1.Concat(node.Surface.LateralBoundary2)
						)
			{
				this.ExportedPointList.Add(this.MatrixToGlobal.Transform(point));
			}

			Point originOnCenterLine = node.Surface.CenterLine.Origin;
			// The second center-line point lies 1000 axis lengths from the origin, so origin
			// (0,0,0) with axis (0,0,1) gives (0,0,1000). The importer rebuilds the axis from
			// these two points.
			Point pointOnCenterLine = originOnCenterLine + 1000 * node.Surface.RotationAxis;
			this.ExportedPointList.Add(this.MatrixToGlobal.Transform(originOnCenterLine));
			this.ExportedPointList.Add(this.MatrixToGlobal.Transform(pointOnCenterLine));

			int nodeType = GeometryExporter.ExportNodeType(node);

			this.ExportedIntList.Add(nodeType);
			this.ExportedIntList.Add(this.CurrentNodeParentId);
			this.ExportedIntList.Add(node.Surface.LateralBoundary1.Count);
			this.ExportedIntList.Add(node.Surface.LateralBoundary2.Count);
		}

		public void ProcessSpiral(SpiralNode node)
		{
			this.ExportedPointList.Add(this.MatrixToGlobal.Transform(node.CenterPoint));
			this.ExportedPointList.Add(this.MatrixToGlobal.Transform(node.StartPoint));
			Point originPoint = this.MatrixToGlobal.Transform(new Point(0, 0, 0));
			// Subtracting the transformed origin removes the matrix's translation, so the axis
			// stays a direction.
			this.ExportedPointList.Add(this.MatrixToGlobal.Transform(node.RotationAxis) - originPoint);
			this.ExportedPointList.Add(new Point(node.TotalRise, node.RotationAngle, 0));
			this.ExportedPointList.Add(new Point(node.TwistAngleStart, node.TwistAngleEnd, 0));

			int nodeType = GeometryExporter.ExportNodeType(node);

			this.ExportedIntList.Add(nodeType);
			this.ExportedIntList.Add(this.CurrentNodeParentId);
		}

		/// <summary>
		/// An automatic node gets the negated code, so an automatic BendSurfaceNode gives -2. Any
		/// other node type throws.
		/// </summary>
		private static int ExportNodeType(IGeometryNode node)
		{
			int nodeType = 0;

			if (node is PolygonNode)
			{
				nodeType = (int)GeometryType.POLYGON_SECTION;
			}
			else if (node is BendSurfaceNode)
			{
				nodeType = (int)GeometryType.CYLINDRICAL_SECTION;
			}
			else if (node is SpiralNode)
			{
				nodeType = (int)GeometryType.HELIX_SECTION;
			}
			else
			{
				throw new ArgumentException("Part geometry export failed");
			}

			if (node.IsAutomatic)
			{
				nodeType = -nodeType;
			}

			return nodeType;
		}

		private void ProcessNode(IGeometryNode node)
		{
			if (node is PolygonNode)
			{
				this.ProcessPolygon(node as PolygonNode);
			}
			else if (node is BendSurfaceNode)
			{
				this.ProcessBend(node as BendSurfaceNode);
			}
			else if (node is SpiralNode)
			{
				this.ProcessSpiral(node as SpiralNode);
			}
			else
			{
				throw new ArgumentException("Part geometry export failed");
			}
		}

		/// <summary>
		/// Returns the next unused id. Take a root 0 with children A and B, where A has a child C:
		/// A gets id 1, C gets id 2 with parent 1, B gets id 3 with parent 0, and the call returns
		/// 4.
		/// </summary>
		private int ExportGeometryNode(GeometryTree geometry, IGeometryNode node, int parentNodeId, int nodeId)
		{
			int childNodeId = nodeId + 1;

			this.CurrentNodeParentId = parentNodeId;

			ProcessNode(node);

			foreach (IGeometryNode child in geometry.GetChildren(node))
			{
				childNodeId = this.ExportGeometryNode(geometry, child, nodeId, childNodeId);
			}

			return childNodeId;
		}
	}
}
