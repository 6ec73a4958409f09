/*
 * Fixed-size block carrying up to 500 material entries, each with an inline name and a 32-bit type
 * code, plus counters and the client identity.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("28EC4D6F-6B77-487A-8BA0-819FF1531D8F")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatMaterialItemEnumerator_t
	{
		public Int32 MoreMaterialItemsLeft;
		
		public Int32 IndexToStart;
		
		public Int32 nMaterialItems;
		
		/// <summary>
		/// The 500 names alone take 40,000 bytes inline (500 × 80).
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=500)]
		public dotcatMaterialName_t[] aMaterialItemNames;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=500)]
		public Int32[] aMaterialItemTypes;
		
		public dotcatClientId_t ClientId;
		}
		}
