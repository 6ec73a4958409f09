/*
 * Builds a Polycurve step by step from arcs and line segments, requiring each new curve to touch
 * the current first or last curve, with points compared by Point.AreEqual. Every public operation
 * edits one private ordered list and returns the builder, so calls chain, and GetPolycurve hands
 * out a copy of that list. The partial forms take their missing start or end point from the
 * current last or first curve, so they need at least one curve already present. The tangent forms
 * take their direction from that neighbouring curve, which must be a LineSegment or an Arc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Internal;

namespace GarlaDor.Geometry3d
{
  [Serializable]
  public class PolycurveGeometryBuilder
  {
    private const string NonConnectedMessage = "Input geometry is not connected to the geometry list";
    /// <summary>
    /// Curves in path order. Builder operations keep adjacent curves connected, but the constructor
    /// taking a Polycurve copies its curves without checking them.
    /// </summary>
    private List<ICurve> finalGeometry;
    public PolycurveGeometryBuilder()
    {
      this.finalGeometry = new List<ICurve>();
    }

    public PolycurveGeometryBuilder(Polycurve geometries)
    {
      this.finalGeometry = geometries.ToList<ICurve>();
    }

    public Polycurve GetPolycurve()
    {
      // A fresh list is passed, so later builder calls do not edit the list handed to this
      // Polycurve.
      return new Polycurve((IEnumerable<ICurve>) this.finalGeometry.ToList<ICurve>());
    }

    public PolycurveGeometryBuilder Append(Arc arc)
    {
      return this.Append((ICurve) arc);
    }

    public PolycurveGeometryBuilder Append(LineSegment segment)
    {
      return this.Append((ICurve) segment);
    }

    public PolycurveGeometryBuilder Append(Polycurve otherPolycurve)
    {
      // Each curve passes the connection check, so the first must start at the current end. If a
      // later one fails, the curves before it stay appended.
      foreach (ICurve curve in otherPolycurve)
        this.Append(curve);
      return this;
    }

    public PolycurveGeometryBuilder AppendArc(Point middlePoint, Point endPoint)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point endPoint1 = this.finalGeometry.Last<ICurve>().EndPoint;
      // The Arc constructor takes start, end, then middle here, so the arc runs from the current
      // end point through middlePoint to endPoint.
      return this.Append((ICurve) new Arc(endPoint1, endPoint, middlePoint));
    }

    public PolycurveGeometryBuilder AppendSegment(Point endPoint)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point endPoint1 = this.finalGeometry.Last<ICurve>().EndPoint;
      return this.Append((ICurve) new LineSegment(endPoint1, endPoint));
    }

    public PolycurveGeometryBuilder AppendTangentArc(Point endPoint)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point endPoint1 = this.finalGeometry.Last<ICurve>().EndPoint;
      Vector arcNormal;
      // The third argument is a point on the end tangent line, one tangent vector behind the
      // shared point. ArcTools returns the centre and the arc normal, which then give the middle
      // point.
      Point arcCenterPointFromTangent = ArcTools.GetArcCenterPointFromTangent(endPoint1, endPoint, endPoint1 - (Vector) PolycurveGeometryBuilder.GetEndTangentDirection(this.finalGeometry.Last<ICurve>()), out arcNormal);
      Point arcMiddlePoint = ArcTools.GetArcMiddlePoint(endPoint1, endPoint, arcCenterPointFromTangent, arcNormal);
      return this.Append((ICurve) new Arc(endPoint1, endPoint, arcMiddlePoint));
    }

    public PolycurveGeometryBuilder AppendTangentSegment(double length)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point endPoint = this.finalGeometry.Last<ICurve>().EndPoint;
      Vector vector = PolycurveGeometryBuilder.GetEndTangentDirection(this.finalGeometry.Last<ICurve>());
      // The tangent is unitised first, so the new segment is exactly length long. Example: last
      // curve (0,0,0)→(2,0,0) with length 3 gives the segment (2,0,0)→(5,0,0).
      Point point2 = endPoint + length * vector.GetNormal();
      return this.Append((ICurve) new LineSegment(endPoint, point2));
    }

    public PolycurveGeometryBuilder Prepend(Arc arc)
    {
      return this.Prepend((ICurve) arc);
    }

    public PolycurveGeometryBuilder Prepend(LineSegment segment)
    {
      return this.Prepend((ICurve) segment);
    }

    public PolycurveGeometryBuilder PrependArc(Point startPoint, Point middlePoint)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point startPoint1 = this.finalGeometry.First<ICurve>().StartPoint;
      return this.Prepend((ICurve) new Arc(startPoint, startPoint1, middlePoint));
    }

    public PolycurveGeometryBuilder PrependSegment(Point startPoint)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point startPoint1 = this.finalGeometry.First<ICurve>().StartPoint;
      return this.Prepend((ICurve) new LineSegment(startPoint, startPoint1));
    }

    public PolycurveGeometryBuilder PrependTangentArc(Point startPoint)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point startPoint1 = this.finalGeometry.First<ICurve>().StartPoint;
      Vector arcNormal;
      Point tangentFromTangent = ArcTools.GetArcCenterPointFromTangent(startPoint1, startPoint, startPoint1 - (Vector) PolycurveGeometryBuilder.GetStartTangentDirection(this.finalGeometry.First<ICurve>()), out arcNormal);
      Point arcMiddlePoint = ArcTools.GetArcMiddlePoint(startPoint1, startPoint, tangentFromTangent, arcNormal);
      return this.Prepend((ICurve) new Arc(startPoint, startPoint1, arcMiddlePoint));
    }

    public PolycurveGeometryBuilder PrependTangentSegment(double length)
    {
      if (!this.finalGeometry.Any<ICurve>())
        throw new ArgumentException("Cannot append partial geometry when the list is empty");
      Point startPoint = this.finalGeometry.First<ICurve>().StartPoint;
      Vector startTangentDirection = PolycurveGeometryBuilder.GetStartTangentDirection(this.finalGeometry.First<ICurve>());
      // The start tangent points away from the curve, so a positive length extends it backwards.
      // Example: first curve (0,0,0)→(2,0,0) with length 3 gives the segment (-3,0,0)→(0,0,0).
      Point point2 = startPoint + length * startTangentDirection.GetNormal();
      return this.Prepend((ICurve) new LineSegment(point2, startPoint));
    }

    public PolycurveGeometryBuilder Replace(int index, Arc arc)
    {
      return this.Replace(index, (ICurve) arc);
    }

    public PolycurveGeometryBuilder Replace(int index, LineSegment segment)
    {
      return this.Replace(index, (ICurve) segment);
    }

    private static Vector GetEndTangentDirection(ICurve curve)
    {
      if (curve is LineSegment)
      {
        LineSegment lineSegment = curve as LineSegment;
        // Not unitised, and as long as the segment. Callers that need a direction call GetNormal.
        return new Vector(lineSegment.Point2 - lineSegment.Point1);
      }
      if (!(curve is Arc))
        throw new ArgumentException("Unsupported geometry type");
      Arc arc = curve as Arc;
      // The cross product of the arc normal with the radius vector at the end point is
      // perpendicular to that radius and lies in the arc plane, which makes it the tangent at the
      // end.
      return arc.Normal.Cross(new Vector(arc.EndPoint - arc.CenterPoint));
    }

    private static Vector GetStartTangentDirection(ICurve curve)
    {
      if (curve is LineSegment)
      {
        LineSegment lineSegment = curve as LineSegment;
        return new Vector(lineSegment.Point1 - lineSegment.Point2);
      }
      if (!(curve is Arc))
        throw new ArgumentException("Unsupported geometry type");
      Arc arc = curve as Arc;
      // The operands are swapped compared with the end tangent, so the sign flips and the result
      // points backwards out of the start. This matches the segment case, which points from Point2
      // to Point1.
      return new Vector(arc.StartPoint - arc.CenterPoint).Cross(arc.Normal);
    }

    private PolycurveGeometryBuilder Append(ICurve curve)
    {
      // An empty list accepts any curve as its first.
      if (this.finalGeometry.Any<ICurve>() && !Point.AreEqual(curve.StartPoint, this.finalGeometry.Last<ICurve>().EndPoint))
        throw new ArgumentException("Input geometry is not connected to the geometry list");
      this.finalGeometry.Add(curve);
      return this;
    }

    private PolycurveGeometryBuilder Prepend(ICurve curve)
    {
      if (this.finalGeometry.Any<ICurve>() && !Point.AreEqual(curve.EndPoint, this.finalGeometry.First<ICurve>().StartPoint))
        throw new ArgumentException("Input geometry is not connected to the geometry list");
      this.finalGeometry.Insert(0, curve);
      return this;
    }

    private bool IsCurveConnectedToNeighbors(int index, ICurve curve)
    {
      // ElementAtOrDefault yields null outside the list, so index 0 has no previous curve and the
      // last index has no next one. A missing neighbour counts as connected.
      ICurve previousCurve = this.finalGeometry.ElementAtOrDefault<ICurve>(index - 1);
      ICurve nextCurve = this.finalGeometry.ElementAtOrDefault<ICurve>(index + 1);
      bool connectedToPrevious = previousCurve == null || Point.AreEqual(previousCurve.EndPoint, curve.StartPoint);
      bool connectedToNext = nextCurve == null || Point.AreEqual(nextCurve.StartPoint, curve.EndPoint);
      return connectedToPrevious & connectedToNext;
    }

    private PolycurveGeometryBuilder Replace(int index, ICurve curveToInsert)
    {
      if (!this.IsCurveConnectedToNeighbors(index, curveToInsert))
        throw new ArgumentException("Input geometry is not connected to the geometry list");
      // This check runs after the connection test. Example: with 3 curves, Replace(3, c) reaches
      // here only if c starts at curve 2's end, and then fails because 3 < 4. Otherwise it fails
      // earlier with the connection message.
      if (this.finalGeometry.Count < index + 1)
        throw new ArgumentException("The geometry list does not contain the index to be replaced");
      this.finalGeometry[index] = curveToInsert;
      return this;
    }
  }
}
