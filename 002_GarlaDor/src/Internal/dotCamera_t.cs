/*
 * Camera state passed as one sequential block: three points for position, direction and up vector,
 * then field of view and zoom factor.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal{
	[Serializable, GuidAttribute("00655A8D-1B26-4EB1-A717-ABFEC99A5A44")]
	public struct dotCamera_t {
		public dotPoint_t Location;	// Camera Position
		public dotPoint_t DirectionVector;	// Camera Direction
		public dotPoint_t UpVector;	// Camera UpVector
		public double FieldOfView;
		public double ZoomFactor;
	}
}
