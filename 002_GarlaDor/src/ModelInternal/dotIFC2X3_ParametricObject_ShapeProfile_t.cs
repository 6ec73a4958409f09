/*
 * Holds a parametric shape profile for IFC2x3: origin, x-direction and extrusion points, a profile
 * name of up to 255 characters, and nine generic doubles.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region IFC2X3_ParametricProfile_t
	[Serializable]
	[Guid("A2700881-541E-4CE8-9D0F-5A0BDD0D5904")]
    public struct dotIFC2X3_ParametricObject_ShapeProfile_t {
	//Public Members
		public GarlaDor.Internal.dotPoint_t Origin;
		public GarlaDor.Internal.dotPoint_t xDir;
		public GarlaDor.Internal.dotPoint_t Extrusion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string ProfileName;
		/// <summary>
		/// The nine doubles carry no fixed meaning in this struct, so only their position
		/// identifies them and the order must stay fixed.
		/// </summary>
		public double Double1;
		public double Double2;
		public double Double3;
		public double Double4;
		public double Double5;
		public double Double6;
        public double Double7;
        public double Double8;
        public double Double9;
    };
    #endregion
}
