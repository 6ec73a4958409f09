/*
 * Wraps 550 bent-line records inline; the array must hold exactly 550 records when it is marshaled
 * to native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("93F5B9D9-C9E4-4CB4-AF58-782DF3CDD37C")]
	public struct dotDstvBentLines
	{
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=550 )]
		public dotDstvBentLine[] DstvBentLines;
	}
}
