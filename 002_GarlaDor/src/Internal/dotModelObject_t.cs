using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
 
	/// <summary>
	/// Embedded at the start of most model structs, so changing it shifts every one of them.
	/// </summary>
	[Serializable, GuidAttribute("B06CB866-72DA-49E8-8B10-4765C4FAEA22")]

	public struct dotModelObject_t {
		public dotObject_t Object;
		public int Type;
//		{
//			POINT, LINE, ARC, CIRCLE, BEZIER, FACEGROUP,
//			SPHERE, CYLINDER, CONE, SPACER, WORK_PLANE_HANDLER
//		}

		public int ExtraInfo; //If case of point or spacer, it has id of its "father" part
	}

}
