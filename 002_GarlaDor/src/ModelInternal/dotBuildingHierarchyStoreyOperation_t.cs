/*
 * Sequential interop struct for a storey entry: id, its own and its parent's guid, name, operation
 * type, description, level info and three doubles for elevation and offsets.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("2163C83E-98AA-4C2F-9FAD-EB17657ED9C7")]
	public struct dotBuildingHierarchyStoreyOperation_t
	{
		public int id;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aGuid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aParentGuid;
		/// <summary>
		/// Only 80 characters inline, so names longer than 79 characters are cut when marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		public int OperationType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aDescription;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aLevelInfo;
		public double Elevation;
		public double LevelOffset;
		public double BottomOffset;
	}
}
