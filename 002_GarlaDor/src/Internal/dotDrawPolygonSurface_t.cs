/*
 * Same fields as dotDrawPolyLine_t, polygon then color, but declared as a separate type.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal { 
	[Serializable, GuidAttribute("62AF8D03-43D6-41F8-8677-F2268EEEFEB9")]
	public struct dotDrawPolygonSurface_t {
		public dotPolygon_t Polygon;
		public dotColor_t Color;

	}

}
