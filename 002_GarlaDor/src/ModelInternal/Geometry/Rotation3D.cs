/*
 * Represents a 3D orientation by storing only an X and a Y axis vector, with Z derived from them,
 * and converts it to and from a nested tuple of doubles.
 */
using GarlaDor.Geometry3d;

namespace GarlaDor.ModelInternal.Geometry
{
    public class Rotation3D
    {
        public Rotation3D()
        {
            AxisX = new Vector(1, 0, 0);
            AxisY = new Vector(0, 1, 0);
        }

        /// <summary>
        /// Stores both vectors as given, with no check that they are unit length or perpendicular.
        /// </summary>
        public Rotation3D(Vector axisX, Vector axisY)
        {
            AxisX = axisX;
            AxisY = axisY;
        }

        /// <summary>
        /// Inverse of AsData: Item1 holds the X axis components and Item2 the Y axis components.
        /// </summary>
        public Rotation3D(System.Tuple<System.Tuple<double, double, double>, System.Tuple<double, double, double>> rotationData)
        {
            AxisX = new Vector(rotationData.Item1.Item1, rotationData.Item1.Item2, rotationData.Item1.Item3);
            AxisY = new Vector(rotationData.Item2.Item1, rotationData.Item2.Item2, rotationData.Item2.Item3);
        }

        public Vector AxisX { get; private set; }
        public Vector AxisY { get; private set; }

        public Vector AxisZ
        {
            // Recomputed on every read from the current axes, so it is never stored.
            get { return AxisX.Cross(AxisY); }
        }

        public System.Tuple<System.Tuple<double, double, double>, System.Tuple<double, double, double>> AsData
        {
            get
            {
                return
                    System.Tuple.Create(
                        System.Tuple.Create(AxisX.X, AxisX.Y, AxisX.Z),
                        System.Tuple.Create(AxisY.X, AxisY.Y, AxisY.Z)
                    );
            }
        }

        /// <summary>
        /// Angle is in radians, as Math.Sin expects; for π/2, sin is 1 and cos is about 0, giving
        /// AxisX (0,1,0) and AxisY (-1,0,0).
        /// </summary>
        public static Rotation3D FromZRotation(double angle)
        {
            double sinA = System.Math.Sin(angle);
            double cosA = System.Math.Cos(angle);

            return new Rotation3D(
                (new Vector(cosA, sinA, 0)),
                (new Vector(-sinA, cosA, 0)));
        }
    }
}
