using System;

using GarlaDor;
using GarlaDor.Datatype;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;
namespace GarlaDor.Drawing
{
	/// <summary>
	/// Drawing library tool: Calculates bounding boxes describing outlines of object having rectangular or curved shapes.
	/// </summary>
	[System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("5FDB158D-8656-4A19-8D25-64784442A81C")]
	internal sealed class Tool_ObjectGeometry
	{
		// axis aligned min and max coordinates private, free operations only on rect type

		static private double MinX (RectangleBoundingBox BoundingBox)
		{
			// Taking the min and max over all four corners is what makes these helpers correct for
			// rotated boxes, whose extreme X or Y can come from any corner.
			return Math.Min (Math.Min (Math.Min (BoundingBox.LowerLeft.X, BoundingBox.LowerRight.X), BoundingBox.UpperLeft.X), BoundingBox.UpperRight.X);
		}

		static private double MaxX (RectangleBoundingBox BoundingBox)
		{
			return Math.Max (Math.Max (Math.Max (BoundingBox.LowerLeft.X, BoundingBox.LowerRight.X), BoundingBox.UpperLeft.X), BoundingBox.UpperRight.X);
		}

		static private double MinY (RectangleBoundingBox BoundingBox)
		{
			return Math.Min (Math.Min (Math.Min (BoundingBox.LowerLeft.Y, BoundingBox.LowerRight.Y), BoundingBox.UpperLeft.Y), BoundingBox.UpperRight.Y);
		}

		static private double MaxY (RectangleBoundingBox BoundingBox)
		{
			return Math.Max (Math.Max (Math.Max (BoundingBox.LowerLeft.Y, BoundingBox.LowerRight.Y), BoundingBox.UpperLeft.Y), BoundingBox.UpperRight.Y);
		}

		//! Calculate min point of rectangle
		/*! Get point for the min (lower left) corner of an arbitrary
		  axis aligned rectangle bounding box.
		  \param BoundingBox The rectangle geometry from which the corner point will be calculated.
		 */
		internal static Point GetMinPoint (RectangleBoundingBox BoundingBox)
		{
			// Only X and Y are set, so the returned point has Z equal to 0.
			return new Point (MinX (BoundingBox), MinY (BoundingBox));
		}

		//! Calculate max point of rectangle
		/*! Get point for the max (upper right) corner of an arbitrary
		  axis aligned rectangle bounding box.
		  \param BoundingBox The rectangle geometry from which the corner point will be calculated.
		 */
		internal static Point GetMaxPoint (RectangleBoundingBox BoundingBox)
		{
			return new Point (MaxX (BoundingBox), MaxY (BoundingBox));
		}

		//! Rotate a point
		/*! This function calcultate the coordinates of the rotated point in 2D space.
		  \param point Point to be rotated.
		  \param angle Angle that defines rotation.
		  \param centerPoint Rotation center point.
		 */
		internal static Point RotatePoint (Point point, double angle, Point centerPoint)
		{
			Point rotatedPoint = new Point ();
			point -= centerPoint;
			// Subtracting the center first and adding it back afterwards rotates about centerPoint
			// rather than the origin. With a positive angle the rotation runs clockwise: (1,0) at
			// pi/2 lands on (0,-1).
			rotatedPoint.X = (point.X) * (Math.Cos (angle)) + (point.Y) * (Math.Sin (angle));
			rotatedPoint.Y = -(point.X) * (Math.Sin (angle)) + (point.Y) * (Math.Cos (angle));
			// Z is not carried through the rotation; the result's Z is only centerPoint.Z.
			return rotatedPoint + centerPoint;
		}

		// General internal angle conversion routines.

		internal static double tool_deg_to_rad (double angleInDegrees)
		{
			// Converts degrees to radians, so 180 gives pi.
			return (Math.PI * angleInDegrees / 180.0);
		}

		internal static double tool_rad_to_deg (double angleInRadians)
		{
			return (angleInRadians * (180.0 / Math.PI));
		}

		// Calculate an axis aligned bounding box for rotated rectangle. Used for e.g. text rotated to angle or gridline labels.

