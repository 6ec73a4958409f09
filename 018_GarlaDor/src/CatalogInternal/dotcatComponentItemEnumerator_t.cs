/*
 * Fixed-size block holding up to 100 component entries in inline arrays, plus counters and the
 * client identity, laid out sequentially so it maps field for field onto the native structure.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("2A40653C-DF4C-430D-9EF5-02EB86DA67C5")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatComponentItemEnumerator_t
	{
		public Int32 MoreComponentItemsLeft;
		
		public Int32 IndexToStart;
		
		public Int32 nComponentItems;
		
		/// <summary>
		/// Every array field here must be exactly 100 elements long when marshalled to native
		/// memory, or marshalling fails.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public Int32[] aComponentItemNumbers;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public Int32[] aComponentItemTypes;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public Int32[] aComponentItemVersionNumbers;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public dotcatComponentName_t[] aComponentItemNames;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public dotcatComponentName_t[] aComponentItemUINames;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public dotcatComponentDescription_t[] aComponentItemDescriptions;
		
		/// <summary>
		/// File extensions reuse the component name type, so each one is also limited to the same
		/// 80-character inline buffer.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public dotcatComponentName_t[] aAttributeFileExtensions;
		
		public dotcatClientId_t ClientId;
		}
		}
