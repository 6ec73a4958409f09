using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Plane through Origin with unit Normal.
	/// </summary>
	[Serializable]
	public struct Plane3
	{
		private readonly UnitVector3 _normal;
		private readonly Vector3 _origin;

		public Plane3(UnitVector3 normal, Vector3 origin)
		{
			_normal = normal;
			_origin = origin;
		}

		/// <summary>
		/// Plane through three points, its normal along (point1 - point0) x (point2 - point0).
		/// Collinear points fail the normalization assertion.
		/// </summary>
		public Plane3(Vector3 point0, Vector3 point1, Vector3 point2)
			: this((point1 - point0).Cross(point2 - point0).GetNormalized(), point0)
		{
		}

		public UnitVector3 Normal { get { return _normal; } }
		public Vector3 Origin { get { return _origin; } }
	}
}
