/*
 * Represents a face whose positions are exposed as a settable enumerator. Select builds a
 * DotAnalysisFace from this object and passes it by reference to the delegate's export call. It
 * throws on a result of zero or less and otherwise copies the struct back into the face.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("29A6D78D-F178-4090-96FC-FF9C5215B283")]
public sealed class AnalysisFace : AnalysisObject
{
	private AnalysisObjectEnumerator _Positions;

	public AnalysisObjectEnumerator Positions
	{
		get
		{
			return _Positions;
		}
		set
		{
			_Positions = value;
		}
	}

	public override void Select()
	{
		SelectInstance();
	}

	private void SelectInstance()
	{
		DotAnalysisFace dotAnalysisFace = default(DotAnalysisFace);
		dotAnalysisFace.ToStruct(this);
		if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisFace(ref dotAnalysisFace) <= 0)
		{
			throw new Exception("ExportSelectAnalysisFace failed");
		}
		dotAnalysisFace.FromStruct(this);
	}
}
