/*
 * Pair of 32-bit process and thread identifiers, marshalled inline as 8 bytes and embedded in
 * every enumerator struct.
 */
namespace GarlaDor.CatalogInternal
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("F2B34BA4-95A6-48F7-9FF1-91E668134DFC")]
	[Serializable()]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotcatClientId_t
	{
		public Int32 ProcessId;
		
		public Int32 ThreadId;
		}
		}
