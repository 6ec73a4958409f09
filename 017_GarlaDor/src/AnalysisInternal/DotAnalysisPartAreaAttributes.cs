/*
 * Carries a part's area-element settings between AnalysisPartAreaAttributes and a sequential
 * interop struct: element type, X and Y sizes, size at holes, XY rotation, support type, start
 * number, a simple-area flag, minimum hole size and a rigid-diaphragm filter name. ToStruct and
 * FromStruct cast the two enums to and from Int32 and store the flag as 1 or 0.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("EC41F040-C227-42A3-8C89-C908C3164852")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartAreaAttributes
	{
		private Int32        _AreaElementType;
		private double       _AreaElementSizeX;
		private double       _AreaElementSizeY;
		private double       _AreaElementSizeHoles;
		private double       _AreaRotationXY;
		private Int32        _AreaSupportType;
      /// <summary>
      /// The declaration order here differs from the assignment order in ToStruct; only the
      /// declaration order sets the marshaled layout, so the assignments may come in any order.
      /// </summary>
      private int          _AreaStartNumber;
		private Int32        _UseSimpleArea;
		private double       _MinimumAreaHoleSize;
		/// <summary>
		/// Kept as an 80-character inline buffer, so a longer filter name is cut short when
		/// marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]        
		private string       _RigidDiaphragmFilterName;

		internal void ToStruct(AnalysisPartAreaAttributes P)
      {
			_AreaElementType		   = (Int32) P.AreaElementType;
			_AreaElementSizeX       = P.AreaElementSizeX;
			_AreaElementSizeY       = P.AreaElementSizeY;
			_AreaElementSizeHoles   = P.AreaElementSizeHoles;
			_AreaRotationXY         = P.AreaRotationXY;
			_AreaSupportType        = (Int32) P.AreaSupportType;
			_RigidDiaphragmFilterName	= P.RigidDiaphragmFilterName;
			_AreaStartNumber        = P.AreaStartNumber;
			_UseSimpleArea          = P.UseSimpleArea ? 1 : 0;
			_MinimumAreaHoleSize    = P.MinimumAreaHoleSize;
      }

		internal void FromStruct(AnalysisPartAreaAttributes P)
		{
			P.AreaElementType       = (AnalysisPartAreaAttributes.AreaElementTypeEnum) this._AreaElementType;
			P.AreaElementSizeX      = _AreaElementSizeX;
			P.AreaElementSizeY      = _AreaElementSizeY;
			P.AreaElementSizeHoles  = _AreaElementSizeHoles;
			P.AreaRotationXY        = _AreaRotationXY;
			P.AreaSupportType       = (AnalysisPartAreaAttributes.AreaSupportTypeEnum) this._AreaSupportType;
			P.RigidDiaphragmFilterName  = this._RigidDiaphragmFilterName;
			P.AreaStartNumber		   = _AreaStartNumber;
			// A stored 1 reads back as true; every other value reads back as false.
			P.UseSimpleArea         = _UseSimpleArea == 1;
			P.MinimumAreaHoleSize   = _MinimumAreaHoleSize;
		}
	}
}
