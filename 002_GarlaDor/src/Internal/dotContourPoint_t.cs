/*
 * Contour vertex: a point paired with its chamfer data.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("1F0E9554-ED46-4C83-A734-0A777D4F8DDB")]
 
	public struct dotContourPoint_t {
 		public dotPoint_t Point;
		public dotChamfer_t Chamfer;
 	}

}
