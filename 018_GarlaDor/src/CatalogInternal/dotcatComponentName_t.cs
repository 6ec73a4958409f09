/*
 * Inline component name in an 80-character buffer; longer strings are cut to fit, along with the
 * terminator, when marshalled.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("B3627A14-A25A-4079-840E-FF891865C4EE")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatComponentName_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		}
		}
