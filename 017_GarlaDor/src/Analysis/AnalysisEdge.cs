/*
 * Represents an edge of an area, or a hole edge when its object type is not ANALYSIS_EDGE,
 * together with its connectivity, radius and split positions. Select and Modify round-trip the
 * edge through a DotAnalysisEdge and the delegate's export calls, throwing on a result of zero or
 * less. CollectData then reloads the split positions from the model. AddSplit only adds to the
 * local list, giving the position the same type and parent keys that CollectData queries by.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using static GarlaDor.Analysis.AnalysisObject;

namespace GarlaDor.Analysis;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("72B15B22-C0E6-4248-960E-83C340726ED6")]
public sealed class AnalysisEdge : AnalysisObject
{
	private List<AnalysisPosition> _SplitPositions = new List<AnalysisPosition>();

	private AnalysisConnectivity _Connectivity = new AnalysisConnectivity();

	internal double _Radius;

	public List<AnalysisPosition> SplitPositions => _SplitPositions;

	public AnalysisConnectivity Connectivity
	{
		get
		{
			return _Connectivity;
		}
		set
		{
			_Connectivity = value;
		}
	}

	public double Radius
	{
		get
		{
			return _Radius;
		}
		set
		{
			_Radius = value;
		}
	}

	/// <summary>
	/// The object type chosen here decides which split-position type and second-parent key
	/// CollectData and AddSplitPosition use.
	/// </summary>
	public AnalysisEdge(AnalysisObjectEnum ObjectType)
	{
		AnalysisObjectType = ObjectType;
	}

	public void Modify()
	{
		// Only an empty name is rejected here; Select makes no such check.
		if (AnalysisModelName.Equals(""))
		{
			throw new Exception("AnalysisModelName is not valid");
		}
		ModifyInstance();
	}

	public override void Select()
	{
		SelectInstance();
	}

	public AnalysisObjectEnumerator GetSplitPositions()
	{
		return CreateSplitPositionEnumerator();
	}

	public void AddSplit(AnalysisPosition AnalysisPosition)
	{
		AddSplitPosition(AnalysisPosition);
	}

	public void CopyData(AnalysisEdge Analysisedge)
	{
		CopyDataFromInstance(Analysisedge);
	}

	private void ModifyInstance()
	{
		DotAnalysisEdge dotAnalysisEdge = default(DotAnalysisEdge);
		dotAnalysisEdge.ToStruct(this);
		if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisEdge(ref dotAnalysisEdge) <= 0)
		{
			throw new Exception("ExportModifyAnalysisEdge failed");
		}
		dotAnalysisEdge.FromStruct(this);
		// Reloading clears the split list, so positions added with AddSplit but not returned by
		// the query are no longer in the list afterwards.
		CollectData();
	}

	private void SelectInstance()
	{
		DotAnalysisEdge dotAnalysisEdge = default(DotAnalysisEdge);
		dotAnalysisEdge.ToStruct(this);
		if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisEdge(ref dotAnalysisEdge) <= 0)
		{
			throw new Exception("ExportSelectAnalysisEdge failed");
		}
		dotAnalysisEdge.FromStruct(this);
		CollectData();
	}

	private AnalysisObjectEnumerator CreateSplitPositionEnumerator()
	{
		// The enumerator gets a separate ArrayList, so later changes to _SplitPositions do not
		// show in it, though the positions themselves are the same objects.
		ArrayList arrayList = new ArrayList();
		foreach (AnalysisPosition splitPosition in _SplitPositions)
		{
			arrayList.Add(splitPosition);
		}
		return new AnalysisObjectEnumerator(arrayList);
	}

	private void CollectData()
	{
		try
		{
			// Both queries use the edge's FatherObjectID as the area parent. Plain edges use their
			// own ID as the edge key. Hole edges combine 1000 times FatherObject2ID with their own
			// ID, so FatherObject2ID 2 and ID 5 give 2005.
			AnalysisObjectEnumerator analysisObjectEnumerator = ((AnalysisObjectType != AnalysisObjectEnum.ANALYSIS_EDGE) ? new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE, AnalysisObjectEnum.ANALYSIS_POSITION_EDGE_SPLIT_HOLE, AnalysisModelName, FatherObjectID.ID, AnalysisObjectEnum.ANALYSIS_AREA, 1000 * FatherObject2ID.ID + ID.ID, AnalysisObjectEnum.ANALYSIS_EDGE, 0, 0, 0) : new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE, AnalysisObjectEnum.ANALYSIS_POSITION_EDGE_SPLIT, AnalysisModelName, FatherObjectID.ID, AnalysisObjectEnum.ANALYSIS_AREA, ID.ID, AnalysisObjectEnum.ANALYSIS_EDGE, 0, 0, 0));
			// The list is cleared only after the enumerator is created, so a failure there leaves
			// the old list intact. A failure while iterating leaves the list partly filled.
			_SplitPositions.Clear();
			foreach (AnalysisObject item in analysisObjectEnumerator)
			{
				// Each enumerated object is cast to AnalysisPosition; any other type throws and is
				// rewrapped below.
				_SplitPositions.Add((AnalysisPosition)item);
			}
		}
		catch (Exception ex)
		{
			// Rewraps any failure in a new exception whose message is the full text of the
			// original, stack trace included; the original is not kept as InnerException.
			throw new Exception(ex.ToString());
		}
	}

	private void CopyDataFromInstance(AnalysisEdge AnalysisEdge)
	{
		// Copies only connectivity and radius; this edge's IDs, model name and split positions
		// stay as they were.
		Connectivity = AnalysisEdge.Connectivity;
		Radius = AnalysisEdge.Radius;
	}

	private void AddSplitPosition(AnalysisPosition AnalysisPosition)
	{
		// Uses the same keys as CollectData, so a locally added position carries the same type and
		// parent IDs as one loaded from the model.
		AnalysisPosition.AnalysisObjectType = (AnalysisObjectType == AnalysisObjectEnum.ANALYSIS_EDGE) ? AnalysisObjectEnum.ANALYSIS_POSITION_EDGE_SPLIT : AnalysisObjectEnum.ANALYSIS_POSITION_EDGE_SPLIT_HOLE;
		AnalysisPosition.FatherObjectID = FatherObjectID;
		if (AnalysisObjectType == AnalysisObjectEnum.ANALYSIS_EDGE)
		{
			AnalysisPosition.FatherObject2ID = ID;
		}
		else
		{
			AnalysisPosition.FatherObject2ID.ID = 1000 * FatherObject2ID.ID + ID.ID;
		}
		_SplitPositions.Add(AnalysisPosition);
	}
}
