/*
 * Carries a part's axis position settings between AnalysisPartPositionProperties and a sequential
 * interop struct: axis location, a modifier and a coordinate for each of X, Y and Z, an offset
 * vector, the keep-axis option and the longitudinal offset mode. Every enum is cast to and from
 * Int32, and the offset is handed to dotVector_t.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("603D89F4-C66F-4CBA-8085-75477A626B17")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartPositionProperties
	{
		private Int32        _AxisLocation;
		/// <summary>
		/// Each axis is stored as a modifier code followed by its coordinate; X, Y and Z share
		/// AxisModifierEnum.
		/// </summary>
		private Int32        _AxisModifierX;
		private double       _AxisCoordinateX;
		private Int32        _AxisModifierY;
		private double       _AxisCoordinateY;
		private Int32        _AxisModifierZ;
		private double       _AxisCoordinateZ;
		private dotVector_t  _AxisOffset;
      	private Int32 _KeepAxis;
		private Int32        _LongitudinalOffsetMode;

		internal void ToStruct(AnalysisPartPositionProperties P)
		{
			_AxisLocation			  = (Int32) P.AxisLocation;
			_AxisModifierX			  = (Int32) P.AxisModifierX;
			_AxisCoordinateX		  = P.AxisCoordinateX;
			_AxisModifierY			  = (Int32) P.AxisModifierY;
			_AxisCoordinateY		 = P.AxisCoordinateY;
			_AxisModifierZ			 = (Int32) P.AxisModifierZ;
			_AxisCoordinateZ		 = P.AxisCoordinateZ;
			_AxisOffset.ToStruct(P.AxisOffset);
         	_KeepAxis        = (Int32) P.KeepAxis;
			_LongitudinalOffsetMode	= (Int32) P.LongitudinalOffsetMode;
		}

		internal void FromStruct(AnalysisPartPositionProperties P)
		{
			P.AxisLocation			 = (AnalysisPartPositionProperties.AxisLocationEnum) _AxisLocation;
			P.AxisModifierX			 = (AnalysisPartPositionProperties.AxisModifierEnum) _AxisModifierX;
			P.AxisCoordinateX		 = _AxisCoordinateX;
			P.AxisModifierY			 = (AnalysisPartPositionProperties.AxisModifierEnum) _AxisModifierY;
			P.AxisCoordinateY		 = _AxisCoordinateY;
			P.AxisModifierZ			 = (AnalysisPartPositionProperties.AxisModifierEnum) _AxisModifierZ;
			P.AxisCoordinateZ		 = _AxisCoordinateZ;
			_AxisOffset.FromStruct(P.AxisOffset);
         	// KeepAxis is cast to AnalysisModel.KeepAxisEnum, not to an enum nested in the
         	// position properties class.
         	P.KeepAxis       = (AnalysisModel.KeepAxisEnum) _KeepAxis;
			P.LongitudinalOffsetMode	= (AnalysisPartPositionProperties.LongitudinalOffsetEnum) _LongitudinalOffsetMode;
		}
	}
}
