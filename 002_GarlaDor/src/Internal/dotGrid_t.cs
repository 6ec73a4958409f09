/*
 * Whole grid definition whose coordinates and labels for each axis travel as text in six
 * 1024-character buffers, followed by left and right extensions per axis, magnetic settings and
 * color.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("C93E0377-3FF6-4DC9-B46A-2F6B233C8D0F")]
	public struct dotGrid_t {
		public dotModelObject_t ModelObject;
		/// <summary>
		/// Each coordinate or label string keeps at most 1023 characters after marshaling; a longer
		/// list is cut off silently.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCoordinateX;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCoordinateY;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCoordinateZ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aLabelX;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aLabelY;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aLabelZ;
		public double ExtensionLeftX;
		public double ExtensionLeftY;
		public double ExtensionLeftZ;
		public double ExtensionRightX;
		public double ExtensionRightY;
		public double ExtensionRightZ;
		public int IsMagnetic;
		public double ExtensionForMagneticArea;
		public int Color;
	}
}
