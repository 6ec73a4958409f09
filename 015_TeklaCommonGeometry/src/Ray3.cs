using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Half-line starting at Origin and running along Direction.
	/// </summary>
	[Serializable]
	public struct Ray3
	{
		private readonly Vector3 _origin;
		private readonly UnitVector3 _direction;

		public Ray3(Vector3 origin, UnitVector3 direction)
		{
			_origin = origin;
			_direction = direction;
		}

		public Vector3 Origin { get { return _origin; } }
		public UnitVector3 Direction { get { return _direction; } }
	}
}
