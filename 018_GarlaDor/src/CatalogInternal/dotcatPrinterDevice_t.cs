/*
 * Inline printer device string in a 60-character buffer, so at most 59 characters plus the
 * terminator survive marshalling.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("EFA20846-7256-4AC4-984D-196BF799CE3F")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatPrinterDevice_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=60)]
		public string aDevice;
		}
		}
