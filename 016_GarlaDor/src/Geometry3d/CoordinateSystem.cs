using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Geometry3d
{
	/// <summary>An origin with an X and a Y axis; the Z axis is AxisX x AxisY.</summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CoordinateSystem
	{
		public Point Origin { get; set; }

		public Vector AxisX { get; set; }

		public Vector AxisY { get; set; }

		public CoordinateSystem() : this(new Point(0, 0, 0), new Vector(1, 0, 0), new Vector(0, 1, 0))
		{
		}

		public CoordinateSystem(Point Origin, Vector AxisX, Vector AxisY)
		{
			this.Origin = Origin;
			this.AxisX = AxisX;
			this.AxisY = AxisY;
		}

		public override string ToString()
		{
			return "Origin " + Origin + ", X " + AxisX + ", Y " + AxisY;
		}
	}

	/// <summary>An infinite plane through Origin, perpendicular to Normal.</summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class GeometricPlane
	{
		public Point Origin { get; set; }

		public Vector Normal { get; set; }

		public GeometricPlane() : this(new Point(0, 0, 0), new Vector(0, 0, 1))
		{
		}

		public GeometricPlane(Point Origin, Vector Normal)
		{
			this.Origin = Origin;
			this.Normal = Normal;
		}

		public GeometricPlane(Point Origin, Vector XAxis, Vector YAxis) : this(Origin, XAxis.Cross(YAxis))
		{
		}

		public GeometricPlane(CoordinateSystem CoordSys) : this(CoordSys.Origin, CoordSys.AxisX, CoordSys.AxisY)
		{
		}

		public Vector GetNormal()
		{
			return Normal.GetNormal();
		}
	}

	/// <summary>
	/// A 4x3 transformation: rows 0 to 2 are the images of the X, Y and Z axes, row 3 is the translation.
	/// A point p maps to p.X * row0 + p.Y * row1 + p.Z * row2 + row3.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Matrix
	{
		private readonly double[,] values = new double[4, 3];

		/// <summary>The identity transformation.</summary>
		public Matrix()
		{
			values[0, 0] = values[1, 1] = values[2, 2] = 1.0;
		}

		public Matrix(Matrix Matrix)
		{
			Array.Copy(Matrix.values, values, values.Length);
		}

		public double this[int row, int column]
		{
			get { return values[row, column]; }
			set { values[row, column] = value; }
		}

		public Point Transform(Point Point)
		{
			return new Point(
				Point.X * values[0, 0] + Point.Y * values[1, 0] + Point.Z * values[2, 0] + values[3, 0],
				Point.X * values[0, 1] + Point.Y * values[1, 1] + Point.Z * values[2, 1] + values[3, 1],
				Point.X * values[0, 2] + Point.Y * values[1, 2] + Point.Z * values[2, 2] + values[3, 2]);
		}

		/// <summary>Swaps the rotation part; the translation becomes the one that undoes this matrix when the rotation is orthonormal.</summary>
		public Matrix GetTranspose()
		{
			Matrix result = new Matrix();
			for (int row = 0; row < 3; row++)
				for (int column = 0; column < 3; column++)
					result[row, column] = values[column, row];
			for (int column = 0; column < 3; column++)
				result[3, column] = -(values[3, 0] * values[column, 0] + values[3, 1] * values[column, 1] + values[3, 2] * values[column, 2]);
			return result;
		}

		public static Point operator *(Matrix Matrix, Point Point)
		{
			return Matrix.Transform(Point);
		}

		/// <summary>The transformation that applies B first and then A.</summary>
		public static Matrix operator *(Matrix A, Matrix B)
		{
			Matrix result = new Matrix();
			for (int row = 0; row < 4; row++)
				for (int column = 0; column < 3; column++)
				{
					double sum = row == 3 ? A[3, column] : 0.0;
					for (int k = 0; k < 3; k++)
						sum += B[row, k] * A[k, column];
					result[row, column] = sum;
				}
			return result;
		}

		public override string ToString()
		{
			var text = new System.Text.StringBuilder();
			for (int row = 0; row < 4; row++)
				text.AppendFormat("{0:0.000}, {1:0.000}, {2:0.000}\n", values[row, 0], values[row, 1], values[row, 2]);
			return text.ToString();
		}
	}

	/// <summary>Builds transformation matrices.</summary>
	public static class MatrixFactory
	{
		/// <summary>The matrix taking global coordinates into the coordinate system's local ones.</summary>
		public static Matrix ToCoordinateSystem(CoordinateSystem CoordSys)
		{
			return FromCoordinateSystem(CoordSys).GetTranspose();
		}

		/// <summary>The matrix taking the coordinate system's local coordinates into global ones.</summary>
		public static Matrix FromCoordinateSystem(CoordinateSystem CoordSys)
		{
			Vector x = CoordSys.AxisX.GetNormal();
			Vector z = CoordSys.AxisX.Cross(CoordSys.AxisY).GetNormal();
			Vector y = z.Cross(x);
			Matrix result = new Matrix();
			Vector[] axes = { x, y, z };
			for (int row = 0; row < 3; row++)
			{
				result[row, 0] = axes[row].X;
				result[row, 1] = axes[row].Y;
				result[row, 2] = axes[row].Z;
			}
			result[3, 0] = CoordSys.Origin.X;
			result[3, 1] = CoordSys.Origin.Y;
			result[3, 2] = CoordSys.Origin.Z;
			return result;
		}

		/// <summary>The matrix taking coordinates in the first system into the second one.</summary>
		public static Matrix ByCoordinateSystems(CoordinateSystem CoordSys1, CoordinateSystem CoordSys2)
		{
			return ToCoordinateSystem(CoordSys2) * FromCoordinateSystem(CoordSys1);
		}

		/// <summary>Rotation by Angle (radians, right-handed) about Axis through the origin.</summary>
		public static Matrix Rotate(double Angle, Vector Axis)
		{
			Vector u = Axis.GetNormal();
			double c = Math.Cos(Angle), s = Math.Sin(Angle), t = 1.0 - c;
			Matrix result = new Matrix();
			// Row i is the image of the i-th unit axis (Rodrigues' formula).
			result[0, 0] = t * u.X * u.X + c;
			result[0, 1] = t * u.X * u.Y + s * u.Z;
			result[0, 2] = t * u.X * u.Z - s * u.Y;
			result[1, 0] = t * u.X * u.Y - s * u.Z;
			result[1, 1] = t * u.Y * u.Y + c;
			result[1, 2] = t * u.Y * u.Z + s * u.X;
			result[2, 0] = t * u.X * u.Z + s * u.Y;
			result[2, 1] = t * u.Y * u.Z - s * u.X;
			result[2, 2] = t * u.Z * u.Z + c;
			return result;
		}
	}
}
