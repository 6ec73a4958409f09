/*
 * Builds and measures circular arcs in 3D. ArcTools constructs arcs from a radius or a center, and
 * finds an arc's center, normal, sweep angle, middle point and bulge ratio from three points.
 * Near-collinear input is handled as a straight degenerate case through AreArcPointsCollinear. The
 * three-point helpers build on each other: the center from GetArcCenterPointUsing3Points feeds
 * GetArcNormal, which feeds GetArcAngleBy3Points, which feeds GetBulgeToWidthRatio. AsyncFlag
 * holds one global settable boolean, and dotIdentifierToGUID_t marshals an identifier and a
 * 64-character GUID string to one exported lookup used in both directions.
 */
using System;
using GarlaDor.Geometry3d;

namespace GarlaDor.Helper
{
    public static class AsyncFlag
    {
        /// <summary>
        /// Process-wide value; only SetAsyncInvoke writes it, and only code in the same assembly
        /// can read it.
        /// </summary>
        internal static bool IsAsyncInvoke { get; private set; }

        public static void SetAsyncInvoke(bool isAsync)
        {
            IsAsyncInvoke = isAsync;
        }
    }
}

namespace GarlaDor.Internal
{
    /// <summary>
    /// Stateless helpers that work only on their arguments; methods that compare lengths use a
    /// local 1e-4 tolerance.
    /// </summary>
    [Serializable]
    public static class ArcTools
    {


        //Return a GarlaDor.Geometry3D Arc defined by start point, end point and radius
        public static GarlaDor.Geometry3d.Arc ConstructArc(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, double radius, bool isLargeArc)
        {
            if (startPoint == null) throw new ArgumentNullException(nameof(startPoint));
            if (endPoint == null) throw new ArgumentNullException(nameof(endPoint));
            // Null points throw ArgumentNullException and a zero or negative radius is rejected
            // before any geometry is computed.
            if (radius <= 0) throw new ArgumentOutOfRangeException(nameof(radius), "Radius must be positive.");

            const double eps = 1e-4;
            // angleEps is one tenth of a degree (π/1800), used only to keep angles within that
            // margin of 0 and π out of the large-arc normal flip.
            const double angleEps = Math.PI / 1800.0;
            double chord = GarlaDor.Geometry3d.Distance.PointToPoint(startPoint, endPoint);

            // Degenerate chord: zero-length "arc"
            if (chord < eps)
                return new GarlaDor.Geometry3d.Arc(startPoint, endPoint, startPoint);

            double halfChord = 0.5 * chord;
            // Radii up to eps below half the chord are still accepted; the Math.Max below then
            // clamps the negative root argument to zero, so the center lands on the chord
            // midpoint.
            if (radius < halfChord - eps)
                throw new ArgumentOutOfRangeException(nameof(radius),
                    $"Radius ({radius}) is too small for chord length ({chord}). Minimum is {halfChord}.");

            var middle = 0.5 * new GarlaDor.Geometry3d.Vector(startPoint + endPoint);
            var chordDir = new GarlaDor.Geometry3d.Vector(endPoint - startPoint).GetNormal();

            // Stable perpendicular: cross(Z, d); if near-zero, retry cross(X, d)
            var perp = Tekla.Common.Geometry.UnitVector3.UnitZ.ToVector().Cross(chordDir);
            // Z × d is zero only when the chord runs along Z, so the X axis is used instead.
            if (perp.GetLength() < eps)
                perp = Tekla.Common.Geometry.UnitVector3.UnitX.ToVector().Cross(chordDir);
            var perpDir = perp.GetNormal();

            double halfChordLen = 0.5 * chord;
            // Distance from chord midpoint to center by Pythagoras, e.g. start (0,0,0), end
            // (10,0,0), radius 13: half chord 5, sqrt(169 − 25) = 12.
            double distFromMiddleToCenter = Math.Sqrt(Math.Max(0.0, radius * radius - halfChordLen * halfChordLen));

            // The center is always placed on the −perpDir side of the chord; in the example Z × X
            // = (0,1,0), so the center is (5,−12,0). isLargeArc does not move the center, it only
            // changes extent and normal.
            var centerPoint = (GarlaDor.Geometry3d.Point)middle - (GarlaDor.Geometry3d.Point)(perpDir * distFromMiddleToCenter);

            var start = new GarlaDor.Geometry3d.Vector(startPoint - centerPoint).GetNormal();
            var end = new GarlaDor.Geometry3d.Vector(endPoint - centerPoint).GetNormal();

            // In the example the unit vectors (−5,12,0)/13 and (5,12,0)/13 give cos = 119/169,
            // about 0.775 rad; the clamps keep the value within [0, 2π].
            double angle = start.GetAngleBetween(end);
            if (angle < 0) angle = 0;
            if (angle > 2 * Math.PI) angle = 2 * Math.PI;

            // The small arc sweeps angle and the large arc sweeps the rest of the circle: 0.775 or
            // about 5.508 rad in the example.
            double arcExtent = isLargeArc ? (2 * Math.PI - angle) : angle;

            // Orientation normal: choose sign so normal aligns with start->end cross product
            var cross = start.Cross(end);
            GarlaDor.Geometry3d.Vector normal;
            // At a half circle, where the radius equals half the chord, start and end are
            // opposite, the cross product vanishes and a perpendicular to start is used instead.
            if (cross.GetLength() < eps)
            {
                normal = SelectStablePerpendicular(start);
            }
            else
            {
                normal = cross.GetNormal();
            }

            // Flip normal for large arcs if needed
            if (isLargeArc && angle > angleEps && angle < Math.PI - angleEps)
                normal = -1.0 * normal;

            // In the example start × end is (0,0,−120), so the small arc turns about −Z and the
            // large arc, after the flip, about +Z; center, start, normal and extent are passed to
            // Arc.
            return new GarlaDor.Geometry3d.Arc(centerPoint, startPoint, normal, arcExtent);
        }

