/*
 * Fixed-size block carrying up to 100 printer entries, each with a name, device, extension, width
 * and height held in separate arrays, plus counters and the client identity, in native field
 * order.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("438697BD-300B-420E-B914-01F383463A64")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatPrinterItemEnumerator_t
	{
		public Int32 MorePrinterItemsLeft;
		
		public Int32 IndexToStart;
		
		public Int32 nPrinterItems;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public dotcatPrinterName_t[] aPrinterItemNames;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public dotcatPrinterDevice_t[] aPrinterItemDevices;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public dotcatPrinterExtension_t[] aPrinterItemExtensions;
		
		/// <summary>
		/// Widths and heights are 8-byte doubles, so each of these two arrays takes 800 bytes
		/// inline.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public Double[] aPrinterItemWidths;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public Double[] aPrinterItemHeights;
		
		public dotcatClientId_t ClientId;
		}
		}
