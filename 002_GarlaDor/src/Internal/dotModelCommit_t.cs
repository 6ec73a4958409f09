/*
 * Carries a single commit message, cut to 79 characters by its 80-character buffer.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {

	[Serializable, GuidAttribute("A18840C2-2B06-4004-830B-3546DE652A6D")]
	public struct dotModelCommit_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aMessage;
	}

}
