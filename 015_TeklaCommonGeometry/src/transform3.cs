using System;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Transform3 represents a transformation of 3-space consisting of non-uniform scale, rotation and translation.
	/// </summary>
	/// <remarks>
	/// Scaling is specified indirectly by choosing two independent basis vectors (axisX and axisY) which can therefore be of different magnitudes.
	/// The unit-lengths of the basis vectors affect the scale of the transform, but their magnitudes do not.
	/// Transform3 instances are immutable and all transformation operation return new instances.
	/// </remarks>
	[Guid("F3B4DCA8-8ACA-458d-998D-9FEE35B0FB87")]
	[Serializable]
	public struct Transform3 : IEquatable<Transform3>
	{
		/// <summary>
		/// Readonly fields keep every instance immutable; none of the members shown changes them
		/// after construction.
		/// </summary>
		private readonly UnitVector3 _axisX;
		private readonly UnitVector3 _axisY;
		private readonly UnitVector3 _axisZ;
		private readonly double _scale;
		private readonly Vector3 _origin;

		/// <summary>
		/// Construct a Transform3 instance including scale.
		/// </summary>
		/// <param name="axisX">The x-axis of the transformed space, expressed in world-space.</param>
		/// <param name="axisY">The y-axis of the transformed space, expressed in world-space.</param>
		/// <param name="axisZ">The z-axis of the transformed space, expressed in world-space.</param>
		/// <param name="origin">The origin of the transformed space, expressed in world-space.</param>
		/// <param name="scale">The scale factor of the transform, expressed as a non-zero positive number.</param>
		public Transform3(UnitVector3 axisX,
						  UnitVector3 axisY,
						  UnitVector3 axisZ,
						  Vector3 origin,
						  double scale)
		{
			//Assertions: all axes should be perpendicular:
			Vector3 vec0 = axisY.Cross(axisZ);
			// For a right-handed orthonormal frame each axis equals the cross of the other two in
			// cyclic order: Y×Z = X, Z×X = Y, X×Y = Z.
			Vector3 vec1 = axisZ.Cross(axisX);
			Vector3 vec2 = axisX.Cross(axisY);

			// A left-handed set of perpendicular axes gives Y×Z = -X, a difference of length 2, so
			// handedness is checked as well as perpendicularity.
			Vector3 difference0 = vec0 - (Vector3)axisX;
			// 1e-08 is an absolute tolerance on the length of the difference, fitting the
			// unit-length inputs.
			MathBase.Assert((difference0.Length < 1e-08),
							"Transform3 constructor: axes not perpendicular.");

			Vector3 difference1 = vec1 - (Vector3)axisY;
			MathBase.Assert((difference1.Length < 1e-08),
							"Transform3 constructor: axes not perpendicular.");

			Vector3 difference2 = vec2 - (Vector3)axisZ;
			MathBase.Assert((difference2.Length < 1e-08),
							"Transform3 constructor: axes not perpendicular.");

			_axisX = axisX;
			_axisY = axisY;
			_axisZ = axisZ;
			// Scale is stored without checking that it is positive or nonzero, even though the
			// parameter text asks for it.
			_scale = scale;
			_origin = origin;
		}

		/// <summary>
		/// Construct a Transform3 instance (used in tranformation of geometric primitives)
		/// </summary>
		/// <param name="axisX">The x-axis of the transformed space, expressed in world-space.</param>
		/// <param name="axisY">The y-axis of the transformed space, expressed in world-space.</param>
		/// <param name="axisZ">The z-axis of the transformed space, expressed in world-space.</param>
		/// <param name="origin">The origin of the transformed space, expressed in world-space.</param>
		public Transform3(UnitVector3 axisX,
						  UnitVector3 axisY,
						  UnitVector3 axisZ,
						  Vector3 origin)
			: this(axisX, axisY, axisZ, origin, 1.0)
		{
		}

		/// <summary>
		/// Construct a Transform3 instance (used in transformatation of geometric primitives)
		/// </summary>
		/// <param name="axisX">The x-axis of the transformed space, expressed in world-space.</param>
		/// <param name="axisY">The y-axis of the transformed space, expressed in world-space.</param>
		/// <param name="axisZ">The z-axis of the transformed space, expressed in world-space.</param>
		public Transform3(UnitVector3 axisX,
						  UnitVector3 axisY,
						  UnitVector3 axisZ)
			: this(axisX, axisY, axisZ, Vector3.Zero)
		{
		}

		/// <summary>
		/// Construct a Transform3 instance (used in tranformation of geometric primitives)
		/// </summary>
		/// <param name="axisX">The x-axis of the transformed space, expressed in world-space.</param>
		/// <param name="axisY">The y-axis of the transformed space, expressed in world-space.</param>
		public Transform3(UnitVector3 axisX,
						  UnitVector3 axisY)
			: this(axisX, axisY, axisX.UnitCross(axisY))
		{
		}

		/// <summary>
		/// Gets the axis of the X-Axis.
		/// </summary>
		public Vector3 AxisX
		{
			// The axes are returned converted to Vector3, so callers do not receive the
			// unit-vector type.
			get
			{
				return (Vector3)_axisX;
			}
		}
		/// <summary>
		/// Gets the axis of the Y-Axis.
		/// </summary>
		public Vector3 AxisY
		{
			get
			{
				return (Vector3)_axisY;
			}
		}
		/// <summary>
		/// Gets the axis of the Z-Axis.
		/// </summary>
		public Vector3 AxisZ
		{
			get
			{
				return (Vector3)_axisZ;
			}
		}
		/// <summary>
		/// Gets the origin of the transform.
		/// </summary>
		public Vector3 Origin
		{
			get
			{
				return _origin;
			}
		}
		/// <summary>
		/// Gets the scale of the transform.
		/// </summary>
		public double Scale
		{
			get
			{
				return _scale;
			}
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="obj">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			Transform3 o = (Transform3)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public bool Equals(Transform3 other)
		{
			// Exact comparison of every field: the same frame built by a slightly different
			// calculation compares unequal.
			if (_axisX.Equals(other._axisX) &&
				_axisY.Equals(other._axisY) &&
				_axisZ.Equals(other._axisZ) &&
				_scale == other._scale &&
				_origin.Equals(other._origin))
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// XOR over all five parts; equal transforms hash alike, but permutations of the axes
			// also share one hash.
			return (_axisX.GetHashCode() ^
					_axisY.GetHashCode() ^
					_axisZ.GetHashCode() ^
					_scale.GetHashCode() ^
					_origin.GetHashCode());
		}
	}
}
