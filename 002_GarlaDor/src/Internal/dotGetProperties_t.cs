/*
 * Packs a query for up to ten properties into one fixed block: the name fields aName0 to aName9,
 * the arrays aSuccess, aIntValues and aDoubleValues, and the fields aStringValue0 to aStringValue9
 * all run 0 to 9 in parallel, so slot k must line up across every group. Type, Source, FatherId
 * and the table flag sit between the names and the values.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal {


 	[Serializable, GuidAttribute("9D4401C0-D028-44DD-9023-0354866A8ECA")]
	public struct dotGetProperties_t
	{
		/// <summary>
		/// Each name buffer is 80 characters, so a property name longer than 79 characters is
		/// truncated during marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName0;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName3;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName4;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName5;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName6;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName7;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName8;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName9;
		public int Type;
		public int Source;
		public dotIdentifier_t FatherId;
		public int InitializeTable;//Always send true

		/// <summary>
		/// Declared beside ten-slot arrays, so counts above 10 have no slots to land in.
		/// </summary>
		public int nProperties;
		/// <summary>
		/// aSuccess, aIntValues and aDoubleValues each need at least ten elements before
		/// marshaling; a shorter array makes the marshaler throw.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public int[] aSuccess;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public int[] aIntValues;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public double[] aDoubleValues;

		/// <summary>
		/// Value strings share the 80-character limit of the names and keep at most 79 characters
		/// each.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue0;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue3;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue4;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue5;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue6;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue7;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue8;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aStringValue9;
	}

}
