/*
 * Stores a part's spanning type as an Int32 code and its spanning direction as a vector in a
 * sequential interop struct, copying both out of and back into AnalysisPartSpanningProperties.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("276F4C2F-C536-4979-91E2-0A6089AE35B2")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartSpanningProperties
	{
		private Int32						_SpanningType;
		private dotVector_t                  _SpanningDirection;

		internal void ToStruct(AnalysisPartSpanningProperties P)
		{
			_SpanningType            = (Int32) P.SpanningType;
			_SpanningDirection.ToStruct(P.SpanningDirection);
		}

		internal void FromStruct(AnalysisPartSpanningProperties P)
		{
			P.SpanningType           = (AnalysisPartSpanningProperties.SpanningTypeEnum) _SpanningType;
			// Fills P's existing SpanningDirection vector in place.
			_SpanningDirection.FromStruct(P.SpanningDirection);
		}
	}
}
