using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Line segment of the plane, held as its centre (Origin), unit Direction and half-length
	/// (Extent): the ends are Origin -/+ Extent*Direction.
	/// </summary>
	[Serializable]
	public struct Segment2
	{
		private readonly Vector2 _origin;
		private readonly UnitVector2 _direction;
		private readonly double _extent;

		public Segment2(Vector2 negativeEnd, Vector2 positiveEnd)
		{
			Vector2 difference = positiveEnd - negativeEnd;
			double length = difference.Length;
			_origin = 0.5 * (negativeEnd + positiveEnd);
			_direction = new UnitVector2(difference.X / length, difference.Y / length);
			_extent = 0.5 * length;
		}

		public Vector2 Origin { get { return _origin; } }
		public UnitVector2 Direction { get { return _direction; } }
		public double Extent { get { return _extent; } }
	}
}
