/*
 * Describes a grid as one fixed-layout record passed between managed and native code. It holds a
 * model-object header, six coordinate and label strings, extension distances, display settings and
 * an origin point. Layout is sequential, so the order of declaration is part of the contract. Each
 * ANSI string buffer is 1024 bytes, so the six strings take 6144 bytes inline.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
	#region dotGridStructs
	[Serializable][Guid("43C281C2-2AD5-489E-878B-695E1A43388F")]
	public struct dotGrid_t {
		public dotModelObject_t ModelObject; /* dotGrid_t -> dotModelObject_t */
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCoordinateX;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCoordinateY;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCoordinateZ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aLabelX;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aLabelY;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aLabelZ;
		public double ExtensionLeftX;
		public double ExtensionLeftY;
		public double ExtensionLeftZ;
		public double ExtensionRightX;
		public double ExtensionRightY;
		public double ExtensionRightZ;
		public int IsMagnetic;

        /// <summary>
        /// The field is marked obsolete but keeps its slot, because removing it would shift Color
        /// and every later field.
        /// </summary>
        [Obsolete("Property not supported anymore.")]
        public double ExtensionForMagneticArea;
		public int Color;
		public int FontSize;
		public int FontColor;
		public dotPoint_t Origin; /* dotGrid_t -> dotPoint_t */
	};
	#endregion
} // namespace GarlaDor.ModelInternal
