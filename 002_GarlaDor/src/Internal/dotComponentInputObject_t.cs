/*
 * One component input: point coordinates split across three parallel 99-slot arrays and object ids
 * in a fourth, each group with its own count, tagged with the component and input numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("7B308BE0-BD09-413D-B5A4-C53AD8E050FC")]

	public struct dotComponentInputObject_t {

		public int InputType;
//		{
//			INPUT_TYPE_POINT, INPUT_TYPE_LINE, INPUT_TYPE_PLANE, INPUT_TYPE_POINTARRAY, INPUT_TYPE_OBJECTARRAY
//		}
		public int nPoints;
		/// <summary>
		/// Point i is (aX[i], aY[i], aZ[i]); each of the three arrays needs at least 99 elements
		/// before marshaling, since a shorter array makes the marshaler throw.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public double[] aX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public double[] aY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public double[] aZ;
		public int nObjects;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public int[] aObjects;
		public int ComponentId;
		public int InputNumber;
 	}

}
