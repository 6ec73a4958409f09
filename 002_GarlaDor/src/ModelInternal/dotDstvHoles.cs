/*
 * Wraps 550 hole records inline; the array must hold exactly 550 entries when it is marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("4C97C10C-DBA5-44C7-ABF5-C51ED363FDF8")]
	public struct dotDstvHoles
	{
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=550 )]
		public dotDstvHoleLine[] DstvHoleLines;
	}
}
