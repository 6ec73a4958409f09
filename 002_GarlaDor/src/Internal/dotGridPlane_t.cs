/*
 * Single grid plane: model-object header, plane geometry, father id and label, then color,
 * magnetic settings with their area extension, four extensions around the plane, and drawing
 * visibility.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("9A5B19C9-3429-4F28-946E-2199B0253E07")]

	public struct dotGridPlane_t {
		public dotModelObject_t ModelObject;
		public dotPlane_t Plane;
		public dotIdentifier_t FatherId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aLabel;
		public int Color;
		public int IsMagnetic;
		public double ExtensionForMagneticArea;
		public double ExtensionLeft;
		public double ExtensionRight;
		public double ExtensionBelow;
		public double ExtensionAbove;
		public int DrawingVisibility;
	}
}
