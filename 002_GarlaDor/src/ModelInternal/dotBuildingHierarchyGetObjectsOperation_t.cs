/*
 * Sequential interop struct holding a client id, a parent guid and the parent's
 * dotBuildingHierarchyItemType_e; unlike dotBuildingHierarchyOperation_t it carries no operation
 * field.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("96E2934E-7E96-4CB4-911B-1C6CF99500E2")]
	public struct dotBuildingHierarchyGetObjectsOperation_t
	{
		public dotClientId_t ClientId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aParentGuid;
		public dotBuildingHierarchyItemType_e ParentType;
	}
}
