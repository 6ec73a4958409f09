/*
 * Builds a one-way interop record of an analysis position together with a part identifier and a
 * move vector. Unlike its neighbours it has only ToStruct, so nothing is read back out of it.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;
using GarlaDor.Geometry3d;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("BFFF85D1-4511-4654-8BA7-11C5C14E6C6D")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPositionMove
	{
		private DotAnalysisObject _AnalysisObject;
		private dotIdentifier_t   _NodeId;
		private dotIdentifier_t   _PartId;
		private Int32             _Type;
		private dotVector_t       _Move;

		internal void ToStruct(AnalysisPosition position, Identifier partId, Vector move)
		{
			_AnalysisObject.ToStruct(position);
			_NodeId.ToStruct(position._NodeID);
			_PartId.ToStruct(partId);
			_Type = (Int32) position.Type;
			_Move.ToStruct(move);
		}
	}
}
