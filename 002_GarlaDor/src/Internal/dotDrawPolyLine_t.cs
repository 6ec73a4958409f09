/*
 * A polygon and a color, the data for drawing one polyline.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("A603F602-1F09-4393-B8EA-1998DAD13EA4")]
	public struct dotDrawPolyLine_t {
		public dotPolygon_t Polygon;
		public dotColor_t Color;
	}

}
