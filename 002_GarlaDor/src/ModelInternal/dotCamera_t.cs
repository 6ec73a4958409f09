/*
 * Sequential interop struct for a view camera: location, direction and up vectors as dotPoint_t,
 * plus field of view and zoom factor.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("5D5865A1-8783-4888-BC26-B814940129DB")]
	public struct dotCamera_t
	{
		public dotPoint_t Location;
		public dotPoint_t DirectionVector;
		public dotPoint_t UpVector;
		public double FieldOfView;
		public double ZoomFactor;
	}
}
