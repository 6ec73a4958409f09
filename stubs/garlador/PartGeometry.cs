// Stand-in for the CAD application's part geometry: an object's coordinate system, a part's lines, the comparison of two objects, and the intersections and cuts of the parts' solids.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>dotExportGetSolidCut as the native library hands it on: the solid cut and the cutting one (ID, forming states, creation type each), then where the cut part's arrays and counts go.</summary>
    public delegate int SolidCutEntry(IntPtr solidId, IntPtr formingStates, IntPtr creationType, IntPtr cuttingId, IntPtr cuttingFormingStates, IntPtr cuttingCreationType, IntPtr vertices, IntPtr vertexCount, IntPtr normals, IntPtr normalCount, IntPtr loopStarts, IntPtr loopStartCount, IntPtr originIds, IntPtr shellIndices, IntPtr shellCount, IntPtr edgeVertices, IntPtr edgeTypes, IntPtr edgeShellIndices, IntPtr edgeCount);

    public sealed partial class Application
    {
        /// <summary>Kinds of dotPartLine_t and dotIntersectionSolid_t queries and of the intersection answers, as 002's Part and Solid number them.</summary>
        private const int ReferenceLine = 1, LineIntersection = 1, IntersectionComplete = 1, IntersectionContinue = 3;

        /// <summary>A point nearer a plane than this lies on it.</summary>
        private const double OnPlane = 1e-6;

        partial void RegisterPartGeometry()
        {
            Register("dotExportGetCoordinateSystem", (header, pointer) =>
            {
                StoredObject stored = Find(Marshal.PtrToStructure<dotModelObject_t>(header).Object.Identifier);
                if (stored == null)
                {
                    return 0;
                }
                var system = new dotCoordinateSystem_t();
                system.ToStruct(SystemOf(stored));
                Marshal.StructureToPtr(system, pointer, false);
                return 1;
            });
            Register("dotExportGetPartLine", Struct((ref dotPartLine_t line) =>
            {
                StoredObject stored = Find(new dotIdentifier_t { ID = line.PartID });
                if (!(stored?.Data is StoredPart part))
                {
                    return 0;
                }
                List<List<dotPoint_t>> loops = SolidLoops(stored);
                List<dotPoint_t> points = line.PartLineType == ReferenceLine || loops == null ? part.Contour.Select(point => point.Point).ToList()
                    : part.Contour.Count == 2 ? loops.Select(Centre).ToList() : loops[0].Select((point, i) => Centre(new List<dotPoint_t> { point, loops[1][i] })).ToList();
                line = Filled(line);
                line.nPoints = Math.Min(points.Count, line.aPoints.Length);
                points.Take(line.nPoints).ToArray().CopyTo(line.aPoints, 0);
                return 1;
            }));
            Register("dotExportCompareTwoObjects", (first, second) =>
            {
                StoredObject one = Find(new dotIdentifier_t { ID = (int)(long)first }), other = Find(new dotIdentifier_t { ID = (int)(long)second });
                return one != null && other != null && Shape(one, null) == Shape(other, null) ? 1 : 0;
            });
            Register("dotExportGetIntersectionSolid", Struct<dotIntersectionSolid_t>(IntersectSolid));
            Register("dotExportGetIntersectionPoints", Struct((ref dotIntersectionPoints_t query) =>
            {
                List<List<Point>> faces = FacesOf(query.SolidId);
                Vector normal = PlaneNormal(query.PlanePoint1, query.PlanePoint2, query.PlanePoint3);
                List<Point> points = faces == null || normal == null ? new List<Point>() : Section(faces, At(query.PlanePoint1), normal);
                query.PointIndex += (uint)Fill(ref query.IntersectionPoints, points, (int)query.PointIndex);
                query.ReturnValue = query.PointIndex < points.Count ? IntersectionContinue : IntersectionComplete;
                return points.Count > 0 ? 1 : 0;
            }));
            RegisterWithMoreArguments("dotExportGetSolidCut", new SolidCutEntry(CutSolid));
        }

        /// <summary>
        /// The object's coordinate system: its origin at its first point (a part's first contour
        /// point), AxisX towards its next point apart from that, AxisY global Z × AxisX (global Y ×
        /// AxisX when AxisX is vertical), across the part as its solid's width. The global axes
        /// where it has no such points.
        /// </summary>
        private static CoordinateSystem SystemOf(StoredObject stored)
        {
            List<Point> points = Values<dotPoint_t>(stored.Data is StoredPart part ? part.Contour : stored.Data).Select(At).ToList();
            Point origin = points.FirstOrDefault() ?? new Point();
            Point next = points.FirstOrDefault(point => point != origin);
            Vector axisX = next == null ? new Vector(1, 0, 0) : new Vector(next - origin).GetNormal();
            return new CoordinateSystem(origin, axisX, Vector.Cross(Math.Abs(axisX.Z) > 0.999 ? new Vector(0, 1, 0) : new Vector(0, 0, 1), axisX).GetNormal());
        }

        /// <summary>
        /// The object as model.xml writes it, but for its identity (ID, GUID, its data's own
        /// identifier) and its points, which follow it taken into the coordinate system (its own
        /// when none is given) to 0.001. An assembly: its main part, secondaries and sub-assemblies
        /// in turn, each in the main part's coordinate system.
        /// </summary>
        private string Shape(StoredObject stored, CoordinateSystem system)
        {
            if (stored?.Data is StoredAssembly assembly)
            {
                system = system ?? SystemOf(Find(new dotIdentifier_t { ID = assembly.MainPart }) ?? stored);
                return stored.Type.PrimaryType + string.Concat(new[] { assembly.MainPart }.Concat(assembly.Secondaries).Concat(assembly.SubAssemblies).Select(id => "\n" + Shape(Find(new dotIdentifier_t { ID = id }), system)));
            }
            if (stored == null)
            {
                return string.Empty;
            }
            var text = new MemoryStream();
            var serializer = new DataContractSerializer(typeof(StoredObject));
            serializer.WriteObject(text, stored);
            text.Position = 0;
            var copy = (StoredObject)serializer.ReadObject(text);
            copy.Id = 0;
            copy.Guid = null;
            copy.Data = Transformed(copy.Data, MatrixFactory.ToCoordinateSystem(system ?? SystemOf(stored)), copy);
            string points = string.Join(" ", Values<dotPoint_t>(copy.Data).SelectMany(point => new[] { point.X, point.Y, point.Z }).Select(value => (Math.Round(value, 3) + 0.0).ToString(CultureInfo.InvariantCulture)));
            var nothing = new Matrix();
            for (int axis = 0; axis < 3; axis++)
            {
                nothing[axis, axis] = 0;
            }
            copy.Data = Transformed(copy.Data, nothing, copy);
            text.SetLength(0);
            serializer.WriteObject(text, copy);
            return points + Encoding.UTF8.GetString(text.ToArray());
        }

        /// <summary>
        /// A line (through its two points, however long) meets the solid where it enters and
        /// leaves it; a plane (by three points) cuts it in its section. The stand-in's solids are
        /// taken as the space inside all their faces' planes.
        /// </summary>
        private int IntersectSolid(ref dotIntersectionSolid_t intersection)
        {
            List<List<Point>> faces = FacesOf(intersection.SolidId);
            Vector normal = PlaneNormal(intersection.IntersectionPoint1, intersection.IntersectionPoint2, intersection.IntersectionPoint3);
            if (faces == null || (normal == null && intersection.QueryType != LineIntersection))
            {
                return 0;
            }
            Point first = At(intersection.IntersectionPoint1);
            List<Point> points = intersection.QueryType == LineIntersection ? LineThrough(faces, first, At(intersection.IntersectionPoint2)) : Section(faces, first, normal);
            int count = Fill(ref intersection.Polygon, points, intersection.VertexIndex);
            intersection.ReturnValue = intersection.VertexIndex + count < points.Count ? IntersectionContinue : IntersectionComplete;
            return points.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// The part of the first solid inside the cutting one (inside all its faces' planes), as one
        /// shell whose faces all come from the first part, with its edges; nothing when they do not
        /// overlap.
        /// </summary>
        private int CutSolid(IntPtr solidId, IntPtr formingStates, IntPtr creationType, IntPtr cuttingId, IntPtr cuttingFormingStates, IntPtr cuttingCreationType, IntPtr vertices, IntPtr vertexCount, IntPtr normals, IntPtr normalCount, IntPtr loopStarts, IntPtr loopStartCount, IntPtr originIds, IntPtr shellIndices, IntPtr shellCount, IntPtr edgeVertices, IntPtr edgeTypes, IntPtr edgeShellIndices, IntPtr edgeCount)
        {
            List<List<Point>> part = FacesOf((int)(long)solidId), cutting = FacesOf((int)(long)cuttingId);
            if (part == null || cutting == null)
            {
                return 0;
            }
            foreach (Tuple<Point, Vector> plane in Planes(cutting))
            {
                part = Clipped(part, plane.Item1, plane.Item2);
            }
            if (part.Count == 0)
            {
                return 0;
            }
            var edges = new List<Point>();
            foreach (List<Point> face in part)
            {
                for (int i = 0; i < face.Count; i++)
                {
                    Point start = face[i], end = face[(i + 1) % face.Count];
                    if (!Enumerable.Range(0, edges.Count / 2).Any(edge => (edges[2 * edge] == start && edges[2 * edge + 1] == end) || (edges[2 * edge] == end && edges[2 * edge + 1] == start)))
                    {
                        edges.AddRange(new[] { start, end });
                    }
                }
            }
            Marshal.WriteIntPtr(edgeVertices, Give(edges.Select(Struct).ToArray()));
            Marshal.WriteIntPtr(edgeTypes, Give(new int[edges.Count / 2]));
            Marshal.WriteIntPtr(edgeShellIndices, Give(new int[edges.Count / 2]));
            Marshal.WriteInt32(edgeCount, edges.Count / 2);
            return WriteFaces(part.Select(face => face.Select(Struct).ToList()).ToList(), (int)(long)solidId, vertices, vertexCount, normals, normalCount, loopStarts, loopStartCount, shellCount, shellIndices, originIds);
        }

        /// <summary>A part's solid as faces: its two loops and the sides between them; null for other objects.</summary>
        private static List<List<dotPoint_t>> SolidFaces(StoredObject stored)
        {
            List<List<dotPoint_t>> loops = SolidLoops(stored);
            if (loops == null)
            {
                return null;
            }
            var faces = new List<List<dotPoint_t>>(loops);
            faces.AddRange(loops[0].Select((point, i) => new List<dotPoint_t> { point, loops[0][(i + 1) % loops[0].Count], loops[1][(i + 1) % loops[1].Count], loops[1][i] }));
            return faces;
        }

        private List<List<Point>> FacesOf(int id)
        {
            return SolidFaces(Find(new dotIdentifier_t { ID = id }))?.Select(face => face.Select(At).ToList()).ToList();
        }

        /// <summary>Each face's plane: a point on it and its normal, pointing away from the solid's centre.</summary>
        private static List<Tuple<Point, Vector>> Planes(List<List<Point>> faces)
        {
            Point centre = At(Centre(faces.SelectMany(face => face).Select(Struct).ToList()));
            return faces.Select(face =>
            {
                Vector normal = Vector.Cross(new Vector(face[1] - face[0]), new Vector(face[2] - face[0])).GetNormal();
                return Tuple.Create(face[0], new Vector(normal * Math.Sign(normal.Dot(new Vector(face[0] - centre)))));
            }).ToList();
        }

        /// <summary>Where the line through the two points enters the solid and where it leaves it; nothing when it misses.</summary>
        private static List<Point> LineThrough(List<List<Point>> faces, Point start, Point end)
        {
            var along = new Vector(end - start);
            double enter = double.MinValue, leave = double.MaxValue;
            foreach (Tuple<Point, Vector> plane in Planes(faces))
            {
                double across = plane.Item2.Dot(along), outside = plane.Item2.Dot(new Vector(start - plane.Item1));
                if (Math.Abs(across) < OnPlane)
                {
                    leave = outside > OnPlane ? double.MinValue : leave;
                }
                else if (across < 0)
                {
                    enter = Math.Max(enter, -outside / across);
                }
                else
                {
                    leave = Math.Min(leave, -outside / across);
                }
            }
            return enter <= leave ? new List<Point> { start + along * enter, start + along * leave } : new List<Point>();
        }

        /// <summary>Where the plane meets the faces: the points where their sides cross it or touch it, once each, in turn around their centre.</summary>
        private static List<Point> Section(List<List<Point>> faces, Point on, Vector normal)
        {
            var points = new List<Point>();
            foreach (List<Point> face in faces)
            {
                for (int i = 0; i < face.Count; i++)
                {
                    Point start = face[i], end = face[(i + 1) % face.Count];
                    double before = normal.Dot(new Vector(start - on)), after = normal.Dot(new Vector(end - on));
                    if (Math.Abs(before) <= OnPlane)
                    {
                        points.Add(start);
                    }
                    else if (before * after < 0 && Math.Abs(after) > OnPlane)
                    {
                        points.Add(start + (end - start) * (before / (before - after)));
                    }
                }
            }
            points = points.Where((point, i) => points.FindIndex(other => other == point) == i).ToList();
            if (points.Count < 3)
            {
                return points;
            }
            Point centre = At(Centre(points.Select(Struct).ToList()));
            var across = new Vector(points[0] - centre);
            Vector up = Vector.Cross(normal, across);
            return points.OrderBy(point => Math.Atan2(up.Dot(new Vector(point - centre)), across.Dot(new Vector(point - centre)))).ToList();
        }

        /// <summary>The faces' part behind the plane (its normal pointing out), closed by their section where the plane cut anything off.</summary>
        private static List<List<Point>> Clipped(List<List<Point>> faces, Point on, Vector normal)
        {
            Func<Point, double> side = point => normal.Dot(new Vector(point - on));
            if (faces.SelectMany(face => face).All(point => side(point) <= OnPlane))
            {
                return faces;
            }
            List<List<Point>> kept = faces.Select(face => face.SelectMany((start, i) =>
            {
                Point end = face[(i + 1) % face.Count];
                double before = side(start), after = side(end);
                var part = new List<Point>();
                if (before <= OnPlane)
                {
                    part.Add(start);
                }
                if ((before < -OnPlane && after > OnPlane) || (before > OnPlane && after < -OnPlane))
                {
                    part.Add(start + (end - start) * (before / (before - after)));
                }
                return part;
            }).ToList()).Where(face => face.Count >= 3).ToList();
            List<Point> cap = Section(faces, on, normal);
            if (cap.Count >= 3)
            {
                kept.Add(cap);
            }
            return kept;
        }

        /// <summary>The normal of the plane through the three points; null when they lie on one line.</summary>
        private static Vector PlaneNormal(dotPoint_t first, dotPoint_t second, dotPoint_t third)
        {
            Vector normal = Vector.Cross(new Vector(At(second) - At(first)), new Vector(At(third) - At(first)));
            return normal.Dot(normal) > 0 ? normal.GetNormal() : null;
        }

        /// <summary>Puts the points from the start on into the polygon, as many as it holds; answers how many.</summary>
        private static int Fill(ref dotPolygon_t polygon, List<Point> points, int start)
        {
            polygon = Filled(polygon);
            List<Point> part = points.Skip(start).Take(polygon.aX.Length).ToList();
            polygon.nPoints = part.Count;
            for (int i = 0; i < part.Count; i++)
            {
                polygon.aX[i] = part[i].X;
                polygon.aY[i] = part[i].Y;
                polygon.aZ[i] = part[i].Z;
            }
            return part.Count;
        }

        private static dotPoint_t Centre(List<dotPoint_t> points)
        {
            return new dotPoint_t { X = points.Average(point => point.X), Y = points.Average(point => point.Y), Z = points.Average(point => point.Z) };
        }

        private static Point At(dotPoint_t point)
        {
            return new Point(point.X, point.Y, point.Z);
        }
    }
}
