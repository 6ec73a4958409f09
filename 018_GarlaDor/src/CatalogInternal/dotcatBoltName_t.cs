/*
 * Inline bolt name in an 80-character buffer; longer strings are truncated when marshalled to
 * leave room for the terminator.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("6E6852CD-A3A1-4634-9EC6-2A56713B96AA")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatBoltName_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		}
		}
