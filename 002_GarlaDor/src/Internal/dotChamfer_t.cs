using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
 
	/// <summary>
	/// Embedded in dotContourPoint_t, so any layout change here moves every contour point.
	/// </summary>
	[Serializable, GuidAttribute("3EA39B6B-E1F6-4B0C-851A-3DF7E9695AB3")]
	public struct dotChamfer_t {

		public double X; //Horizontal offset
		public double Y; //Vertical offset
		/// <summary>
		/// The values are flags-like: 3 is skipped and double rounding is 4.
		/// </summary>
		public int Type; //Any of 
						//	OBJECT_CHAMFER_NO_CHAMFER				0
						//	OBJECT_CHAMFER_RIGHT_ANGLED_CHAMFER		1
						//	OBJECT_CHAMFER_ROUNDING					2
						//	OBJECT_CHAMFER_DOUBLE_ROUNDING			4
		public double DZ1;
		public double DZ2;
 	}

}
