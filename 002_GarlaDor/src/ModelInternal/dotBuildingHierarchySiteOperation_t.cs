/*
 * Sequential interop struct for a site entry: id, guid, name, operation type and description;
 * aName holds at most 79 characters, the guid and description 254.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("3C8CC8D9-6244-4BBD-8175-36CEFFD44FEA")]
	public struct dotBuildingHierarchySiteOperation_t
	{
		public int id;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aGuid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		public int OperationType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aDescription;
	}
}
