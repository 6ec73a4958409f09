/*
 * One grid plane: model object data, the plane, a father id, a label of up to 79 characters,
 * magnetic and extension settings, a radius, an angle and two int flags.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("DBA9EEC6-540F-4674-8CCF-A55535D9FBCD")]
	public struct dotGridPlane_t
	{
		public dotModelObject_t ModelObject;

		public dotPlane_t Plane;
		public dotIdentifier_t FatherId;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aLabel;

		/// <summary>
		/// Obsolete fields stay in place because removing one would shift every later field in the
		/// sequential layout.
		/// </summary>
		[Obsolete("Property not supported anymore.")]
		public int Color;

		public int IsMagnetic;
		
		[Obsolete("Property not supported anymore.")]
		public double ExtensionForMagneticArea;

		public double ExtensionLeft;
		public double ExtensionRight;
		public double ExtensionBelow;
		public double ExtensionAbove;

		public double Radius;
		public double Angle;
		
		public int DrawingVisibility;
		
		public int IsManual;
	}
}
