using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
	/// <summary>
	/// Sequential layout shared with native code. Every fixed buffer size must match the native
	/// struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential), GuidAttribute("29C031C8-EE63-4A3E-93E1-ACBFCD90E0F8"), Serializable()]
	public struct dotBaseComponent_t
	{
		public dotModelObject_t 	ModelObject;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string		aName;
		public int			Number;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
		public string    aAttributeFilename;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string		aConnectionCode;
		// componentattributes data
		public dotPoint_t	UpVector;
		public int		AutoDirectionType;
		public int		PositionType;
		public int		DetailType;
		public int		AutoPosition;
		public int		ErrorStatus;
		// components are only for solid primitive and it's supposed that you use them also,
		// so you can't put more than so much existing object as primary and secondary objects.
		// Use custom components (NxM) when you need more connected objects.
		public int				PrimaryObjectId;
		/// <summary>
		/// At most 10 secondary objects fit in aSecondaryObjectIds. nSecondaryObjectIds gives how
		/// many are used.
		/// </summary>
		public int				nSecondaryObjectIds;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public int[]			aSecondaryObjectIds;
		/// <summary>
		/// Up to 99 input points, stored as three parallel coordinate arrays indexed alike.
		/// nPositions gives how many are valid.
		/// </summary>
		public int				nPositions;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public double[]		    aX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public double[]         aY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public double[]         aZ;
		public dotPosition_t    CustomPartPosition;
	}
}
