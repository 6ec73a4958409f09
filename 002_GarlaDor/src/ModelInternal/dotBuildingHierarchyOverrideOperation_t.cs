/*
 * Sequential interop struct of a client id, parent guid, an override object id and an operation
 * type kept as a plain int.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("F58E2D9C-547B-4177-928D-B1D33021164B")]
	public struct dotBuildingHierarchyOverrideOperation_t
	{
		public dotClientId_t ClientId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aParentGuid;
		public int OverrideObjectId;
		public int OperationType;
	}
}
