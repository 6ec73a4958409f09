/*
 * Sequential interop struct for a base point: north-south, east-west and elevation values,
 * latitude and longitude, a model-space location, the angle to north, three int flags and five
 * text fields.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("C2086E95-16B7-4101-99E9-505F634642CC")]
	public struct dotBasePointData_t
	{
		public int Id;
		public double NorthSouth;
		public double EastWest;
		public double Elevation;
		public double Latitude;
		public double Longitude;
		public double LocationInModelX;
		public double LocationInModelY;
		public double LocationInModelZ;
		public double AngleToNorth;
		/// <summary>
		/// These flags are plain ints, marshaled as four bytes each rather than as bool.
		/// </summary>
		public int IsProjectBasePoint;
		public int IsCurrentBasePoint;
		public int IsLocked;
		/// <summary>
		/// Each text field is an inline 255-character buffer under the default Ansi charset, so it
		/// holds at most 254 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aGuid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aInitialGuid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aDescription;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=255)]
		public string aCoordinateSystem;
	}
}
