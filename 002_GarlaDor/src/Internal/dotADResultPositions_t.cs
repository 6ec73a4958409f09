/*
 * Fixed-layout record that carries one analysis object's key and up to 20 result positions, with
 * their coordinates, between AnalysisResultPositions and the host.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
	[StructLayout(LayoutKind.Sequential), GuidAttribute("54D97507-3C54-4006-9774-8C6E109A6594"), Serializable()]
	public struct dotADResultPositions_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aAnalysisModelName;
		public int ObjectType;
		public int ObjectId;
		/// <summary>
		/// Number of valid slots at the start of the four arrays; AnalysisResultPositions copies
		/// only this many.
		/// </summary>
		public int nPositions;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public int[] aPositions;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public double[] aPositionsX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public double[] aPositionsY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public double[] aPositionsZ;
	}
}
