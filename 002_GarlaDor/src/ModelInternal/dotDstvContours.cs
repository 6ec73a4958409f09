/*
 * Wraps 550 contour records inline; the array must hold exactly 550 entries when it is marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("2DD0D5BC-48FF-42CA-90E5-FFBBC3DCB975")]
	public struct dotDstvContours
	{
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=550 )]
		public dotDstvContourLine[] DstvContourLines;
	}
}