		/// <summary>
		/// Calculate box. Used for example with text rotated to angle or grid line labels.
		/// </summary>
		/// <param name="refBoundingBox">Original bounding box.</param>
		/// <returns>Axis-aligned bounding box.</returns>
		internal static RectangleBoundingBox GetAxisAlignedBoundingBoxFromObjectAlignedBoundingBox (RectangleBoundingBox refBoundingBox)
		{
			// Corner properties are filled through nested initializers, which write X and Y on the
			// Point instances already held by the box. Because of that the setters do not run, and
			// MinPoint and MaxPoint have to be assigned explicitly below.
			RectangleBoundingBox boundingBox = new RectangleBoundingBox () {
				UpperLeft = { X = Tool_ObjectGeometry.MinX (refBoundingBox), Y = Tool_ObjectGeometry.MaxY (refBoundingBox) },
				LowerRight = { X = Tool_ObjectGeometry.MaxX (refBoundingBox), Y = Tool_ObjectGeometry.MinY (refBoundingBox) },
				UpperRight = { X = Tool_ObjectGeometry.MaxX (refBoundingBox), Y = Tool_ObjectGeometry.MaxY (refBoundingBox) },
				LowerLeft = { X = Tool_ObjectGeometry.MinX (refBoundingBox), Y = Tool_ObjectGeometry.MinY (refBoundingBox) }
			};

			boundingBox.MinPoint = boundingBox.LowerLeft;
			boundingBox.MaxPoint = boundingBox.UpperRight;
			// A box rotated 90 degrees from 4 wide by 2 high comes out 2 wide by 4 high.
			boundingBox.Width = Tool_ObjectGeometry.MaxX (refBoundingBox) - Tool_ObjectGeometry.MinX (refBoundingBox);
			boundingBox.Height = Tool_ObjectGeometry.MaxY (refBoundingBox) - Tool_ObjectGeometry.MinY (refBoundingBox);
			return boundingBox;
		}

		// Calculate an bounding box that also includes reference point, used e.g. for dimensions

		/// <summary>
		/// Calculate boundingbox including reference point. Used for example with dimensions.
		/// </summary>
		/// <param name="refBoundingBox">Original bounding box.</param>
		/// <param name="p">Reference point.</param>
		/// <returns>Axis-aligned bounding box.</returns>
		internal static RectangleBoundingBox EnlargeBoundingBoxIfrequiredToContainThisPoint (RectangleBoundingBox refBoundingBox, GarlaDor.Geometry3d.Point p)
		{
			RectangleBoundingBox boundingBox = new RectangleBoundingBox () {
				UpperLeft = { X = Math.Min (refBoundingBox.UpperLeft.X, p.X), Y = Math.Max (refBoundingBox.UpperLeft.Y, p.Y) },
				LowerRight = { X = Math.Max (refBoundingBox.LowerRight.X, p.X), Y = Math.Min (refBoundingBox.LowerRight.Y, p.Y) },
				UpperRight = { X = Math.Max (refBoundingBox.UpperRight.X, p.X), Y = Math.Max (refBoundingBox.UpperRight.Y, p.Y) },
				LowerLeft = { X = Math.Min (refBoundingBox.LowerLeft.X, p.X), Y = Math.Min (refBoundingBox.LowerLeft.Y, p.Y) }
			};

			// Without these two assignments MinPoint and MaxPoint would stay at the origin, since
			// the initializer does not go through the corner setters.
			boundingBox.MinPoint = boundingBox.LowerLeft;
			boundingBox.MaxPoint = boundingBox.UpperRight;
			// Width and Height are computed from the enlarged corners, so they include p.
			boundingBox.Width = Tool_ObjectGeometry.MaxX (boundingBox) - Tool_ObjectGeometry.MinX (boundingBox);
			boundingBox.Height = Tool_ObjectGeometry.MaxY (boundingBox) - Tool_ObjectGeometry.MinY (boundingBox);
			return boundingBox;
		}

		//! Get an axis-aligned bounding box of gridline label
		/*! Some objects are displayed as axis aligned on drawing but their rectangular outline should be calculated
		  as rotated to make it align with original model. The gridline labels are such objects.
		  \param refGridLineLabel Gridline label.
		 */
		internal static RectangleBoundingBox GetAxisAlignedBoundingBox (GridLine.GridLabel refGridLineLabel)
		{
			return Tool_ObjectGeometry.GetAxisAlignedBoundingBoxFromObjectAlignedBoundingBox (Tool_ObjectGeometry.GetObjectBoundingBox (refGridLineLabel));
		}

		//! Get an axis-aligned bounding box of a view
		/*!
		  \param refView View object.
		 */
		internal static RectangleBoundingBox GetAxisAlignedBoundingBox (ViewBase refView)
		{
			return Tool_ObjectGeometry.GetAxisAlignedBoundingBoxFromObjectAlignedBoundingBox (Tool_ObjectGeometry.GetObjectBoundingBox (refView));
		}

