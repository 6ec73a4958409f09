using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Geometry3d
{
	/// <summary>
	/// A direction with magnitude of 3 dimensions
	/// </summary>
	[Guid("1B20306A-2ACA-4645-BF8A-3E9D27269026")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable()]
	public class Vector : Point
	{
		/// <summary>
		/// Below this length Normalize leaves the vector untouched. GetAngleBetween also uses it as
		/// the tolerance on the dot product.
		/// </summary>
		private static readonly double EPSILON = 0.000001;

		/// <summary>
		/// Creates an instance of the Vector class.
		/// </summary>
		public Vector() :base()
		{
		}
		/// <summary>
		/// Initializes  a new instance of the Vector class using coordinates in 3D space and 3D direction. 
		/// </summary>
		/// <param name="X">X coordinate</param>
		/// <param name="Y">Y coordinate</param>
		/// <param name="Z">Z coordinate</param>
		public Vector(double X, double Y, double Z) :base(X, Y, Z)
		{
		}
		/// <summary>
		/// Initializes a new instance of the Vector class using a 3D point. 
		/// </summary>
		/// <param name="Point">A 3D point</param>
		public Vector(Point Point) :base(Point)
		{
		}
		/// <summary>
		/// Unitises Vector.
		/// </summary>
		/// <returns>Original length of Vector.</returns>
		public double Normalize()
		{
			return Normalize(1);
		}
		/// <summary>
		/// Unitises Vector to the specified length.
		/// </summary>
		/// <param name="NewLength">The required length for the Vector</param>
		/// <returns>Original length of Vector.</returns>
		public double Normalize(double NewLength)
		{
			// The vector is scaled to NewLength and then NewLength is returned, not the earlier
			// length: (3,4,0).Normalize(10) becomes (6,8,0) and returns 10. A vector of length
			// 1e-6 or less is left as is, and its own length is returned.
			double Length = GetLength();
			if (Length > EPSILON)
			{
				X = X / Length * NewLength;
				Y = Y / Length * NewLength;
				Z = Z / Length * NewLength;
				Length = NewLength;
			}
			return Length;
		}
		/// <summary>
		/// Gets the length of Vector.
		/// </summary>
		/// <returns>The length of the vector.</returns>
		public double GetLength()
		{
			return Math.Sqrt(X * X + Y * Y + Z * Z);
		}
		/// <summary>
		/// Calculates the angle between this vector and specified vector.
		/// </summary>
		/// <param name="Vector">vector to calculate angle from</param>
		/// <returns>the angle between vectors in radians</returns>
		public double GetAngleBetween(Vector Vector)
		{
			// A zero vector stays zero after GetNormal, so its dot product is 0 and the angle
			// comes out as π/2.
			Vector Vector1 = GetNormal();
			Vector Vector2 = Vector.GetNormal();

			// Rounding can push the dot product of unit vectors slightly past ±1, where Math.Acos
			// gives NaN. Dots within 1e-6 of ±1 snap to 0 or π, a window covering angles up to
			// about 0.0014 rad.
			if (Math.Abs(Vector1.Dot(Vector2) - 1) <= EPSILON)
				return 0.0;

			if (Math.Abs(Vector1.Dot(Vector2) + 1) <= EPSILON)
				return Math.PI;

			return Math.Acos(Vector1.Dot(Vector2));
		}
		/// <summary>
		/// Returns the unit vector of the given Vector.
		/// </summary> 
		/// <returns>The normalised vector of the input vector.</returns> 
		public Vector GetNormal()
		{
			Vector NormalisedVector = new Vector(this);
			NormalisedVector.Normalize();
			return NormalisedVector;
		}
		/// <summary>
		/// Calculates the dot product of this vector and a vector passed as an input parameter.
		/// </summary> 
		/// <param name="Vector">Other vector to calculate dot product with.</param>
		/// <returns>The dot product of two vectors.</returns> 
		public double Dot(Vector Vector)
		{
			return X * Vector.X + Y * Vector.Y + Z * Vector.Z;
		}
		/// <summary>
		/// Calculates the dot product of two vectors
		/// </summary> 
		/// <param name="Vector1">First vector to calculate dot product with.</param>
		/// <param name="Vector2">Second vector to calculate dot product with.</param>
		/// <returns>The dot product of two vectors.</returns> 
		public static double Dot(Vector Vector1, Vector Vector2)
		{
			return Vector1.Dot(Vector2);
		}
		/// <summary>
		/// Calculates the cross product of this vector and a vector passed as an input parameter.
		/// </summary> 
		/// <param name="Vector">Other vector to calculate cross product with.</param>
		/// <returns>The cross product of two vectors.</returns> 
		public Vector Cross(Vector Vector)
		{
			// The product is right-handed and order-dependent: (1,0,0)×(0,1,0) = (0,0,1), and
			// swapping the operands gives (0,0,-1).
			return new Vector(Y * Vector.Z - Z * Vector.Y, Z * Vector.X - X * Vector.Z, X * Vector.Y - Y * Vector.X);
		}
		/// <summary>
		/// Calculates the cross product of two vectors.
		/// </summary> 
		/// <param name="Vector1">First of two vectors for cross product.</param>
		/// <param name="Vector2">Second of two vectors for cross product.</param>
		/// <returns>The cross product of two vectors.</returns> 
		public static Vector Cross(Vector Vector1, Vector Vector2)
		{
			return Vector1.Cross(Vector2);
		}
		/// <summary>
		/// Overloads * operator to multiply a vector with a double value.
		/// </summary>
		static public Vector operator* (Vector Vector, double Multiplier)
		{
			// A null vector yields null rather than throwing.
			if ((Point) Vector == null)
				return null;

			return new Vector(Vector.X * Multiplier, Vector.Y * Multiplier, Vector.Z * Multiplier);
		}
		/// <summary>
		/// Overloads * operator to multiply a vector with a double value.
		/// </summary>
		static public Vector operator* (double Multiplier, Vector Vector)
		{
			return Vector * Multiplier;
		}
		/// <summary>
		/// Overloads Object.ToString() method.
		/// </summary> 
		/// <returns>string representation of a Vector object</returns>
		public override string ToString()
		{
			// Output has three decimals and uses the current culture's decimal separator, so it
			// suits display, not round-tripping.
			return string.Format("({0:0.000}, {1:0.000}, {2:0.000})", X, Y, Z);
		}
	}
}
