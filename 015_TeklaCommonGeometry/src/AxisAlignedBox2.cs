using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Rectangle with sides along the X and Y axes, given by its lowest and highest corners.
	/// </summary>
	[Serializable]
	public struct AxisAlignedBox2
	{
		private readonly Vector2 _min;
		private readonly Vector2 _max;

		public AxisAlignedBox2(Vector2 min, Vector2 max)
		{
			_min = min;
			_max = max;
		}

		public Vector2 Center
		{
			get { return 0.5 * (_min + _max); }
		}

		public double ExtentX
		{
			get { return 0.5 * (_max.X - _min.X); }
		}

		public double ExtentY
		{
			get { return 0.5 * (_max.Y - _min.Y); }
		}
	}
}
