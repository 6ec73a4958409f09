/*
 * Four doubles of deformation data: two angles, cambering and shortening, in fixed sequential
 * order.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("D35F87F9-85C3-418A-8285-78C568F4FEA1")]

 	public struct dotDeformingData_t {
		public double Angle;
		public double Angle2;
		public double Cambering;
		public double Shortening;
 	}
}
