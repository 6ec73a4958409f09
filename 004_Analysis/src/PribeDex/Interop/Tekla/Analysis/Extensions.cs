using System;

using ModelPoint3D = GarlaDor.Geometry3d.Point;
using Point3D = PribeDex.Geometry.Point3D;
using Vector3D = PribeDex.Geometry.Vector3D;

namespace PribeDex.Interop.Tekla.Analysis
{
    public static class Extensions
    {
        public static Point3D ToPoint3D(this ModelPoint3D point)
        {
            return new Point3D(ToMeter(point.X), ToMeter(point.Y), ToMeter(point.Z));
        }

        /// <summary>
        /// The vector's components are scaled from millimetres to metres like a point.
        /// </summary>
        public static Vector3D ToVector3D(this global::GarlaDor.Geometry3d.Vector vector)
        {
            return new Vector3D
                (
                    ToMeter(vector.X),
                    ToMeter(vector.Y),
                    ToMeter(vector.Z)
                );
        }

        /// <summary>
        /// The exchange-file coordinates are scaled from metres back to millimetres, the inverse of
        /// ToPoint3D, so a point made by ToPoint3D maps back to the model point it came from.
        /// </summary>
        public static ModelPoint3D ToTeklaPoint(this StruXML.net.point_type_3d self)
        {
            return new ModelPoint3D(self.x * 1000.0d, self.y * 1000.0d, self.z * 1000.0d);
        }

        // 長さ mm -> m
        public static double ToMeter(this double lenInMM)
        {
            // For example, 2500 mm becomes 2.5 m.
            return lenInMM / 1000.0d;
        }

        // 角度 degree -> radian
        public static double ToRadian(this double deg)
        {
            // For example, 90 degrees becomes about 1.5708 radians.
            return deg / 180.0d * Math.PI;
        }
    }
}
