/*
 * Fixed-size block carrying up to 300 profile entries with names, two 32-bit type columns and tree
 * paths, plus counters, an enumerator type code and the client identity, in native field order.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("D4E8C907-A841-46C1-9530-C53EB2AD23F7")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatProfileItemEnumerator_t
	{
		public Int32 MoreProfilesItemsLeft;
		
		public Int32 IndexToStart;
		
		public Int32 nProfileItems;
		
		public Int32 ProfileEnumeratorType;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=300)]
		public dotcatProfileName_t[] aProfileItemNames;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=300)]
		public Int32[] aProfileItemTypes;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=300)]
		public Int32[] aProfileItemProfileTypes;
		
		/// <summary>
		/// This Int32 sits between the type arrays and the tree-path array, so moving it would
		/// shift the offset of every later field.
		/// </summary>
		public Int32 FillTreePaths;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=300)]
		public dotcatProfileTreePath_t[] aProfileTreePaths;
		
		public dotcatClientId_t ClientId;
		}
		}
