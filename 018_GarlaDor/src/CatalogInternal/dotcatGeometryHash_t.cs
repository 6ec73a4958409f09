/*
 * Wraps a geometry hash string in a fixed 256-character inline buffer for marshaling.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
	[Serializable()]
	[System.Runtime.InteropServices.Guid("5FEBAE4A-2094-4E81-93EE-C82B010A158A")]
	public struct dotcatGeometryHash_t
	{
		[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aHash;
	};
}
