/*
 * Represents a design parameter that holds a list of values addressed by index. Only
 * SetMultiValueCount sets the list length, and it resets every entry to zero; GetValue and
 * SetValue reject any index outside that count. Select and Modify round-trip the object through a
 * DotAnalysisDesignParameterMulti and the delegate's export calls, throwing on a result of zero or
 * less. Modify refuses member and bar parameters before making any call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("AE133E1F-EF0D-4C69-9A8B-15A4E2BD196C")]
public sealed class AnalysisDesignParameterMulti : AnalysisDesignParameterBase
{
	public enum DesignParIndex
	{
		Ky = 88,
		Kz = 89,
		Ly = 90,
		Lz = 91
	}

	private int multiValueCount;

	/// <summary>
	/// The capacity of 1000 only reserves space; the list's length is governed by
	/// SetMultiValueCount.
	/// </summary>
	private List<double> values = new List<double>(1000);

	public int MultiValueCount => multiValueCount;

	public AnalysisDesignParameterMulti(int materialType)
	{
		MaterialType = materialType;
	}

	/// <summary>
	/// Selects from the model during construction, so this constructor throws if the export call
	/// fails. Because both parent types are ANALYSIS_MEMBER, Modify will later refuse the resulting
	/// object.
	/// </summary>
	public AnalysisDesignParameterMulti(string analysisModelName, int parameterId, Identifier partId)
	{
		AnalysisModelName = analysisModelName;
		base.ID.ID = parameterId;
		FatherObject2Type = AnalysisObjectEnum.ANALYSIS_MEMBER;
		FatherObjectType = AnalysisObjectEnum.ANALYSIS_MEMBER;
		FatherObjectID = (FatherObject2ID = partId);
		SelectInstance();
	}

	public double GetValue(int index)
	{
		// The count starts at zero, so every index throws until SetMultiValueCount is called.
		// After SetMultiValueCount(3), indexes 0 to 2 are valid and 3 throws.
		if (index < 0 || index >= multiValueCount)
		{
			throw new Exception("Invalid index of analysis design parameter");
		}
		return values[index];
	}

	public void SetValue(int index, double value)
	{
		if (index < 0 || index >= multiValueCount)
		{
			throw new Exception("Invalid index of analysis design parameter");
		}
		values[index] = value;
	}

	public override void Select()
	{
		SelectInstance();
	}

	public override void Modify()
	{
		ModifyInstance();
	}

	/// <summary>
	/// Replaces the contents rather than resizing, so earlier values are lost. A count of zero or
	/// less leaves the list empty, and with a negative count every index fails the range check.
	/// </summary>
	internal void SetMultiValueCount(int count)
	{
		multiValueCount = count;
		values.Clear();
		for (int i = 0; i < count; i++)
		{
			values.Add(0.0);
		}
	}

	private void SelectInstance()
	{
		DotAnalysisDesignParameterMulti dotAnalysisDesignParameterMulti = default(DotAnalysisDesignParameterMulti);
		dotAnalysisDesignParameterMulti.ToStruct(this);
		if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDesignParameterMulti(ref dotAnalysisDesignParameterMulti) <= 0)
		{
			throw new Exception("ExportSelectAnalysisDesignParameterMulti failed");
		}
		dotAnalysisDesignParameterMulti.FromStruct(this);
	}

	private void ModifyInstance()
	{
		if (FatherObject2Type == AnalysisObjectEnum.ANALYSIS_MEMBER || FatherObject2Type == AnalysisObjectEnum.ANALYSIS_BAR)
		{
			throw new Exception("Bar/member design parameters cannot be modified");
		}
		DotAnalysisDesignParameterMulti dotAnalysisDesignParameterMulti = default(DotAnalysisDesignParameterMulti);
		dotAnalysisDesignParameterMulti.ToStruct(this);
		if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisDesignParameterMulti(ref dotAnalysisDesignParameterMulti) <= 0)
		{
			throw new Exception("ExportModifyAnalysisDesignParameterMulti failed");
		}
		dotAnalysisDesignParameterMulti.FromStruct(this);
	}
}
