/*
 * Rebuilds a ConnectiveGeometry from the point and int lists that ListExporter fetches from the
 * host, reading the record layout that GeometryExporter writes. ImportGeometry walks the int list
 * record by record. Each record's signed type code picks a reader, and separate cursors into the
 * two lists move on by that record's size. The first node read becomes the tree root, and each
 * later node is added and linked to the parent id stored in its record. Points come back through
 * the current work plane's to-local matrix, and truncated or unknown records throw
 * ArgumentException.
 */
namespace GarlaDor.ModelInternal
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GarlaDor.Geometry3d;
	using GarlaDor.Model;
	using Matrix = GarlaDor.Geometry3d.Matrix;

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("6EB25202-897D-45C1-B47D-992828AE0BEB"), Serializable]
	public static class GeometryImporter
	{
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

		private const int ParentOfTheRoot = -1;

		public static bool ImportGeometry(out ConnectiveGeometry connectiveGeometry)
		{
			bool ok = true;
			connectiveGeometry = null;

			Model model = new Model();
			TransformationPlane cs = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			Matrix matrixToCurrent = cs.TransformationMatrixToLocal;

			PointList pointList = new PointList();

			// Both list imports run even if one fails, and a failure leaves ok false. An empty int
			// list skips the loop, so connectiveGeometry stays null.
			ok &= ListExporter.ImportPointList(pointList);

			IntList intList = new IntList();
			ok &= ListExporter.ImportIntList(intList);

			int intListIndex = 0;

			int pointListIndex = 0;
			while (intListIndex < intList.Count)
			{
				if (intList.Count <= intListIndex + 1)
				{
					throw new ArgumentException("Part geometry import failed");
				}

				// A negative code marks an automatic node, so -1 gives POLYGON_SECTION with
				// isAutomatic true.
				bool isAutomatic = (intList[intListIndex] < 0);
				GeometryType currentType = (GeometryType)Math.Abs(intList[intListIndex]);
				int parentNode = intList[intListIndex + 1];
				IGeometryNode node = null;

				switch (currentType)
				{
					case GeometryType.POLYGON_SECTION:
						{
							if (intList.Count <= intListIndex + 2)
							{
								throw new ArgumentException("Part geometry import failed");
							}

							int contourPointsCount = intList[intListIndex + 2];
							// Skips type, parent and count, so intListIndex now points at the
							// chamfer types that ImportFlatGeometry reads.
							intListIndex += 3;

							node = GeometryImporter.ImportFlatGeometry(
									pointList, 
									intList, 
									contourPointsCount, 
									pointListIndex, 
									intListIndex, 
									matrixToCurrent, 
									isAutomatic);

							// A polygon of n points uses n chamfer ints and 2n points, so 4 points
							// move the cursors by 4 and 8.
							intListIndex += contourPointsCount;
							pointListIndex += 2 * contourPointsCount;
							break;
						}
					case GeometryType.CYLINDRICAL_SECTION:
						{
							if (intList.Count <= intListIndex + 3)
							{
								throw new ArgumentException("Part geometry import failed");
							}

							int boundaryPoints1Count = intList[intListIndex + 2];
							int boundaryPoints2Count = intList[intListIndex + 3];

							node = GeometryImporter.ImportBendSurfaceGeometry(
									pointList, 
									boundaryPoints1Count, 
									boundaryPoints2Count, 
									pointListIndex,
									matrixToCurrent);

							// The header is the type, the parent and two counts. The points are
							// both boundaries plus the two center-line points, so counts 3 and 3
							// consume 8 points.
							intListIndex += 4;
							pointListIndex += boundaryPoints1Count + boundaryPoints2Count + 2;
							break;
						}
					case GeometryType.HELIX_SECTION:
						{
							if (intList.Count <= intListIndex + 1)
							{
								throw new ArgumentException("Part geometry import failed");
							}

							node = GeometryImporter.ImportHelixGeometry(
									pointList,
									pointListIndex,
									matrixToCurrent);

							// A helix record is only the type and the parent, followed by five
							// points.
							intListIndex += 2;
							pointListIndex += 5;
							break;
						}
					default:
						{
							throw new ArgumentException("Part geometry import failed");
						}
				}

				// Only the first node creates the tree, so the root's parent value is not read.
				// Later records pass their stored parent as AddEdge's source.
				if (node != null)
				{
					if (connectiveGeometry == null)
					{
						GeometryTree tree = new GeometryTree(node);
						connectiveGeometry = new ConnectiveGeometry(tree);
					}
					else
					{
						int nodeId = connectiveGeometry.InternalGeometry.AddNode(node);
						connectiveGeometry.InternalGeometry.AddEdge(parentNode, nodeId);
					}
				}
			}

			if (intListIndex < intList.Count)
			{
				throw new ArgumentException("Part geometry import failed");
			}

			return ok;
		}

		/// <summary>
		/// Reads n contour points as pairs of position and chamfer X/Y from the point list, and n
		/// chamfer types from the int list. It then wraps the contour in a PolygonNode that carries
		/// the automatic flag.
		/// </summary>
		private static IGeometryNode ImportFlatGeometry(
				PointList pointList,
				IntList intList,
				int pointsCount,
				int pointCurrentIndex,
				int intCurrentIndex,
				Matrix matrixToCurrent,
				bool isAutomatic)
		{
			if (pointList.Count < pointCurrentIndex + pointsCount * 2 || intList.Count < intCurrentIndex + pointsCount)
			{
				throw new ArgumentException("Part geometry import failed");
			}

			Contour contour = new Contour();

			int currentIntIndex = intCurrentIndex;
			int currentPointIndex = pointCurrentIndex;

			for (int i = 0; i < pointsCount; i++)
			{
				ContourPoint contourPoint = new ContourPoint();
				contourPoint.SetPoint(matrixToCurrent.Transform(pointList[currentPointIndex]));

				currentPointIndex++;

				contourPoint.Chamfer.X = pointList[currentPointIndex].X;
				contourPoint.Chamfer.Y = pointList[currentPointIndex].Y;

				currentPointIndex++;

				contourPoint.Chamfer.Type = (Chamfer.ChamferTypeEnum)intList[currentIntIndex];

				currentIntIndex++;

				contour.AddContourPoint(contourPoint);
			}

			PolygonNode node = new PolygonNode(contour, isAutomatic);

			return node;
		}

		/// <summary>
		/// Splits the points into the two boundaries by the given counts. The next two points
		/// become the center line, and their difference becomes the rotation axis.
		/// </summary>
		private static IGeometryNode ImportBendSurfaceGeometry(PointList pointList, int pointsCount1, int pointsCount2, int pointIndex, Matrix matrixToCurrent)
		{
			int pointsCount = pointsCount1 + pointsCount2;

			if (pointList.Count < pointIndex + pointsCount)
			{
				throw new ArgumentException("Part geometry import failed");
			}

			List<Point> boundaryPoints1 = new List<Point>();
			List<Point> boundaryPoints2 = new List<Point>();

			for (int i = 0; i < pointsCount1; i++)
			{
				boundaryPoints1.Add(matrixToCurrent.Transform(pointList[pointIndex + i]));
			}

			for (int i = pointsCount1; i < pointsCount1 + pointsCount2; i++)
			{
				boundaryPoints2.Add(matrixToCurrent.Transform(pointList[pointIndex + i]));
			}

			Point center = matrixToCurrent.Transform(pointList[pointIndex + pointsCount]);
			Point control = matrixToCurrent.Transform(pointList[pointIndex + pointsCount + 1]);

			Line centerLine = new Line(center, control);
			GarlaDor.Geometry3d.Vector rotationAxis = new GarlaDor.Geometry3d.Vector(control - center);
			
			// Both boundaries need at least one point, because First throws on an empty list.
			Line lateral1 = new Line(boundaryPoints1.First(), boundaryPoints2.First());

			// When the first lateral line is parallel to the center line, a CylindricalSurfaceNode
			// is built; otherwise a ConicalSurfaceNode is built.
			bool cone = Parallel.LineToLine(lateral1, centerLine);

			IGeometryNode node = null;

			if (cone)
			{
				node = new CylindricalSurfaceNode(
					new CylindricalSurface(
						boundaryPoints1,
						boundaryPoints2,
						centerLine,
						rotationAxis));
			}
			else
			{
				node = new ConicalSurfaceNode(
					new ConicalSurface(
						boundaryPoints1,
						boundaryPoints2,
						centerLine,
						rotationAxis));
			}

			return node;
		}

		/// <summary>
		/// Reads the five helix points in order: center, start and axis direction, then two points
		/// whose X and Y carry the rotation and twist values.
		/// </summary>
		private static IGeometryNode ImportHelixGeometry(PointList pointList, int pointIndex, Matrix matrixToCurrent)
		{
			if (pointList.Count < pointIndex + 5)
			{
				throw new ArgumentException("Part geometry import failed");
			}

			Point centerPoint = matrixToCurrent.Transform(pointList[pointIndex]);
			Point startPoint = matrixToCurrent.Transform(pointList[pointIndex + 1]);
			GarlaDor.Geometry3d.Vector originVector = new GarlaDor.Geometry3d.Vector(matrixToCurrent.Transform(new Point(0, 0, 0)));
			// Subtracting the transformed origin keeps the axis a direction. The third SpiralNode
			// argument is the center moved along that axis.
			GarlaDor.Geometry3d.Vector rotationVector = new GarlaDor.Geometry3d.Vector(matrixToCurrent.Transform(pointList[pointIndex + 2]) - originVector);

			double totalRotation = pointList[pointIndex + 3].X;
			double polarAngle = pointList[pointIndex + 3].Y;
			double twistStart = pointList[pointIndex + 4].X;
			double twistEnd = pointList[pointIndex + 4].Y;

			return new SpiralNode(
					startPoint,
					centerPoint,
					centerPoint + rotationVector,
					totalRotation,
					polarAngle,
					twistStart,
					twistEnd);
		}
	}
}
