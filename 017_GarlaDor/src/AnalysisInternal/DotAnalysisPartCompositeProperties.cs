/*
 * Converts a part's composite-beam settings between AnalysisPartCompositeProperties and a
 * sequential interop struct: beam type, slab material and thickness, left and right width modes
 * and widths, and a width-from-span factor. ToStruct and FromStruct copy the same eight values in
 * the same order and cast the three enum values to and from Int32.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("3B6C4CD4-AD06-47FB-A301-3CA7B357F525")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartCompositeProperties
	{
		private Int32 _CompositeBeamType;
      /// <summary>
      /// The slab material is held as text in an 80-character inline buffer, so a longer material
      /// name comes back cut short after a marshaling round trip.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		private string _CompositeBeamSlabMaterial;
		private double _CompositeBeamSlabThickness;
      	/// <summary>
      	/// Left and right sides both use CompositeBeamWidthEnum, and in the layout each mode field
      	/// comes directly before its width value.
      	/// </summary>
      	private Int32 _CompositeBeamWidthModeLeft;
      	private double _CompositeBeamWidthLeft;
      	private Int32 _CompositeBeamWidthModeRight;
      	private double _CompositeBeamWidthRight;
      	private double _CompositeBeamWidthFromSpanFactor;

      	internal void ToStruct(AnalysisPartCompositeProperties P)
      	{
         	_CompositeBeamType               = (Int32) P.CompositeBeamType;
			_CompositeBeamSlabMaterial      = P.CompositeBeamSlabMaterial;
			_CompositeBeamSlabThickness     = P.CompositeBeamSlabThickness;
         	_CompositeBeamWidthModeLeft      = (Int32) P.CompositeBeamWidthModeLeft;
			_CompositeBeamWidthLeft         = P.CompositeBeamWidthLeft;
         	_CompositeBeamWidthModeRight     = (Int32) P.CompositeBeamWidthModeRight;
			_CompositeBeamWidthRight        = P.CompositeBeamWidthRight;
			_CompositeBeamWidthFromSpanFactor  = P.CompositeBeamWidthFromSpanFactor;
      	}

      	internal void FromStruct(AnalysisPartCompositeProperties P)
      	{
         	// Codes outside CompositeBeamEnum or CompositeBeamWidthEnum are cast through unchanged
         	// rather than rejected.
         	P.CompositeBeamType               = (AnalysisPartCompositeProperties.CompositeBeamEnum) _CompositeBeamType;
			P.CompositeBeamSlabMaterial      = _CompositeBeamSlabMaterial;
			P.CompositeBeamSlabThickness     = _CompositeBeamSlabThickness;
         	P.CompositeBeamWidthModeLeft      = (AnalysisPartCompositeProperties.CompositeBeamWidthEnum) _CompositeBeamWidthModeLeft;
			P.CompositeBeamWidthLeft         = _CompositeBeamWidthLeft;
         	P.CompositeBeamWidthModeRight     = (AnalysisPartCompositeProperties.CompositeBeamWidthEnum) _CompositeBeamWidthModeRight;
			P.CompositeBeamWidthRight        = _CompositeBeamWidthRight;
			P.CompositeBeamWidthFromSpanFactor  = _CompositeBeamWidthFromSpanFactor;
      	}
	}
}
