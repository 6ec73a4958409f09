using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Line segment of 3-space between two end points.
	/// </summary>
	[Serializable]
	public struct Segment3
	{
		private readonly Vector3 _negativeEnd;
		private readonly Vector3 _positiveEnd;

		public Segment3(Vector3 negativeEnd, Vector3 positiveEnd)
		{
			_negativeEnd = negativeEnd;
			_positiveEnd = positiveEnd;
		}

		public Vector3 NegativeEnd { get { return _negativeEnd; } }
		public Vector3 PositiveEnd { get { return _positiveEnd; } }
	}
}
