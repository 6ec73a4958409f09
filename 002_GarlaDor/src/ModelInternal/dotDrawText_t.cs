/*
 * Places colored text at a point; the text is cut to 511 characters because its inline buffer
 * holds 512 slots including the terminator.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using dotPoint_t = GarlaDor.Internal.dotPoint_t;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("22CE6220-8EF7-43F3-B4AF-4EB259F1AB60")]
	public struct dotDrawText_t
	{
		public dotPoint_t Location;
		
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=512 )]
		public string aText;
		public dotColor_t Color;
	}
}
