/*
 * Sequential interop struct of a client id, parent guid, parent item type and one
 * dotBuildingHierarchyItemOperation_e; both enums marshal as their four-byte int values.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("2DD5F708-A52D-45B0-A0C1-DFFB6268B607")]
	public struct dotBuildingHierarchyOperation_t
	{
		public dotClientId_t ClientId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aParentGuid;
		public dotBuildingHierarchyItemType_e ParentType;
		public dotBuildingHierarchyItemOperation_e Operation;
	}
}
