/*
 * Inline printer extension string in a 10-character buffer; any text past 9 characters is dropped
 * when marshalled.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("B3709CB8-DC14-49EC-97A3-470AE1A350B6")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatPrinterExtension_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=10)]
		public string aExtension;
		}
		}
