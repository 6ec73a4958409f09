/*
 * Immutable angle: FromRadians stores any double as given, with no wrap to a range, so 7.0 stays
 * 7.0 rather than reduced.
 */
using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Angle held in radians.
	/// </summary>
	[Serializable]
	public struct Angle
	{
		private readonly double _radians;

		private Angle(double radians)
		{
			_radians = radians;
		}

		public static Angle Zero
		{
			get { return new Angle(0.0); }
		}

		public static Angle FromRadians(double radians)
		{
			return new Angle(radians);
		}

		public double Radians { get { return _radians; } }
	}
}
