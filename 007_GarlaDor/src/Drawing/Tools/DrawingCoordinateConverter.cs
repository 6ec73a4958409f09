/*
 * Maps a point from one drawing view to another by going through sheet coordinates. For a View
 * with visible area restriction boxes, the box edges on each axis are read as alternating span and
 * gap boundaries. Going to the sheet, the code removes the gaps the point has passed, divides by
 * the view scale, adds the shortening offset once per passed gap and adds the origins of the view
 * and its containers. Going into the destination view reverses this: it removes the origins,
 * multiplies by the scale and widens each offset-wide stretch back to the full gap. Other ViewBase
 * kinds get only their bounding box, so no gap handling applies to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.DrawingInternal;

using Point = GarlaDor.Geometry3d.Point;

namespace GarlaDor.Drawing.Tools
{
    /// <summary>
    /// Provides methods for converting coordinates between views in a drawing. 
    /// </summary>
    /// <example>
    /// An example of using DrawingCoordinateCoverter:
    /// <code language="cs">
    /// <![CDATA[
    /// // source and destination views: a detail and its parent sheet.
    /// ViewBase sourceView = (ViewBase) DrawingObject.GetCorrectInstance(detailIdentifier, drawingIdentifier);
    /// ViewBase destView = sourceView.GetView() as ViewBase;
    /// // coordinates of source view origin to be transferred to detail's parent sheet:
    /// Point point = sourceView.Origin;
    /// // converted coordinates:
    /// Point convertedPoint = DrawingCoordinateConverter.Convert(sourceView, destView, point);
    /// ]]>
    /// </code>
    /// </example>
    /// <remarks>
    /// In Drawing Editor transferring coordinates between views does not only consider the view scale. 
    /// Area reserved for view elements on sheet is empty as well as "gap" between two turning lines. 
    /// DrawingCoordinateConverter tries to count in effect of these areas.
    /// Please note that this is not intended to be a perfect mapper between views. The results might vary slightly between views.
    /// For example, try to transfer the an angular dimension from sheet to inside of a detail and then back to the sheet, 
    /// modified value will be tiny bit different than if you would use this tool first.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Serializable]
    [System.Runtime.InteropServices.Guid("444B685A-99F0-4960-BEE8-3FD5658AD11F")]
    public class DrawingCoordinateConverter
    {
        /// <summary>
        /// Converts a single coordiante between two views.
        /// </summary>
        /// <param name="fromView">Source view.</param>
        /// <param name="toView">Destination view.</param>
        /// <param name="point">Point coordinates in the source view.</param>
        /// <returns>Point coordinates in the destination view.</returns>
        public static Point Convert(ViewBase fromView, ViewBase toView, Point point)
        {
            Point convertedPoint = new Point();

            List<double> linePointsXDir = null;
            List<double> linePointsYDir = null;
            List<double> linePointsZDir = null;
            // The source view's boundaries and offset are needed only for the first half; the same
            // variables are then reassigned for the destination view.
            GetBoxes(fromView, out linePointsXDir, out linePointsYDir, out linePointsZDir);
            double viewEmptyAreaOffset = OffsetFromView(fromView);
            convertedPoint = CalculatePointInSheet(fromView, point, linePointsXDir, linePointsYDir, linePointsZDir, viewEmptyAreaOffset);

            // The intermediate convertedPoint is now in sheet coordinates, and the destination
            // view maps it back into its own space.
            GetBoxes(toView, out linePointsXDir, out linePointsYDir, out linePointsZDir);
            viewEmptyAreaOffset = OffsetFromView(toView);
            convertedPoint = CalculatePointInView(toView, convertedPoint, linePointsXDir, linePointsYDir, linePointsZDir, viewEmptyAreaOffset);
            return convertedPoint;
        }

        /// <summary>
        /// Converts multiple coordinates between two views.
        /// </summary>
        /// <param name="fromView">Source view.</param>
        /// <param name="toView">Destination view.</param>
        /// <param name="pointList">Point coordinates in the source view.</param>
        /// <returns>List of point coordinates in the destination view.</returns>
        public static PointList Convert(ViewBase fromView, ViewBase toView, PointList pointList)
        {
            Point point = null;
            PointList list = new PointList();
            List<double> fromLinePointsXDir = null;
            List<double> fromLinePointsYDir = null;
            List<double> fromLinePointsZDir = null;
            List<double> toLinePointsXDir = null;
            List<double> toLinePointsYDir = null;
            List<double> toLinePointsZDir = null;

            // Boundaries and offsets for both views are computed once, outside the loop, because
            // they do not depend on the point.
            GetBoxes(fromView, out fromLinePointsXDir, out fromLinePointsYDir, out fromLinePointsZDir);
            GetBoxes(toView, out toLinePointsXDir, out toLinePointsYDir, out toLinePointsZDir);
            double fromViewEmptyAreaOffset = OffsetFromView(fromView);
            double toViewEmptyAreaOffset = OffsetFromView(toView);

            for (int i = 0; i < pointList.Count; i++)
            {
                point = CalculatePointInSheet(fromView, pointList[i], fromLinePointsXDir, fromLinePointsYDir, fromLinePointsZDir, fromViewEmptyAreaOffset);
                point = CalculatePointInView(toView, point, toLinePointsXDir, toLinePointsYDir, toLinePointsZDir, toViewEmptyAreaOffset);
                list.Add(point);
            }

            return list;
        }

        /// <summary>
        /// Returns per-axis boundary lists sorted ascending with exact duplicates removed. For a
        /// View, the min and max of every restriction box go in, so two boxes [0,100] and [150,300]
        /// on X give [0,100,150,300], where 100 to 150 is the gap. Any other view gets just its
        /// bounding box min and max, so it has two entries per axis. A null view leaves all three
        /// lists empty.
        /// </summary>
        private static bool GetBoxes(ViewBase currViewBase, out List<double> linePointsXDir, out List<double> linePointsYDir, out List<double> linePointsZDir)
        {
            bool isView = false;
            linePointsXDir = new List<double>();
            linePointsYDir = new List<double>();
            linePointsZDir = new List<double>();
            if (currViewBase != null)
            {
                if (currViewBase is View)
                {
                    IEnumerator visibleAreaRestrictionBoxes = (currViewBase as View).GetVisibleAreaRestrictionBoxes();
                    AABB current = null;
                    while (visibleAreaRestrictionBoxes.MoveNext())
                    {
                        current = visibleAreaRestrictionBoxes.Current as AABB;
                        // Enumerated items that are not AABB are skipped rather than failing.
                        if (current == null)
                        {
                            continue;
                        }
                        if (!linePointsXDir.Contains(current.MinPoint.X))
                        {
                            linePointsXDir.Add(current.MinPoint.X);
                        }
                        if (!linePointsYDir.Contains(current.MinPoint.Y))
                        {
                            linePointsYDir.Add(current.MinPoint.Y);
                        }
                        if (!linePointsZDir.Contains(current.MinPoint.Z))
                        {
                            linePointsZDir.Add(current.MinPoint.Z);
                        }
                        if (!linePointsXDir.Contains(current.MaxPoint.X))
                        {
                            linePointsXDir.Add(current.MaxPoint.X);
                        }
                        if (!linePointsYDir.Contains(current.MaxPoint.Y))
                        {
                            linePointsYDir.Add(current.MaxPoint.Y);
                        }
                        if (!linePointsZDir.Contains(current.MaxPoint.Z))
                        {
                            linePointsZDir.Add(current.MaxPoint.Z);
                        }
                    }
                    // The gap logic pairs neighbouring entries, so the lists must be ascending.
                    linePointsXDir.Sort();
                    linePointsYDir.Sort();
                    linePointsZDir.Sort();
                    isView = true;
                }
                else
                {
                    AABB aaBB = currViewBase.GetAxisAlignedBoundingBox();
                    linePointsXDir.Add(aaBB.MinPoint.X);
                    linePointsXDir.Add(aaBB.MaxPoint.X);
                    linePointsYDir.Add(aaBB.MinPoint.Y);
                    linePointsYDir.Add(aaBB.MaxPoint.Y);
                    linePointsZDir.Add(aaBB.MinPoint.Z);
                    linePointsZDir.Add(aaBB.MaxPoint.Z);
                }
            }
            return isView;
        }

        /// <summary>
        /// Only a View has a shortening offset. It is the width, in sheet units, that one removed
        /// gap takes on the sheet, and it is zero for other views.
        /// </summary>
        private static double OffsetFromView(ViewBase view)
        {
            double offset = 0.0;
            if (view is View)
            {
                offset = (view as View).Attributes.Shortening.Offset;
            }
            else
            {
                offset = 0.0;
            }
            return offset;
        }

        /// <summary>
        /// Works out, along one axis, how much of the gaps below origPoint to remove (moveVector)
        /// and how many gaps that is, counting a partial gap as a fraction (emptyAreaOffsetFactor).
        /// linePoints[0..1] is the first span, then each odd i makes [i-2, i-1] a gap and [i-1, i]
        /// the following span. With [0,100,150,300] and 200, the whole 50-wide gap is passed, so
        /// moveVector is 50 and the factor is 1. Returns false when the point lies in the first
        /// span or beyond the last line.
        /// </summary>
        private static bool PointInSheet(double origPoint, List<double> linePoints, ref double moveVector, ref double emptyAreaOffsetFactor)
        {
            bool done = false;
            moveVector = 0.0;
            emptyAreaOffsetFactor = 0.0;
            // With two or fewer lines, or a point inside the first span, nothing is removed and
            // both outputs stay zero.
            if ((linePoints.Count > 2) && (origPoint > linePoints[1]))
            {
                for (int i = 3; (!done && (i < linePoints.Count)); i += 2)
                {
                    double gapLength = linePoints[i - 1] - linePoints[i - 2];
                    // The point lies inside this gap, so only the part of the gap below it is
                    // removed, and the factor gets the fraction of the gap covered.
                    if (origPoint < linePoints[i - 1])
                    {
                        moveVector = moveVector + (origPoint - linePoints[i - 2]);
                        emptyAreaOffsetFactor = emptyAreaOffsetFactor + ((origPoint - linePoints[i - 2]) / gapLength);
                        done = true;
                    }
                    else
                    {
                        // The whole gap lies below the point. The loop goes on only if the point
                        // is also past the span that follows it.
                        moveVector = moveVector + gapLength;
                        emptyAreaOffsetFactor = emptyAreaOffsetFactor + 1.0;
                        if (origPoint <= linePoints[i])
                        {
                            done = true;
                        }
                    }
                }
            }
            return done;
        }

        /// <summary>
        /// Maps a view point to sheet coordinates. Continuing the [0,100,150,300] example with
        /// x=200, scale 10 and offset 2: (200-50)/10 is 15, plus 2*1 gives 17, and then the view
        /// origin and the container origins are added.
        /// </summary>
        private static Point CalculatePointInSheet(ViewBase view, Point origPoint, List<double> xDir, List<double> yDir, List<double> zDir, double emptyAreaOffsetMM)
        {
            double scale = 1.0;
            Vector gapLengths = new Vector();
            Point p = new Point();
            Point gapFactors = new Point();
            Vector selfVector = new Vector();
            if (view is View)
            {
                scale = (view as View).Attributes.Scale;
            }
            else
            {
                scale = 1.0;
            }
            // The X and Y results are combined, but nothing reads the combined result, and the Z
            // result is ignored.
            bool inside = PointInSheet(origPoint.X, (List<double>)xDir, ref gapLengths.X, ref gapFactors.X);
            inside &= PointInSheet(origPoint.Y, (List<double>)yDir, ref gapLengths.Y, ref gapFactors.Y);
            PointInSheet(origPoint.Z, (List<double>)zDir, ref gapLengths.Z, ref gapFactors.Z);
            // Gaps are removed in view units before dividing by scale, while the offset is added
            // after dividing, so it stays in sheet units.
            p = origPoint - gapLengths;
            p.X = p.X / scale;
            p.Y = p.Y / scale;
            p.Z = p.Z / scale;
            p.X = p.X + (emptyAreaOffsetMM * gapFactors.X);
            p.Y = p.Y + (emptyAreaOffsetMM * gapFactors.Y);
            p.Z = p.Z + (emptyAreaOffsetMM * gapFactors.Z);
            // Adding the container origins after the view origin places the point relative to the
            // sheet rather than to the parent view.
            selfVector = CalculateContainerViewOffset(view);
            return ((p + view.Origin) + selfVector);
        }

        /// <summary>
        /// Inverse of PointInSheet for one axis. sheetDistance follows the compressed layout, where
        /// each gap is viewEmptyAreaOffset wide, and viewDistance follows the real layout, where it
        /// is gapLength wide. Both start at the first span's length.
        /// </summary>
        private static double PointInView(double origPoint, List<double> linePoints, double viewEmptyAreaOffset)
        {
            double result = 0.0;
            // A point in the first span, or with too few lines to contain a gap, is already in
            // view coordinates and is returned unchanged.
            if ((linePoints.Count > 2) && (origPoint > linePoints[1]))
            {
                bool done = false;
                double pointDistance = Math.Abs((double)(origPoint - linePoints[0]));
                double sheetDistance = Math.Abs((double)(linePoints[1] - linePoints[0]));
                double viewDistance = sheetDistance;
                for (int i = 3; (!done && (i < linePoints.Count)); i += 2)
                {
                    double gapLength = Math.Abs((double)(linePoints[i - 1] - linePoints[i - 2]));
                    double spanLength = Math.Abs((double)(linePoints[i] - linePoints[i - 1]));
                    // The point is past this compressed gap and the span after it, so both
                    // distances advance by a full step.
                    if (pointDistance > (((sheetDistance + viewEmptyAreaOffset) + spanLength)))
                    {
                        sheetDistance += viewEmptyAreaOffset + spanLength;
                        viewDistance += gapLength + spanLength;
                    }
                    else
                    {
                        // The point falls in the compressed gap, and its fraction of the offset is
                        // stretched across the real gap length.
                        if (pointDistance < (sheetDistance + viewEmptyAreaOffset))
                        {
                            viewDistance += ((pointDistance - sheetDistance) / viewEmptyAreaOffset) * gapLength;
                        }
                        else
                        {
                            // The point falls in the span after the gap: the gap is crossed in
                            // full and the rest of the distance is kept as it is.
                            sheetDistance += viewEmptyAreaOffset;
                            viewDistance += gapLength + (pointDistance - sheetDistance);
                        }
                        done = true;
                    }
                }
                // When the point lies past the last span, the distance left over is added without
                // any scaling.
                if (!done)
                {
                    viewDistance += pointDistance - sheetDistance;
                }
                result = linePoints[0] + viewDistance;
            }
            else
            {
                result = origPoint;
            }
            return result;
        }

        /// <summary>
        /// Maps a sheet point into this view. It subtracts the view origin and the container
        /// origins, scales up, and then reinserts the gaps. Continuing the example, 17 times 10 is
        /// 170 and the scaled offset is 20. PointInView crosses 100, then a 50-wide gap for 20 of
        /// compressed distance, then 50 more, giving back 200.
        /// </summary>
        private static Point CalculatePointInView(ViewBase view, Point origPoint, List<double> xDir, List<double> yDir, List<double> zDir, double emptyAreaOffset)
        {
            Point point = new Point();
            Point scaledPoint = null;
            double scale = 1.0;
            double scaledEmptyAreaOffset = 1.0;
            Vector parentOffset = null;
            if (view is View)
            {
                scale = ((view as View).Attributes.Scale);
            }
            else
            {
                scale = 1.0;
            }
            // The container offset is scaled together with the point, so the result equals
            // (origPoint - Origin - containers) * scale, undoing CalculatePointInSheet.
            parentOffset = CalculateContainerViewOffset(view);
            parentOffset *= scale;
            scaledPoint = new Point((origPoint.X - view.Origin.X) * scale - parentOffset.X, (origPoint.Y - view.Origin.Y) * scale - parentOffset.Y, (origPoint.Z - view.Origin.Z) * scale - parentOffset.Z);
            // The offset was added after dividing by scale on the way to the sheet, so in scaled
            // view units it becomes offset * scale wide.
            scaledEmptyAreaOffset = emptyAreaOffset * scale;
            point.X += PointInView(scaledPoint.X, (List<double>)xDir, scaledEmptyAreaOffset);
            point.Y += PointInView(scaledPoint.Y, (List<double>)yDir, scaledEmptyAreaOffset);
            point.Z += PointInView(scaledPoint.Z, (List<double>)zDir, scaledEmptyAreaOffset);
            return point;
        }

        /// <summary>
        /// Sums the origins of every view returned by successive GetView calls, starting from the
        /// parent of the given view, until GetView returns null.
        /// </summary>
        private static Vector CalculateContainerViewOffset(ViewBase view)
        {
            Vector selfVector = new Vector();
            for (ViewBase viewBase = view.GetView(); viewBase != null; viewBase = viewBase.GetView())
            {
                selfVector.X += viewBase.Origin.X;
                selfVector.Y += viewBase.Origin.Y;
                selfVector.Z += viewBase.Origin.Z;
            }
            return selfVector;
        }
    }
}