        //Return a GarlaDor.Geometry3D Arc defined by start point, end point and center point
        public static GarlaDor.Geometry3d.Arc ConstructArc(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point centerPoint)
        {
            if (startPoint == null) throw new ArgumentNullException(nameof(startPoint));
            if (endPoint == null) throw new ArgumentNullException(nameof(endPoint));
            if (centerPoint == null) throw new ArgumentNullException(nameof(centerPoint));

            const double eps = 1e-4;

            double r1 = GarlaDor.Geometry3d.Distance.PointToPoint(startPoint, centerPoint);
            double r2 = GarlaDor.Geometry3d.Distance.PointToPoint(endPoint, centerPoint);

            // Both radii must exceed eps and agree within eps, e.g. center (0,0,0), start
            // (10,0,0): end (0,10.00005,0) passes but end (0,10.001,0) throws.
            if (r1 < eps || r2 < eps)
                throw new ArgumentException("Start or end lies too close to center; radius is ill-defined.");

            if (Math.Abs(r1 - r2) > eps)
                throw new ArgumentException("Start and end points must be equidistant from center.");

            // If the points are collinear, treat as straight-like degenerate arc
            if (AreArcPointsCollinear(startPoint, endPoint, centerPoint))
                return new GarlaDor.Geometry3d.Arc(startPoint, endPoint, startPoint);

            var a = new GarlaDor.Geometry3d.Vector(startPoint - centerPoint).GetNormal();
            var b = new GarlaDor.Geometry3d.Vector(endPoint - centerPoint).GetNormal();

            // Fold-safe normal derivation
            var cross = a.Cross(b);
            // Parallel or opposite start and end directions give a near-zero cross product, and
            // the normal then comes from SelectStablePerpendicular.
            bool isFolded = cross.GetLength() < eps;
            GarlaDor.Geometry3d.Vector normal = isFolded ? SelectStablePerpendicular(a) : cross.GetNormal();

            // Direction from center to the middle point of the arc
            var bisector = new GarlaDor.Geometry3d.Point(a) + b;
            // The bisector of a and b points at the middle of the shorter way round, so the
            // three-point arc built here never exceeds a half circle; e.g. a (1,0,0), b (0,1,0)
            // gives direction (1,1,0)/√2.
            var middleDirection = isFolded ? normal.Cross(a).GetNormal() : new GarlaDor.Geometry3d.Vector(bisector).GetNormal();
            // With radius 10 in that example the middle point is about (7.07,7.07,0) from the
            // center; normal is used only for the folded direction.
            var middlePoint = centerPoint + middleDirection * r1;

            return new GarlaDor.Geometry3d.Arc(startPoint, endPoint, middlePoint);
        }

