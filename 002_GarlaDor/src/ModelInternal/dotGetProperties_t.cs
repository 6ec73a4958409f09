/*
 * Batch of up to ten property lookups: ten 80-slot names, type, source, a father id and counts,
 * then ten-slot arrays for success flags and int and double values, and ten 256-slot string
 * values.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("7128E202-A105-4107-ACED-0E310FE60D51")]
	public struct dotGetProperties_t
	{
		/// <summary>
		/// Each name keeps at most 79 characters; the ten name fields match in count the ten slots
		/// of each array below.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName0;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName1;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName2;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName3;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName4;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName5;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName6;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName7;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName8;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80 )]
		public string aName9;
		public int Type;
		public int Source;
		public dotIdentifier_t FatherId;
		public int InitializeTable;
		/// <summary>
		/// nProperties is an int count beside fixed ten-slot storage, so the layout has no room for
		/// more than ten entries.
		/// </summary>
		public int nProperties;

		/// <summary>
		/// Each of the three arrays must hold exactly ten elements when marshaled.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=10 )]
		public int[] aSuccess;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=10 )]
		public int[] aIntValues;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=10 )]
		public double[] aDoubleValues;

		/// <summary>
		/// With the default Ansi character set, each value buffer takes 256 bytes, so the ten
		/// together take 2560 bytes inline.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue0;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue1;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue2;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue3;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue4;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue5;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue6;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue7;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue8;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aStringValue9;
	}
}
