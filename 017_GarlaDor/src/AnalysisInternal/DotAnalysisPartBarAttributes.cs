/*
 * Packs a bar part's two end conditions, straight-segment mode, split node count, split distances
 * and start numbers into a sequential interop struct. Each end condition is handed to
 * DotAnalysisPartEnd, and the variable-length list of split distances is stored as a fixed 99-slot
 * array plus a count.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("DF9182A6-D44D-4662-943C-BD635838BDF9")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartBarAttributes
	{
      	private DotAnalysisPartEnd _BarStartCondition;
      	private DotAnalysisPartEnd _BarEndCondition;
      	private Int32 _ForceStraightSegments;
      	private Int32 _SplitNodeCount;
		/// <summary>
		/// Number of valid entries at the front of _SplitDistances; the slots after it stay 0 after
		/// ToStruct.
		/// </summary>
		private Int32 _NumberOfSplitDistances;
      	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
      	private double[]  _SplitDistances;
      	private Int32 _BarStartNumber;
      	private Int32 _MemberStartNumber;

      	internal void ToStruct(AnalysisPartBarAttributes P)
      	{
         	_BarStartCondition.ToStruct(P.BarStartCondition);
         	_BarEndCondition.ToStruct(P.BarEndCondition);
         	_ForceStraightSegments  = (Int32) P.ForceStraightSegments;
         	_SplitNodeCount         = P.SplitNodeCount;
			// A new array is allocated on each call because a default struct holds none.
			// P.SplitDistances may hold at most 99 values: with 3 distances, slots 0 to 2 are
			// filled and the remaining 96 stay 0.
			_SplitDistances			    = new double[99];
			for (int i = 0; i<P.SplitDistances.Count; i++)
			{
				_SplitDistances[i] = P.SplitDistances[i];
			}
			_NumberOfSplitDistances = P.SplitDistances.Count;
			_BarStartNumber         = P.BarStartNumber;
			_MemberStartNumber      = P.MemberStartNumber;
      	}

      	internal void FromStruct(AnalysisPartBarAttributes P)
      	{
         	_BarStartCondition.FromStruct(P.BarStartCondition);
         	_BarEndCondition.FromStruct(P.BarEndCondition);
         	P.ForceStraightSegments = (AnalysisPartBarAttributes.ForceStraightSegmentsEnum) _ForceStraightSegments;
         	P.SplitNodeCount        = _SplitNodeCount;
			// Only the first _NumberOfSplitDistances values are read, and they are appended to
			// P.SplitDistances as it stands.
			for (int i = 0; i<_NumberOfSplitDistances; i++)
			{
				P.SplitDistances.Add(_SplitDistances[i]);
			}
			P.BarStartNumber        = _BarStartNumber;
			P.MemberStartNumber     = _MemberStartNumber;
      	}
	}
}
