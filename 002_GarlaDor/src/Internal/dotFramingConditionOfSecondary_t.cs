/*
 * Framing condition for a secondary member: id, plane type, name and profile type, then skew,
 * slope and cant angles, offset, shear, axial and bending values, UDL settings and an 80-character
 * connection code.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {

    [Serializable()]
	internal struct dotFramingConditionOfSecondary_t  {
	public int Id;
	public int Type; //APlaneType enum.  Plane, View...
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string Name;
		public int ProfileType; //APlaneProfileType enum.  All, Beams, Precasts...
		public double SkewAngle;
		public double SlopeAngle;
		public double AngleCant;
		public double Offset;
		public double ShearForce;
		public double AxialForce;
		public double BendingMoment;
		public int UseUDL;
		public double UDLPercent;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string ConnectionCode;
	}

}
