/*
 * Converts a part's analysis class, built-up mode, design group and physical-freeze flag to and
 * from a sequential interop struct. Enums travel as Int32 codes, the design group as an
 * 80-character inline string, and the flag as 1 or 0.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("4DAB9E9B-0DF6-4BC0-A22A-1E294467E68E")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPartAnalysisProperties
	{
		private Int32        _AnalysisClass;
		private Int32        _BuiltupMode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]        
		private string       _DesignGroup;
		private Int32        _PhysicalFreezed;

      internal void ToStruct(AnalysisPartAnalysisProperties P)
      {
         _AnalysisClass = (Int32) P.AnalysisClass;
         _BuiltupMode   = (Int32) P.BuiltupMode;
         _DesignGroup   = P.DesignGroup;
         _PhysicalFreezed = P.PhysicalFreezed ? 1 : 0;         
      }

      internal void FromStruct(AnalysisPartAnalysisProperties P)
      {         
         P.AnalysisClass  = (AnalysisPartAnalysisProperties.AnalysisClassEnum) _AnalysisClass;
         P.BuiltupMode    = (AnalysisPartAnalysisProperties.BuiltupEnum) _BuiltupMode;
         P.DesignGroup    = _DesignGroup;
         // Only an exact 1 reads back as true; any other stored value, including other nonzero
         // numbers, becomes false.
         P._PhysicalFreezed = _PhysicalFreezed == 1;
      }
	}
}
