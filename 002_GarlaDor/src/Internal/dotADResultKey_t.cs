/*
 * Fixed-layout request and reply record for one analysis result lookup, filled by
 * AnalysisResult.ToStruct and read back by FromStruct. Sequential layout keeps the declared field
 * order when the struct is marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
	[StructLayout(LayoutKind.Sequential), GuidAttribute("AE39071F-040E-4CDE-9A69-D5A5E1364F06"), Serializable()]
	public struct dotADResultKey_t
	{
		/// <summary>
		/// Inline 128-character buffer; a longer name is truncated when marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aAnalysisModelName;
		public int ObjectType;
		public int ObjectId;
		public int LoadCase;
		public int Position;
		public double PositionCoordX;
		public double PositionCoordY;
		public double PositionCoordZ;
		public double PositionTolerance;
		public double Value;
		public int ValueType;
		public int ModId;
	}
}
