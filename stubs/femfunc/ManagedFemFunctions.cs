// Stand-in for the native FEM maths wrapper (local system of a point set, plane and direction checks).
using System;

namespace femfunc
{
    /// <summary>A point or direction, filled in place by the functions.</summary>
    public class MPOINTW3
    {
        public double x, y, z;
    }

    public class ManagedFemFunctions
    {
        private const double Tiny = 1e-12;

        /// <summary>
        /// The local system of a plane point set: outer[0] the origin (the first point), outer[1]
        /// and outer[2] the in-plane axes, outer[3] the plane normal (Newell's sum over the points
        /// in order); origin gets the origin too. False when the points span no plane or one lies
        /// farther than tolerance from it.
        /// </summary>
        public bool PointsLocalSys(MPOINTW3[] points, MPOINTW3[] outer, MPOINTW3 origin, double tolerance)
        {
            if (points == null || points.Length < 3) return false;
            var o = points[0];
            double nx = 0, ny = 0, nz = 0;
            for (int i = 0; i < points.Length; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Length];
                nx += (a.y - b.y) * (a.z + b.z);
                ny += (a.z - b.z) * (a.x + b.x);
                nz += (a.x - b.x) * (a.y + b.y);
            }
            double nl = Math.Sqrt(nx * nx + ny * ny + nz * nz);
            if (nl < Tiny) return false;
            nx /= nl; ny /= nl; nz /= nl;

            double far = 0, ux = 0, uy = 0, uz = 0;
            foreach (var p in points)
            {
                double dx = p.x - o.x, dy = p.y - o.y, dz = p.z - o.z;
                double d = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                if (d > far) { far = d; ux = dx; uy = dy; uz = dz; }
            }
            // The first axis is the direction to the farthest point, taken into the plane.
            double dot = ux * nx + uy * ny + uz * nz;
            ux -= dot * nx; uy -= dot * ny; uz -= dot * nz;
            double ul = Math.Sqrt(ux * ux + uy * uy + uz * uz);
            if (ul < Tiny) return false;
            ux /= ul; uy /= ul; uz /= ul;

            Set(outer[0], o.x, o.y, o.z);
            Set(outer[1], ux, uy, uz);
            Set(outer[2], ny * uz - nz * uy, nz * ux - nx * uz, nx * uy - ny * ux);
            Set(outer[3], nx, ny, nz);
            Set(origin, o.x, o.y, o.z);

            foreach (var p in points)
                if (Math.Abs((p.x - o.x) * nx + (p.y - o.y) * ny + (p.z - o.z) * nz) > tolerance) return false;
            return true;
        }

        /// <summary>True when the direction lies in the horizontal plane (no vertical component).</summary>
        public bool IsHorizontal(MPOINTW3 direction)
        {
            double l = Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            return l > Tiny && Math.Abs(direction.z / l) < 1e-5;
        }

        /// <summary>
        /// True when both ends of the line lie within tolerance of the plane given as
        /// { point on the plane, normal }.
        /// </summary>
        public bool IsLineInPlane(MPOINTW3 start, MPOINTW3 end, MPOINTW3[] plane, double tolerance)
        {
            var o = plane[0];
            var n = plane[1];
            double l = Math.Sqrt(n.x * n.x + n.y * n.y + n.z * n.z);
            if (l < Tiny) return false;
            Func<MPOINTW3, double> distance = p => Math.Abs((p.x - o.x) * n.x + (p.y - o.y) * n.y + (p.z - o.z) * n.z) / l;
            return distance(start) <= tolerance && distance(end) <= tolerance;
        }

        private static void Set(MPOINTW3 p, double x, double y, double z)
        {
            p.x = x; p.y = y; p.z = z;
        }
    }
}
