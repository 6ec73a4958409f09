/*
 * Holds an analysis position (shared object data, node identifier and type code) in a sequential
 * struct. ToStruct and FromStruct copy these to and from an AnalysisPosition, using its _NodeID
 * member directly.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("1243BBA8-58AB-46D0-8700-DC59B0C9C556")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPosition
	{
		private DotAnalysisObject _AnalysisObject;
		private dotIdentifier_t   _NodeId;
		private Int32             _Type;

		internal void ToStruct(AnalysisPosition P)
		{
			_AnalysisObject.ToStruct(P);
			_NodeId.ToStruct(P._NodeID);
			_Type = (Int32) P.Type;
		}

		internal void FromStruct(AnalysisPosition P)
		{
			_AnalysisObject.FromStruct(P);
			_NodeId.FromStruct(P._NodeID);
			P.Type = (AnalysisPosition.TypeEnum) _Type;
		}
	}
}
