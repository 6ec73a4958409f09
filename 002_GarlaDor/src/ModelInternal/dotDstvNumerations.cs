/*
 * Holds exactly 200 numeration records inline, fewer than the 550 used for holes, marks, contours
 * and bent lines.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("ECC02CBB-9CFA-498A-8393-DB301187ADD3")]
	public struct dotDstvNumerations
	{
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=200 )]
		public dotDstvNumerationLine[] DstvNumerationLines;
	}
}
