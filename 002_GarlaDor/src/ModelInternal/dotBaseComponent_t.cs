/*
 * Sequential interop struct carrying a component's name, number, attribute file, connection code,
 * positioning settings, primary and secondary object ids and input positions. Its text sits in
 * fixed inline buffers, so reordering or inserting fields shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("A3CD4C33-8459-4E22-9625-DC5FE4EF7010")]
	public struct dotBaseComponent_t
	{
		public dotModelObject_t ModelObject;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		public int Number;
		/// <summary>
		/// A 255-character buffer holds at most 254 characters plus the terminator; longer file
		/// names are cut.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aAttributeFilename;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=20)]
		public string aConnectionCode;
		public dotPoint_t UpVector;
		public int AutoDirectionType;
		public int PositionType;
		public int DetailType;
		public int AutoPosition;
		public int ErrorStatus;
		public int Class;
		public int PrimaryObjectId;
		public int nSecondaryObjectIds;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public int[] aSecondaryObjectIds;
		public int nPositions;
		/// <summary>
		/// aX, aY and aZ are three 99-slot double arrays, 99 × 8 = 792 bytes each and 2376 bytes
		/// inline together, whatever nPositions holds.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public double[] aX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public double[] aY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public double[] aZ;
		public dotPosition_t CustomPartPosition;
	}
}
