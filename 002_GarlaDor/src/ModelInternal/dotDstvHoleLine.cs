/*
 * One hole record holds flags, side and reference codes, a position, a hole type, diameter and
 * thickness, and width, height and angle values.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("F53C90EE-C9DA-4EC4-9E08-5D28CCFEE04A")]
	public struct dotDstvHoleLine
	{
		public int IsInitialized;
		public int IsBlockEnd;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Side;
		public double X;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Reference;
		public double Y;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string HoleType;
		public double Diameter;
		public double Thickness;
		/// <summary>
		/// This is an int flag, not bool; Width, Height and Angle come directly after it in the
		/// layout.
		/// </summary>
		public int IsSlottedHole;
		public double Width;
		public double Height;
		public double Angle;
	}
}
