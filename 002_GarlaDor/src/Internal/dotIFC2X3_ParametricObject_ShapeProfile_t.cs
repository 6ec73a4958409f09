/*
 * Parametric profile placement: origin, x direction and extrusion as points, a 256-character
 * profile name, then nine numeric parameters Double1 to Double9.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal{
	[Serializable, GuidAttribute("5C3005C3-307B-41F2-A3D5-B0BF50F2D91C")]
	public struct dotIFC2X3_ParametricObject_ShapeProfile_t {
		public dotPoint_t Origin;
		public dotPoint_t xDir;
		public dotPoint_t Extrusion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string ProfileName;
		public double Double1;
		public double Double2;
		public double Double3;
		public double Double4;
		public double Double5;
		public double Double6;
		public double Double7;
		public double Double8;
		public double Double9;
	}
}
