/*
 * Fixed-size block carrying up to 500 bolt entries in inline arrays, plus counters and the client
 * identity; sequential layout means the field order must match the native structure exactly.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("A249058D-2142-48AB-A3E4-7902BD00ADF6")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatBoltItemEnumerator_t
	{
		public Int32 MoreBoltItemsLeft;
		
		public Int32 IndexToStart;
		
		public Int32 nBoltItems;
		
		/// <summary>
		/// Each of the three arrays must be exactly 500 elements long when marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=500)]
		public dotcatBoltName_t[] aBoltItemNames;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=500)]
		public Int32[] aBoltItemTypes;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=500)]
		public Double[] aBoltItemSizes;
		
		public dotcatClientId_t ClientId;
		}
		}
