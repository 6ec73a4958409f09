/*
 * Sequential interop struct for a building hierarchy entry: id, guid, a name of at most 79
 * characters, int operation and item types, description, bottom and top elevations, and a contour.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("D5347399-4A99-4913-BB87-C8D403957114")]
	public struct dotBuildingHierarchyBuildingOperation_t
	{
		public int id;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aGuid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		public int OperationType;
		public int ItemType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aDescription;
		public double BottomElevation;
		public double TopElevation;
		public dotContour_t Contour;
	}
}
