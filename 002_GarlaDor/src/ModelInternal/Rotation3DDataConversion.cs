/*
 * Converts a Rotation3D to and from a pair of double triples so that a rotation can be carried as
 * plain tuples. The first triple holds AxisX and the second holds AxisY, each in X, Y, Z order.
 */
using System;
using Geometry3d = GarlaDor.Geometry3d;

namespace GarlaDor.ModelInternal
{
    public static class Rotation3DDataConversion
    {
        public static GarlaDor.Model.Geometry.Rotation3D From(Tuple<Tuple<double, double, double>, Tuple<double, double, double>> rotationData)
        {
            // A null outer tuple or a null inner tuple throws ArgumentNullException naming the
            // whole argument.
            if (rotationData == null || rotationData.Item1 == null || rotationData.Item2 == null)
            {
                throw new ArgumentNullException(nameof(rotationData));
            }
            
            // Example: ((1, 0, 0), (0, 1, 0)) gives AxisX (1, 0, 0) and AxisY (0, 1, 0).
            return new Model.Geometry.Rotation3D(
                new Geometry3d.Vector(rotationData.Item1.Item1, rotationData.Item1.Item2, rotationData.Item1.Item3),
                new Geometry3d.Vector(rotationData.Item2.Item1, rotationData.Item2.Item2, rotationData.Item2.Item3));
        }

        public static Tuple<Tuple<double, double, double>, Tuple<double, double, double>> To(GarlaDor.Model.Geometry.Rotation3D rotation)
        {
            // A null AxisX or AxisY is reported as a null rotation argument.
            if (rotation == null || rotation.AxisX == null || rotation.AxisY == null)
            {
                throw new ArgumentNullException(nameof(rotation));
            }

            return new Tuple<Tuple<double, double, double>, Tuple<double, double, double>>(
                new Tuple<double, double, double>(rotation.AxisX.X, rotation.AxisX.Y, rotation.AxisX.Z),
                new Tuple<double, double, double>(rotation.AxisY.X, rotation.AxisY.Y, rotation.AxisY.Z));
        }
    }
}