        // Helper: choose a stable perpendicular direction for a unit vector v
        private static GarlaDor.Geometry3d.Vector SelectStablePerpendicular(GarlaDor.Geometry3d.Vector v)
        {
            const double eps = 1e-4;

            // Try Z x v
            var candidate = Tekla.Common.Geometry.UnitVector3.UnitZ.ToVector().Cross(v);
            // v must be non-zero; Z × v vanishes only when v lies along Z, and then X × v gives a
            // perpendicular.
            if (candidate.GetLength() < eps)
            {
                // Fallback X x v
                candidate = Tekla.Common.Geometry.UnitVector3.UnitX.ToVector().Cross(v);
            }
            // Normalized, so callers get a unit vector from either branch.
            return candidate.GetNormal();
        }

        //Return center point of arc defined by start point, end point and a point on the arc
        public static GarlaDor.Geometry3d.Point GetArcCenterPointUsing3Points(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point pointOnArc)
        {
            // Collinear points define no circle; GetArcNormal, GetArcAngleBy3Points and
            // GetBulgeToWidthRatio test collinearity themselves before calling this.
            if (AreArcPointsCollinear(startPoint, endPoint, pointOnArc))
            {
                return startPoint; // Arc is a straight line
            }

            // The plane through the three points supplies the normal that turns each chord into
            // its perpendicular bisector within that plane.
            var arcPlane = new Tekla.Common.Geometry.Plane3(endPoint.ToVector3(), startPoint.ToVector3(), pointOnArc.ToVector3());

            var normal = arcPlane.Normal;
            var vectorToOrigin = new GarlaDor.Geometry3d.Vector(startPoint - pointOnArc);
            var vectorToEndPoint = new GarlaDor.Geometry3d.Vector(endPoint - pointOnArc);

            // Crossing with the plane normal turns each chord a quarter turn inside the plane,
            // giving the direction of its perpendicular bisector.
            var vectorPerpendicularToStartPoint = normal.ToVector().Cross(vectorToOrigin);
            var vectorPerpendicularToEndPoint = normal.ToVector().Cross(vectorToEndPoint);

            // Midpoints of the chords start–pointOnArc and end–pointOnArc, through which the
            // bisectors pass.
            var middlePointToStartPoint = 0.5 * (startPoint.ToVector3() + pointOnArc.ToVector3());
            var middlePointToMiddlePoint = 0.5 * (endPoint.ToVector3() + pointOnArc.ToVector3());

            var startLine = new GarlaDor.Geometry3d.Line(middlePointToStartPoint.ToPoint(), vectorPerpendicularToStartPoint);
            var endLine = new GarlaDor.Geometry3d.Line(middlePointToMiddlePoint.ToPoint(), vectorPerpendicularToEndPoint);

            // The bisectors meet at the circle's center; e.g. start (10,0,0), end (−10,0,0),
            // pointOnArc (0,10,0): midpoints (5,5,0) and (−5,5,0), directions along (1,1,0) and
            // (1,−1,0), meeting at the origin. Point1 of the returned result is taken.
            return GarlaDor.Geometry3d.Intersection.LineToLine(startLine, endLine).Point1;
        }

