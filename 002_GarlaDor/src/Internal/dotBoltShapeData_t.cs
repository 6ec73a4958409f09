/*
 * Fixed-layout block of bolt spacing data: two 100-slot distance arrays, each declared right after
 * its own integer count, then the number of bolts and the diameter as doubles.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("2331AE9E-DABF-4D7F-801C-DFABAB50D8F6")]

	public struct dotBoltShapeData_t {

		public int nBoltDistX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
		public double[] aBoltDistX;
		public int nBoltDistY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
		public double[] aBoltDistY;
		public double NumberOfBolts;
		public double Diameter;
	}
}
