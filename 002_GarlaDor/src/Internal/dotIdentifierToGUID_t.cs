/*
 * Maps one identifier to its GUID text, stored in a 64-character buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {
	[Serializable, GuidAttribute("3CEBF0F9-FB73-488C-81FE-88A55A523DDF")]
	public struct dotIdentifierToGUID_t {
		public dotIdentifier_t Identifier;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string GUID;
	}
}
