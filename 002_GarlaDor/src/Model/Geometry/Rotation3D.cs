using System;
using System.Runtime.InteropServices;

using GarlaDor.Datatype;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model.Geometry
{

    /// <summary>
    /// Holds direction vectors for x and y axes.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1C91CEF5-6BF4-4025-B6A0-E06F0B6F4865")]
    public class Rotation3D
    {
        /// <summary>
        /// Constructs a null rotation that does not rotate anything.
        /// </summary>
        public Rotation3D()
        {
            // Identity axes: x is (1, 0, 0) and y is (0, 1, 0), so AxisZ is (0, 0, 1).
            AxisX = new Vector(1, 0, 0);
            AxisY = new Vector(0, 1, 0);
        }

        /// <summary>
        /// Constructs a rotation from the given x and y axes.
        /// </summary>
        public Rotation3D(Vector axisX, Vector axisY)
        {
            // The vectors are stored as passed, and AxisZ is recomputed from them on every read.
            AxisX = axisX;
            AxisY = axisY;
        }

        /// <summary>
        /// Delivers the z axis as a vector of unit length
        /// </summary>
        public Vector AxisZ { get { return AxisX.Cross(AxisY); } }

        /// <summary>
        /// Delivers the x axis as a vector of unit length
        /// </summary>
        public Vector AxisX { get; private set; }

        /// <summary>
        /// Delivers the y axis as a vector of unit length
        /// </summary>
        public Vector AxisY { get; private set; }

        /// <summary>
        /// Creates a rotation around the z axis.
        /// </summary>
        /// <param name="angle">The rotation angle</param>
        /// <returns>A rotation around the z axis by the given angle</returns>
        public static Rotation3D FromZRotation(Angle angle)
        {
            // ReferenceEquals checks for null without going through any == overload on Angle.
            if (ReferenceEquals(angle, null)) {
                throw new ArgumentNullException("angle");
            }
            var v = Math.Sin(angle.Radians);
            var u = Math.Cos(angle.Radians);
            // For 90 degrees, sin is 1 and cos is 0. That gives x (0, 1, 0), y (-1, 0, 0) and z
            // (0, 0, 1), a counter-clockwise turn seen from +z.
            var rotation = new Rotation3D(new Vector(u, v, 0), new Vector(-v, u, 0));
            return rotation;
        }

        /// <summary>
        /// Test equality with other matrix
        /// </summary>
        /// <param name="other">Matrix to be tested</param>
        /// <param name="tolerance">Tolerance for equality</param>
        /// <returns>True if other matrix differs less than tolerance</returns>
        public bool Equals(Rotation3D other, double tolerance)
        {
            if (other == null) return false;
            // Only the x and y axes are compared, since z follows from them. The test is strict,
            // so a tolerance of zero never matches.
            return
                Math.Abs(other.AxisX.X - AxisX.X) < tolerance &&
                Math.Abs(other.AxisX.Y - AxisX.Y) < tolerance &&
                Math.Abs(other.AxisX.Z - AxisX.Z) < tolerance &&
                Math.Abs(other.AxisY.X - AxisY.X) < tolerance &&
                Math.Abs(other.AxisY.Y - AxisY.Y) < tolerance &&
                Math.Abs(other.AxisY.Z - AxisY.Z) < tolerance;
        }
    }
}
