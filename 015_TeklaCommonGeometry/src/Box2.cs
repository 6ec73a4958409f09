/*
 * Immutable oriented rectangle that keeps its center, two axes and two extents exactly as passed,
 * with no checks in the constructor.
 */
using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Oriented rectangle: Center plus and minus Extent0 along Axis0 and Extent1 along Axis1.
	/// </summary>
	[Serializable]
	public struct Box2
	{
		private readonly Vector2 _center;
		private readonly UnitVector2 _axis0;
		private readonly UnitVector2 _axis1;
		/// <summary>
		/// Half-lengths, not full sides: extent0 = 2 gives a side of 4 along Axis0, as
		/// Intersection.DoClipping compares box coordinates against plus and minus Extent0.
		/// </summary>
		private readonly double _extent0;
		private readonly double _extent1;

		public Box2(Vector2 center, UnitVector2 axis0, UnitVector2 axis1, double extent0, double extent1)
		{
			_center = center;
			_axis0 = axis0;
			_axis1 = axis1;
			_extent0 = extent0;
			_extent1 = extent1;
		}

		public Vector2 Center { get { return _center; } }
		public UnitVector2 Axis0 { get { return _axis0; } }
		public UnitVector2 Axis1 { get { return _axis1; } }
		public double Extent0 { get { return _extent0; } }
		public double Extent1 { get { return _extent1; } }
	}
}
