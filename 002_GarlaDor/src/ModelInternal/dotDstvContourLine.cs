/*
 * One contour record mixes int flags, two-slot code fields and doubles; each code field keeps only
 * one usable character, because ByValTStr reserves a slot for the terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("409AEF44-2467-46CF-A004-004A15BA20A1")]
	public struct dotDstvContourLine
	{
		/// <summary>
		/// These flags are ints, not bool, so they are written and read as numbers.
		/// </summary>
		public int IsInitialized;
		public int IsBlockEnd;
		public int IsExternalContour;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Side;
		public double X;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Reference;
		public double Y;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string NotchType;
		public double Radius;

		public double Angle1;
		public double Offset1;

		public double Angle2;
		public double Offset2;
	}
}