        /// <summary>
        /// pointOnTangent fixes the tangent at startPoint; the center lies both on the line through
        /// startPoint perpendicular to that tangent and on the chord's perpendicular bisector, and
        /// the plane normal comes back in arcNormal.
        /// </summary>
        public static GarlaDor.Geometry3d.Point GetArcCenterPointFromTangent(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point pointOnTangent, out GarlaDor.Geometry3d.Vector arcNormal)
        {
            if (AreArcPointsCollinear(startPoint, endPoint, pointOnTangent))
            {
                // UnitX is a fixed normal for the straight case.
                arcNormal = Tekla.Common.Geometry.UnitVector3.UnitX.ToVector();
                return startPoint; // Arc is a straight line
            }

            var arcPlane = new Tekla.Common.Geometry.Plane3(startPoint.ToVector3(), endPoint.ToVector3(), pointOnTangent.ToVector3());
            arcNormal = arcPlane.Normal.ToVector();
            // (start − pointOnTangent) × normal turns the tangent a quarter turn in the arc plane,
            // so tangentLine runs through startPoint towards the center.
            var vectorPerpendicularToTangent = new GarlaDor.Geometry3d.Vector(startPoint - pointOnTangent).Cross(arcNormal);
            var tangentLine = new GarlaDor.Geometry3d.Line(startPoint, vectorPerpendicularToTangent);

            var vectorPerpendicularToStartPoint = new GarlaDor.Geometry3d.Vector(startPoint - endPoint).Cross(arcNormal);
            var middlePointToStartPoint = 0.5 * new GarlaDor.Geometry3d.Vector(startPoint + endPoint);
            // Perpendicular bisector of the chord start–end.
            var tStartLine = new GarlaDor.Geometry3d.Line(middlePointToStartPoint, vectorPerpendicularToStartPoint);

            // Parallel lines have no single intersection, and the chord midpoint is returned
            // instead.
            if (GarlaDor.Geometry3d.Parallel.LineToLine(tangentLine, tStartLine))
            {
                return middlePointToStartPoint;
            }

            // Example: start (0,0,0), end (10,0,0), pointOnTangent (0,5,0): the radius line is the
            // X axis and the bisector is x = 5, so the center is (5,0,0).
            var ctrPoint = GarlaDor.Geometry3d.Intersection.LineToLine(tangentLine, tStartLine).Point1;

            var newVector = new GarlaDor.Geometry3d.Vector(startPoint - ctrPoint);

            // The normal is flipped when the center lies on the vectorPerpendicularToTangent side
            // of startPoint, tying its sign to which side of the tangent the center falls.
            if (vectorPerpendicularToTangent.Dot(newVector) < 0)
            {
                arcNormal = -1.0 * arcNormal;
            }

            return ctrPoint;
        }


        public static GarlaDor.Geometry3d.Point GetArcMiddlePoint(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point centerPoint, GarlaDor.Geometry3d.Vector normal)
        {
            // Any null argument yields a default-constructed Point rather than an exception.
            if (startPoint == null || endPoint == null || centerPoint == null || normal == null)
                return new GarlaDor.Geometry3d.Point();

            double radius = GarlaDor.Geometry3d.Distance.PointToPoint(startPoint, centerPoint);

            // A radius below 1e-4 leaves no direction from the center, so the chord midpoint is
            // returned.
            if (radius < 0.0001)
                return 0.5 * new GarlaDor.Geometry3d.Vector(startPoint + endPoint);

            // normal is used only for direction, so a non-unit argument is accepted.
            normal = normal.GetNormal();

            var v1 = new GarlaDor.Geometry3d.Vector(startPoint - centerPoint).GetNormal();
            var v2 = new GarlaDor.Geometry3d.Vector(endPoint - centerPoint).GetNormal();

            // For collinear points the middle is placed a quarter turn from start around normal,
            // at the full radius.
            if (AreArcPointsCollinear(startPoint, endPoint, centerPoint))
                return centerPoint + radius * normal.Cross(v1).GetNormal();

            // The direction from the center through the chord midpoint points to the middle of the
            // shorter way round.
            var middlePointOnArc = new GarlaDor.Geometry3d.Vector(0.5 * new GarlaDor.Geometry3d.Vector(startPoint + endPoint) - centerPoint).GetNormal();
            var cross = v1.Cross(v2).GetNormal();
            // If normal opposes start × end, the arc runs the long way and the direction is
            // reversed: center origin, start (10,0,0), end (0,10,0) gives (7.07,7.07,0) with
            // normal +Z and (−7.07,−7.07,0) with normal −Z.
            if (normal.Dot(cross) < 0)
            {
                middlePointOnArc = -1.0 * middlePointOnArc;
            }
            return centerPoint + radius * middlePointOnArc;
        }


