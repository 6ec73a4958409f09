/*
 * Holds a top and a bottom value that start at zero; only code in the same assembly can change
 * them, through the internal fields.
 */
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis;

public class AnalysisDeltaZ
{
	internal double _Top;

	internal double _Bottom;

	public double Top => _Top;

	public double Bottom => _Bottom;

	public AnalysisDeltaZ()
	{
		_Top = 0.0;
		_Bottom = 0.0;
	}
}