		//! Get object bounding box
		/*! Gets the bounding box of a gridline label.
		  \param refGridLineLabel GridLineLabel object.
		  \note Function returns the bounding box in local view coordinates. Origo will be in view's origin.
		  */
		internal static RectangleBoundingBox GetObjectBoundingBox (GridLine.GridLabel refGridLineLabel)
		{
			RectangleBoundingBox boundingBox = new RectangleBoundingBox ();

			// A zero FrameWidth or FrameHeight leaves the label with no extent, and an exception
			// is thrown instead of a degenerate box.
			if (new GarlaDor.Datatype.Double (0) .Equals ((GarlaDor.Datatype.Double)refGridLineLabel.FrameWidth)
					|| new GarlaDor.Datatype.Double (0) .Equals ((GarlaDor.Datatype.Double)refGridLineLabel.FrameHeight)) {
				throw new System.ApplicationException ("The Bounding Box routine failed due to missing Frame values. The Object has to be Selected first.");
			}

			Point point = new Point ();

			// In this routine the "upper" corners take the smaller Y and the "lower" corners the
			// larger Y.
			point.X = refGridLineLabel.CenterPoint.X - refGridLineLabel.FrameWidth / 2;
			point.Y = refGridLineLabel.CenterPoint.Y - refGridLineLabel.FrameHeight / 2;
			boundingBox.UpperLeft = point;

			point = new Point ();
			point.X = refGridLineLabel.CenterPoint.X + refGridLineLabel.FrameWidth / 2;
			point.Y = refGridLineLabel.CenterPoint.Y - refGridLineLabel.FrameHeight / 2;
			boundingBox.UpperRight = point;

			point = new Point ();
			point.X = refGridLineLabel.CenterPoint.X - refGridLineLabel.FrameWidth / 2;
			point.Y = refGridLineLabel.CenterPoint.Y + refGridLineLabel.FrameHeight / 2;
			boundingBox.LowerLeft = point;

			point = new Point ();
			point.X = refGridLineLabel.CenterPoint.X + refGridLineLabel.FrameWidth / 2;
			point.Y = refGridLineLabel.CenterPoint.Y + refGridLineLabel.FrameHeight / 2;
			boundingBox.LowerRight = point;

			boundingBox.Width = refGridLineLabel.FrameWidth;
			boundingBox.Height = refGridLineLabel.FrameHeight;

			return boundingBox;
		}

		//! Get object bounding box
		/*! Gets the bounding box of a view.
		  \param View View object.
		  \note Function returns the bounding box from the view's origin and frame origin.
		  */
		internal static RectangleBoundingBox GetObjectBoundingBox (ViewBase View)
		{
			RectangleBoundingBox boundingBox = new RectangleBoundingBox ();

			Point point = new Point ();

			// The box starts at Origin plus FrameOrigin and extends by Width and Height. Upper
			// corners are the ones with larger Y.
			point.X = View.Origin.X + View.FrameOrigin.X;
			point.Y = View.Origin.Y + View.FrameOrigin.Y + View.Height;
			boundingBox.UpperLeft = point;

			point = new Point ();
			point.X = View.Origin.X + View.FrameOrigin.X + View.Width;
			point.Y = View.Origin.Y + View.FrameOrigin.Y + View.Height;
			boundingBox.UpperRight = point;

			point = new Point ();
			point.X = View.Origin.X + View.FrameOrigin.X;
			point.Y = View.Origin.Y + View.FrameOrigin.Y;
			boundingBox.LowerLeft = point;

			point = new Point ();
			point.X = View.Origin.X + View.FrameOrigin.X + View.Width;
			point.Y = View.Origin.Y + View.FrameOrigin.Y;
			boundingBox.LowerRight = point;

			boundingBox.Width = View.Width;
			boundingBox.Height = View.Height;

			return boundingBox;
		}

		//! Get the upper left corner.
		/*!
		  \param centerPoint Object's insertion point.
		  \param width Width of the square.
		  \param height Height of the square.
		  \param angle Rotation angle.
		 */
		private static Point UpperLeft (Point centerPoint, double width, double height, double angle)
		{
			Point pointUL = new Point (centerPoint);
			pointUL.X -= width / 2;
			pointUL.Y += height / 2;

			// An angle of exactly zero skips the trigonometry, so axis-aligned corners keep their
			// exact values.
			if (angle != 0) {
				pointUL = RotatePoint (pointUL, angle, centerPoint);
			}

			return pointUL;
		}

