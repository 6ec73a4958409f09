/*
 * Inline printer name in a 60-character buffer, so at most 59 characters survive marshalling.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("36CBE680-B012-4B68-B311-5FDAA509F19C")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatPrinterName_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=60)]
		public string aName;
		}
		}
