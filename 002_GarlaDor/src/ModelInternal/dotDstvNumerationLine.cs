/*
 * One numeration record holds flags, side and reference codes, a position, an angle and text
 * height, and a text of up to 255 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("363E3899-4622-472E-ADFE-8835E5D204D3")]
	public struct dotDstvNumerationLine
	{
		public int IsInitialized;
		public int IsBlockEnd;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Side;
		public double X;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=2 )]
		public string Reference;
		public double Y;
		public double Angle;
		public double TextHeight;
		/// <summary>
		/// With the default Ansi character set, this 256-byte buffer is the record's largest field.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string Text;
	}
}
