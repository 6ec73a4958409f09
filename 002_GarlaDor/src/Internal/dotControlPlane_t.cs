/*
 * Control plane record: model-object header, plane geometry, an integer magnetic flag and an
 * 80-character name buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
 	[Serializable, GuidAttribute("C7984E1B-B79A-401E-BFE8-7F38084E9395")]
 
	public struct dotControlPlane_t {
		public dotModelObject_t ModelObject;
		public dotPlane_t Plane;
		public int IsMagnetic;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName;
 	}

}
