// Stand-in for the analysis-link plug-in's geometry library (points, vectors, accuracies in metres).
using System;

namespace PribeDex.Geometry
{
    public struct Point3D
    {
        public double X, Y, Z;

        public Point3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }
    }

    public struct Vector3D
    {
        public double X, Y, Z;

        public static readonly Vector3D UnitZ = new Vector3D(0, 0, 1);

        public Vector3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }

        /// <summary>The vector scaled to length one (the zero vector stays zero).</summary>
        public Vector3D Unit
        {
            get
            {
                double l = Length;
                return l == 0 ? this : new Vector3D(X / l, Y / l, Z / l);
            }
        }

        /// <summary>Cross product.</summary>
        public static Vector3D operator ^(Vector3D a, Vector3D b)
        {
            return new Vector3D(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }
    }

    /// <summary>Accuracies of the exchange geometry.</summary>
    public static class Accy
    {
        /// <summary>Length accuracy in metres (also used for unit-vector components).</summary>
        public const double accLenM = 1e-5;

        /// <summary>Digits kept for direction components and angles.</summary>
        public const int radianDigits = 9;

        public static double roundRadian(double value)
        {
            return Math.Round(value, radianDigits);
        }
    }
}
