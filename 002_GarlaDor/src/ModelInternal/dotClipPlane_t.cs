/*
 * Sequential interop struct for a clip plane: id, location, up vector, and two int flags for
 * border and scissor visibility.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("BF01A96E-C408-4164-8B0C-03863F8B1AB0")]
	public struct dotClipPlane_t
	{
		public int ID;
		public dotPoint_t Location;
		public dotPoint_t UpVector;
		public int IsBorderVisible;
		public int IsScissorVisible;
	}
}
