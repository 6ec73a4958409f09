/*
 * Sequential interop struct for one component input: an input type, 99 slots of points as three
 * coordinate arrays with a point count, 99 object id slots with an object count, and the component
 * and input numbers.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("2DA06B99-EB2A-4A53-8F9E-379D1F80060C")]
	public struct dotComponentInputObject_t
	{
		public int InputType;
		public int nPoints;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public double[] aX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public double[] aY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public double[] aZ;
		public int nObjects;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public int[] aObjects;
		public int ComponentId;
		public int InputNumber;
	}
}
