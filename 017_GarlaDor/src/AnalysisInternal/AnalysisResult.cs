/*
 * Declares the two records that the result calls pass together. The first is a case named by model
 * and load case. The second is a value tied to an object type and id, a load case id, and a
 * position given as an index, coordinates and a tolerance.
 */
namespace GarlaDor.AnalysisInternal
{
	using System;
	using System.Runtime.InteropServices;

	#region struct dotADResultCase_t
	[Guid("55C94792-12CA-4699-8B6C-B5D89C317777")]
	[Serializable]
	public struct dotADResultCase_t
	{
		/// <summary>
		/// ByValTStr keeps one character fewer than SizeConst: 127 here and for case info, and 63
		/// for the case name.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aAnalysisModelName;
		public int LoadCaseId;			// Id of LoadCase
    public int LoadCase;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string aLoadCaseName;
		public int LoadCaseType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aLoadCaseInfo;
	}
	#endregion
	#region struct dotADResultValue_t
	[Guid("61DC6030-8720-4635-BFA9-ABAB36D03169")]
	[Serializable]
	public struct dotADResultValue_t
	{
		public int ObjectType;
		public int ObjectId;
		public int LoadCaseId;
		public int Position;
		public double PositionCoordX;
		public double PositionCoordY;
		public double PositionCoordZ;
		public double PositionTolerance;
		public double Value;
		public int ValueType;
    public int ModId;
	}
	#endregion
}
