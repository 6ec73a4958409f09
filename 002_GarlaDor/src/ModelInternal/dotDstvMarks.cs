/*
 * Wraps 550 mark records inline; the array must hold exactly 550 entries when it is marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("7F1301C5-0B32-4A77-A9A2-29C09E03CA6F")]
	public struct dotDstvMarks
	{
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=550 )]
		public dotDstvMarkLine[] DstvMarkLines;
	}
}
