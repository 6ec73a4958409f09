/*
 * Boolean header plus a plane and an integer type code, in one fixed layout.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
 
	[Serializable, GuidAttribute("F847AABE-95B3-4042-BADB-D2D830DD8C48")]
 
	public struct dotFittingOrCutPlane_t {
		public dotBoolean_t Boolean;
		public dotPlane_t Plane;
		public int Type;
	}

}
