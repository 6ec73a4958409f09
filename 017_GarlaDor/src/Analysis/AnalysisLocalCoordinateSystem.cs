/*
 * Holds the local X and Y axis vectors of an analysis object; public code only reads them, and
 * internal code assigns the fields.
 */
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
	public class AnalysisLocalCoordinateSystem
	{
		public Vector LocalX
		{
			get
			{
				return _LocalX;
			}
		}

		public Vector LocalY
		{
			get
			{
				return _LocalY;
			}
		}

		internal Vector _LocalX;
		internal Vector _LocalY;

		public AnalysisLocalCoordinateSystem()
		{
			_LocalX = new Vector();
			_LocalY = new Vector();
		}
	}
}
