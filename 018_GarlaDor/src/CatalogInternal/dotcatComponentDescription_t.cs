/*
 * Wraps a component description in a fixed 256-character inline buffer, one slot being the null
 * terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
	[Serializable()]
	[System.Runtime.InteropServices.Guid("91A9250E-2A91-4C3C-AF46-BE5B0F3E4891")]
	public struct dotcatComponentDescription_t
	{
		[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aDescription;
	};
}
