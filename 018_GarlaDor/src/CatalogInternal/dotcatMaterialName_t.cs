/*
 * Inline material name in an 80-character buffer, used for names and aliases alike; longer strings
 * are truncated when marshalled.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("4E41FCDB-E5B5-4B7A-B50F-9C6C75F02682")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatMaterialName_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		}
		}
