/*
 * Four doubles giving red, green, blue and transparency, laid out in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
 
	[Serializable, GuidAttribute("01B45784-C65E-46C3-AC53-136AD0C0A69B")]
	public struct dotColor_t {
		public double Red;
		public double Green;
		public double Blue;
		public double Transparency;
 	}

}
