/*
 * Geometry for a load: a position polygon, four points, a moment vector, two torsion values,
 * distances A and B, and a load-form code.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
 	[Serializable, GuidAttribute("BCDA08B3-CC8B-43FE-8312-CBAE45E69E27")]
	public struct dotLoadClassAttributes_t {
		public dotPolygon_t Position;
		public dotPoint_t P1;
		public dotPoint_t P2;
		public dotPoint_t P3;
		public dotPoint_t P4;
		public dotPoint_t Moment;
		public double Torsion1;
		public double Torsion2;
		public double DistanceA;
		public double DistanceB;
		public int LoadForm;
	}

}
