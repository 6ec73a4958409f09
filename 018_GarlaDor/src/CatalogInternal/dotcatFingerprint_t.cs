/*
 * Wraps a fingerprint string in a fixed 256-character inline buffer for marshaling and
 * serialization.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
	[Serializable()]
	[System.Runtime.InteropServices.Guid("2F54F50A-0489-49BB-87D2-0E2ACBAEA8E0")]
	public struct dotcatFingerprint_t
	{
		[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aFingerprint;
	};
}
