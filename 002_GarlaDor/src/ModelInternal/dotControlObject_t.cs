/*
 * Sequential interop struct for a control object: model object, plane, color, magnetic flag,
 * extension, a name of at most 79 characters and line type.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("F799A4B9-3A66-465D-8BBB-FAAAB8B93F01")]
	public struct dotControlObject_t
	{
		public dotModelObject_t ModelObject;
		public dotPlane_t Plane;
		public int Color;
		public int IsMagnetic;
		public double Extension;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		public int LineType;
	}
}