        public static GarlaDor.Geometry3d.Vector GetArcNormal(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point pointOnArc)
        {
            // Collinear input returns a fixed UnitX.
            if (AreArcPointsCollinear(startPoint, endPoint, pointOnArc))
                return Tekla.Common.Geometry.UnitVector3.UnitX.ToVector();

            var ctrPoint = GetArcCenterPointUsing3Points(startPoint, endPoint, pointOnArc);
            var v1 = new GarlaDor.Geometry3d.Vector(startPoint - ctrPoint).GetNormal();
            var v2 = new GarlaDor.Geometry3d.Vector(endPoint - ctrPoint).GetNormal();

            Tekla.Common.Geometry.UnitVector3 normal;
            // start × end vanishes for a half circle, where start and end are opposite; then start
            // × pointOnArc sets the orientation instead.
            if (!v1.Cross(v2).ToVector3().TryGetNormalized(out normal))
            {
                var v3 = new GarlaDor.Geometry3d.Vector(pointOnArc - ctrPoint).GetNormal();
                normal = v1.Cross(v3).ToVector3().GetNormalized();
            }

            // The normal is flipped when pointOnArc turns from start the other way, or lies
            // further round than end, meaning the arc takes the long way. With center origin,
            // start (10,0,0), end (0,10,0): pointOnArc (7.07,7.07,0) keeps +Z, while (0,−10,0)
            // flips by the cross test and (−10,0,0) by the angle test.
            var arcAngle = v1.GetAngleBetween(v2);
            var v4 = new GarlaDor.Geometry3d.Vector(pointOnArc - ctrPoint).GetNormal();
            var angleToPointOnArc = v1.GetAngleBetween(v4);

            var cross = v1.Cross(v4);
            // Check if normal needs to be inverted
            if (normal.Dot(cross.ToVector3()) < 0 || angleToPointOnArc > arcAngle)
            {
                normal = (-1 * normal).GetNormalized();
            }
            // The result is the axis about which start turns through pointOnArc to end by the
            // right-hand rule.
            return normal.ToVector();
        }

        public static Tekla.Common.Geometry.Angle GetArcAngleBy3Points(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point pointOnArc, out GarlaDor.Geometry3d.Vector arcNormal)
        {
            if (AreArcPointsCollinear(startPoint, endPoint, pointOnArc))
            {
                arcNormal = Tekla.Common.Geometry.UnitVector3.UnitX.ToVector();
                // Arc is a straight line
                return Tekla.Common.Geometry.Angle.Zero;
            }

            var ctrPoint = GetArcCenterPointUsing3Points(startPoint, endPoint, pointOnArc);

            var v1 = new GarlaDor.Geometry3d.Vector(startPoint - ctrPoint).GetNormal();
            var v2 = new GarlaDor.Geometry3d.Vector(endPoint - ctrPoint).GetNormal();

            arcNormal = GetArcNormal(startPoint, endPoint, pointOnArc);
            var arcNormalCrossV1 = arcNormal.Cross(v1);

            // atan2 of end's components along normal × start and along start gives the signed turn
            // about arcNormal. Negative values are wrapped so the result lies in [0, 2π). For
            // start (10,0,0), end (0,10,0) with normal −Z, normal × start is −Y, so atan2(−1, 0) =
            // −π/2, wrapped to 3π/2; with +Z the result is π/2.
            double multipliedAngle = Math.Atan2(v2.Dot(arcNormalCrossV1), v2.Dot(v1));
            if (multipliedAngle < 0)
            {
                multipliedAngle += 2.0 * Math.PI;
            }

            return Tekla.Common.Geometry.Angle.FromRadians(multipliedAngle);
        }

