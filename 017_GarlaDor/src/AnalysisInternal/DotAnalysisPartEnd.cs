/*
 * Describes one bar end as a sequential interop struct: its condition, connectivity, support,
 * support coordinate system, eccentricity mode and eccentricity vector. The nested values are
 * converted by their own structs, while the two enums travel as Int32 codes.
 * DotAnalysisPartBarAttributes holds one of these for each bar end.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("309F8512-F134-45A2-BA5F-FCFC1D2F331E")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartEnd
	{
		private Int32 _Condition;
		private DotAnalysisConnectivity _Connectivity;
		private DotAnalysisSupport _Support;
      	private dotCoordinateSystem_t _SupportCoordSystem;
      	private Int32 _EccentricityMode;
      	private dotVector_t _Eccentricity;

      	internal void ToStruct(AnalysisPartEnd P)
      	{
         	_Condition        = (Int32) P.Condition;
         	_Connectivity.ToStruct(P.Connectivity);
         	_Support.ToStruct(P.Support);
         	_SupportCoordSystem.ToStruct(P.SupportCoordSystem);
         	_EccentricityMode  = (Int32) P.EccentricityMode;
         	_Eccentricity.ToStruct(P.Eccentricity);
      	}

      	internal void FromStruct(AnalysisPartEnd P)
      	{
         	P.Condition          = (AnalysisPartEnd.ConditionEnum) _Condition;
         	// Writes into the Connectivity, Support, SupportCoordSystem and Eccentricity objects P
         	// already holds instead of replacing them.
         	_Connectivity.FromStruct(P.Connectivity);
         	_Support.FromStruct(P.Support);
         	_SupportCoordSystem.FromStruct(P.SupportCoordSystem);
         	P.EccentricityMode  = (AnalysisPartEnd.EccentricityModeEnum) _EccentricityMode;
         	_Eccentricity.FromStruct(P.Eccentricity);
      	}
	}
}
