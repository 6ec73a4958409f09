/*
 * Holds start and end vectors, each a new Vector at construction, readable publicly and set only
 * through the internal fields.
 */
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis;

public class AnalysisEccentricity
{
	internal Vector _Start;

	internal Vector _End;

	public Vector Start => _Start;

	public Vector End => _End;

	public AnalysisEccentricity()
	{
		_Start = new Vector();
		_End = new Vector();
	}
}