        public static Tekla.Common.Geometry.Angle GetArcAngleBy3Points(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point pointOnArc)
        {
            GarlaDor.Geometry3d.Vector arcNormal;
            // Same as the overload above with the normal discarded.
            return GetArcAngleBy3Points(startPoint, endPoint, pointOnArc, out arcNormal);
        }

        public static double GetBulgeToWidthRatio(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, GarlaDor.Geometry3d.Point pointOnArc)
        {
            if (AreArcPointsCollinear(startPoint, endPoint, pointOnArc))
            {
                return 0; // Arc is a straight line
            }

            var ctrPoint = GetArcCenterPointUsing3Points(startPoint, endPoint, pointOnArc);

            GarlaDor.Geometry3d.Vector arcNormal;
            var angle = GetArcAngleBy3Points(startPoint, endPoint, pointOnArc, out arcNormal);

            var startPointVector = (startPoint - ctrPoint).ToVector3();
            var perpendicularVectorToStartPoint = arcNormal.ToUnitVector3().Cross(startPointVector);

            var halfAngle = angle.Radians / 2;
            // Rotating the start radius vector by half the sweep about arcNormal lands on the
            // arc's middle point, since arcNormal × startPointVector is a quarter turn of the same
            // length.
            var pointOnArcVector = ctrPoint.ToVector3() + startPointVector * Math.Cos(halfAngle) + perpendicularVectorToStartPoint * Math.Sin(halfAngle);

            var middlePointVector = 0.5 * (startPoint.ToVector3() + endPoint.ToVector3());
            // bulge is the unsigned distance from that point to the chord midpoint. A half circle
            // of radius 5 gives 5 / 10 = 0.5, a 90° arc of radius 10 about 2.93 / 14.14 ≈ 0.207,
            // and arcs past a half circle exceed 0.5.
            var bulge = Tekla.Common.Geometry.DistanceVector3.DistanceTo(pointOnArcVector, middlePointVector);
            var distance = GarlaDor.Geometry3d.Distance.PointToPoint(startPoint, endPoint);

            // The chord is non-zero here, because coincident start and end count as collinear
            // above.
            return bulge / distance;
        }

        /// <summary>
        /// Works opposite to GetBulgeToWidthRatio: the middle point is the chord midpoint offset by
        /// chordWidth × bulgeToWidth along the in-plane perpendicular normal × (start − end).
        /// </summary>
        public static GarlaDor.Geometry3d.Point GetArcMiddlePoint(GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, double bulgeToWidth, GarlaDor.Geometry3d.Vector normal)
        {
            var chordMiddlePoint = 0.5 * (startPoint.ToVector3() + endPoint.ToVector3());

            var chordWidth = GarlaDor.Geometry3d.Distance.PointToPoint(startPoint, endPoint);
            var chordVector = (startPoint - endPoint).ToVector3();

            var perpendicularVector = (normal.ToUnitVector3()).UnitCross(chordVector);

            var bulge = chordWidth * bulgeToWidth;

            // Example: start (5,0,0), end (−5,0,0), normal +Z, ratio 0.5: Z × (10,0,0) points
            // along +Y, giving (0,5,0); reversing normal puts the point on the other side of the
            // chord.
            return (chordMiddlePoint + perpendicularVector * bulge).ToPoint();
        }

