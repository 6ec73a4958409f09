/*
 * Single profile parameter record holding four 80-character strings, a double, an integer value, a
 * unit type and a cross-section number, in native field order.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("CC3437E2-DA80-4B36-9175-07A25B31FAE5")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatProfileItemParameter_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aProperty;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string alblString;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aSymbol;
		
		/// <summary>
		/// The double follows 240 bytes of inline text (3 × 80), an offset that is already a
		/// multiple of 8.
		/// </summary>
		public Double Value;
		
		public Int32 IntegerValue;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aStringValue;
		
		public Int32 ParameterUnitType;
		
		public Int32 CrossSectionNumber;
		}
		}
