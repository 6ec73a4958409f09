/*
 * Text to draw at a point in a color; the text buffer keeps at most 511 characters.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("5FF87AC5-087F-40E5-8636-4956D2636CE6")]
	public struct dotDrawText_t {
		public dotPoint_t Location;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string aText;
		public dotColor_t Color;
	}
}
