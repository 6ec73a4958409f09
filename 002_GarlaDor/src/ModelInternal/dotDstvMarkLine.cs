/*
 * One mark record holds three int flags, one-character side and reference codes, a position, a
 * radius and an int HasNumeration flag, laid out sequentially.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("22A97077-20A0-4DD8-99B1-DD7FA33F44F2")]
	public struct dotDstvMarkLine
	{
		public int IsInitialized;
		public int IsBlockEnd;
		public int IsPunch;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Side;
		public double X;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Reference;
		public double Y;
		public double Radius;		
		public int HasNumeration;
	}
}