		//! Get the upper right corner.
		/*!
		  \param centerPoint Object's insertion point.
		  \param width Width of the square.
		  \param height Height of the square.
		  \param angle Rotation angle.
		 */
		private static Point UpperRight (Point centerPoint, double width, double height, double angle)
		{
			Point pointUR = new Point (centerPoint);
			pointUR.X += width / 2;
			pointUR.Y += height / 2;

			if (angle != 0) {
				pointUR = RotatePoint (pointUR, angle, centerPoint);
			}

			return pointUR;
		}

		//! Get the lower left corner.
		/*!
		  \param centerPoint Object's insertion point.
		  \param width Width of the square.
		  \param height Height of the square.
		  \param angle Rotation angle.
		 */
		private static Point LowerLeft (Point centerPoint, double width, double height, double angle)
		{
			Point pointLL = new Point (centerPoint);
			pointLL.X -= width / 2;
			pointLL.Y -= height / 2;

			if (angle != 0) {
				pointLL = RotatePoint (pointLL, angle, centerPoint);
			}

			return pointLL;
		}

		//! Get the lower right corner.
		/*!
		  \param centerPoint Object's insertion point.
		  \param width Width of the square.
		  \param height Height of the square.
		  \param angle Rotation angle.
		 */
		private static Point LowerRight (Point centerPoint, double width, double height, double angle)
		{
			Point pointLR = new Point (centerPoint);
			pointLR.X += width / 2;
			pointLR.Y -= height / 2;

			if (angle != 0) {
				pointLR = RotatePoint (pointLR, angle, centerPoint);
			}

			return pointLR;
		}

		//! Calculate bounding box
		/*!
		  \param InsertionPoint Object's insertion point.
		  \param Width Width of the square.
		  \param Height Height of the square.
		  \param Angle Rotation angle.
		 */
		internal static RectangleBoundingBox GetObjectAlignedBoundingBox (Point InsertionPoint, double Width, double Height, double Angle)
		{
			RectangleBoundingBox boundingBox = new RectangleBoundingBox ();

			//the sign of angle is changed so that the angle reflects the angle used when creating the object in model
			double angle = -(Tool_ObjectGeometry.tool_deg_to_rad (Angle));
			boundingBox.AngleToAxis = Angle;
			boundingBox.Width = Width;
			boundingBox.Height = Height;
			// Each corner goes through its setter, which also keeps MinPoint and MaxPoint in step
			// with LowerLeft and UpperRight.
			boundingBox.LowerLeft = LowerLeft (InsertionPoint, Width, Height, angle);
			boundingBox.LowerRight = LowerRight (InsertionPoint, Width, Height, angle);
			boundingBox.UpperLeft = UpperLeft (InsertionPoint, Width, Height, angle);
			boundingBox.UpperRight = UpperRight (InsertionPoint, Width, Height, angle);
			return boundingBox;
		}

		//! Calculate bounding box (2)
		/*!
		  \param InsertionPoint Object's insertion point.
		  \param Width Width of the square.
		  \param Height Height of the square.
		  \param Angle Rotation angle.
		 */
		internal static RectangleBoundingBox GetAxisAlignedBoundingBox (Point InsertionPoint, double Width, double Height, double Angle)
		{
			return GetAxisAlignedBoundingBoxFromObjectAlignedBoundingBox (GetObjectAlignedBoundingBox (
						 InsertionPoint, Width, Height, Angle));
		}

		//! Calculate a rectangular bounding box
		/*!  Calculate a rectangular box around a line defined by given points using a depth given in both directions separately.
		  \param StartPoint Start point of the line.
		  \param EndPoint End point of the line.
		  \param DepthUp Depth above the line.
		  \param DepthDown Depth below the line.
		 */
		internal static RectangleBoundingBox GetObjectAlignedBoundingBox (Point StartPoint, Point EndPoint,
				double DepthUp, double DepthDown)
		{
			RectangleBoundingBox boundingBox = null;

			// The method returns null when the two points coincide or when the total depth is
			// 0.0001 or smaller.
			if ((StartPoint != EndPoint) && (Math.Abs (DepthUp + DepthDown) > 0.0001)) {
				boundingBox = new RectangleBoundingBox ();
				Vector directionVector = new Vector (EndPoint - StartPoint);
				// Rotating the direction by 90 degrees in XY gives the side normal, and Normalize
				// scales it to the requested depth.
				Vector depthVector = new Vector (-directionVector.Y, directionVector.X, 0);
				depthVector.Normalize (DepthUp);
				boundingBox.MaxPoint = EndPoint + depthVector;

				// The same vector is normalized again to DepthDown and applied from the start
				// point in the opposite direction.
				depthVector.Normalize (DepthDown);
				boundingBox.MinPoint = StartPoint - depthVector;
			}

			return boundingBox;
		}