        public static bool AreArcPointsCollinear(GarlaDor.Geometry3d.Point point1, GarlaDor.Geometry3d.Point point2, GarlaDor.Geometry3d.Point point3)
        {
            const double Epsilon = 0.0001;
            // Normalizing fails when point2 or point3 coincides with point1, and any such failure
            // counts as collinear.
            var v1v2TryNormalize = (point2 - point1).ToVector3().TryGetNormalized(out var v1v2Norm);
            var v1v3TryNormalize = (point3 - point1).ToVector3().TryGetNormalized(out var v1v3Norm);
            var p2p3Distance = GarlaDor.Geometry3d.Distance.PointToPoint(point2, point3);
            var isParallel = GarlaDor.Geometry3d.Parallel.VectorToVector(v1v2Norm.ToVector(), v1v3Norm.ToVector());

            // point2 and point3 within 1e-4 of each other also count, as does a shared direction
            // from point1 as judged by Parallel.VectorToVector.
            if (!v1v3TryNormalize || !v1v2TryNormalize || p2p3Distance <= Epsilon || isParallel)
                return true;

            return false;
        }
    }

    /// <summary>
    /// Layout passed by ref to the exported lookup: the identifier plus a GUID string marshalled
    /// inline as a fixed 64-character buffer.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.Guid("7DBD7CE2-2E3F-4204-8410-1FA0328FFC64")]
    public struct dotIdentifierToGUID_t
    {
        public dotIdentifier_t Identifier;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string GUID;

        /// <summary>
        /// Marker removed from GUID text before lookup.
        /// </summary>
        internal const string legacyGuidPrefix = "ID";

        public static Identifier GetIdentifierByGuid(string guid)
        {
            // An empty string is rejected; a null one fails earlier, on the Length access.
            if (guid.Length < 1)
            {
                throw new ArgumentException("GUID too short");
            }

            var identifier = new Identifier();
            var dotIdentifierStruct = new dotIdentifierToGUID_t
            {
                GUID = guid.ToUpper(),
                Identifier = new dotIdentifier_t(identifier),
            };
            // Input is upper-cased first, so a lowercase "id" prefix is stripped too.
            if (dotIdentifierStruct.GUID.StartsWith(legacyGuidPrefix))
            {
                dotIdentifierStruct.GUID = dotIdentifierStruct.GUID.Replace(legacyGuidPrefix, "");
            }

            // A non-zero return counts as success, and only a positive ID is copied into
            // identifier; otherwise the freshly constructed Identifier is returned unchanged.
            if (GarlaDorInternal.DelegateProxy.Delegate.ExportGetIdentifierByGUID(ref dotIdentifierStruct) != 0)
            {
                if (dotIdentifierStruct.Identifier.ID > 0)
                {
                    dotIdentifierStruct.Identifier.FromStruct(identifier);
                }
            }

            return identifier;
        }

        public static string GetGuidByIdentifier(Identifier identifier)
        {
            if (!identifier.IsValid())
            {
                throw new ArgumentException("Invalid identifier");
            }

            var guid = "";

            // The same export is called with the identifier filled and the GUID empty, and the
            // GUID text it writes back is read from the struct.
            var dotIdentifierStruct = new dotIdentifierToGUID_t
            {
                GUID = "",
                Identifier = new dotIdentifier_t(identifier)
            };

            if (GarlaDorInternal.DelegateProxy.Delegate.ExportGetIdentifierByGUID(ref dotIdentifierStruct) != 0)
            {
                // The text is moved into aGUID so FromStruct carries it into identifier, whose
                // GUID is then formatted; on a zero return the empty string is returned.
                dotIdentifierStruct.Identifier.aGUID = dotIdentifierStruct.GUID;
                dotIdentifierStruct.Identifier.FromStruct(identifier);
                guid = identifier.GUID.ToString();
            }

            return guid;
        }
    }
}