		/// <summary>
		/// Calculate center of circle defined by three points.
		/// </summary>
		/// <remarks>
		/// http://browser.geometryalgorithms.com/?algorithm=Circle3P.
		/// </remarks>
		/// <param name="StartArcPoint">Start point for arc.</param>
		/// <param name="MiddleArcPoint">Midpoint for arc.</param>
		/// <param name="EndArcPoint">End point for arc.</param>
		/// <returns>Center point of the circle.</returns>
		internal static Point GetCircleCenterByThreePoints (Point StartArcPoint, Point MiddleArcPoint, Point EndArcPoint)
		{
			Point retPoint = null;
			Vector vector1 = new Vector (MiddleArcPoint - StartArcPoint);
			Vector vector2 = new Vector (EndArcPoint - StartArcPoint);

			Vector depthVector1 = new Vector (-vector1.Y, vector1.X, 0);
			Vector depthVector2 = new Vector (-vector2.Y, vector2.X, 0);

			// Each perpendicular bisector passes through the midpoint of a chord and runs along
			// that chord's rotated direction. The circle center is where the two bisectors cross.
			Point point1 = (1.0 / 2.0) * new Vector (StartArcPoint + MiddleArcPoint);
			Vector vector3 = (1.0 / 2.0) * new Vector (StartArcPoint + EndArcPoint);

			GarlaDor.Geometry3d.Line line1 = new GarlaDor.Geometry3d.Line (point1, depthVector1);
			GarlaDor.Geometry3d.Line line2 = new GarlaDor.Geometry3d.Line (vector3, depthVector2);

			LineSegment lineSegment = Intersection.LineToLine (line1, line2);

			// A result is produced only when the lines truly intersect in a single point.
			// Collinear input points make the lines parallel, and the method then returns null.
			if ((lineSegment != null) && (lineSegment.Point1 == lineSegment.Point2)) {
				retPoint = lineSegment.Point1;
			}

			return retPoint;
		}

		//! Calculate extrema of curved box
		/*! Calculate a rectangular box around a circular arc defined by given points using a depth given in both directions separately.
		  \param ArcPoint1 Start point of the arc.
		  \param ArcPoint2 Middle point of the arc.
		  \param ArcPoint3 End point of the arc.
		  \param DepthUp Depth above the arc.
		  \param DepthDown Depth below the arc.
		  \param ExtremaMin The lower left corner of the calculated rectangle.
		  \param ExtremaMax The upper right corner of the calculated rectangle.
		 */
		internal static bool GetExtremaOfCurvedBox (Point ArcPoint1, Point ArcPoint2, Point ArcPoint3,
				double DepthUp, double DepthDown,
				out Point ExtremaMin, out Point ExtremaMax)
		{
			bool success = false;
			ExtremaMin = null;
			ExtremaMax = null;

			Point centerPoint = GetCircleCenterByThreePoints (ArcPoint1, ArcPoint2, ArcPoint3);

			// Without a center the out points stay null and the method returns false.
			if (centerPoint != null) {
				GeometricPlane last = new GeometricPlane (ArcPoint1, new Vector (ArcPoint2 - ArcPoint1), new Vector (ArcPoint3 - ArcPoint1));
				Vector pleaseVector = last.GetNormal ();

				//arc should always be calculated counter clockwise
				Vector depthVector = new Vector ();
				Vector depthVector2 = new Vector ();
				// The sign of the plane normal's Z tells the winding of the three points. Flipping
				// the radial vectors for clockwise input keeps DepthUp on the same side as for
				// counter-clockwise arcs.
				if (pleaseVector.Z > 0) {
					depthVector = new Vector (ArcPoint3 - centerPoint);
					depthVector2 = new Vector (ArcPoint1 - centerPoint);
				} else {
					depthVector = new Vector (centerPoint - ArcPoint3);
					depthVector2 = new Vector (centerPoint - ArcPoint1);
				}

				// Only the start and end points shifted along their radii are used; the parts of
				// the arc in between are not included in the extrema.
				depthVector.Normalize (DepthUp);
				ExtremaMax = ArcPoint3 + depthVector;
				depthVector2.Normalize (DepthDown);
				ExtremaMin = ArcPoint1 - depthVector2;
				success = true;
			}

			return success;
		}

	}
} // GarlaDor.Drawing namespace end
