/*
 * Caches a delegate to the instance's ClearVirtualBarCache before invoking it, and packs a struct
 * list into one unmanaged block exposed by pointer until disposal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
	public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
	{
		public int ClearVirtualBarCache()
		{
			if (clearVirtualBarCache == null)
			{
				clearVirtualBarCache = _instance.ClearVirtualBarCache;
			}
			return _functionality.Invoke0(clearVirtualBarCache);
		}
	}

	public class CoTaskMem<T> : IDisposable where T : struct
	{
		private readonly IntPtr pBuffer;

		public CoTaskMem(ref List<T> pList)
		{
			// For example, three 8-byte structs take 24 bytes, with element i at offset i*8.
			pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(T)) * pList.Count);
			for (int i = 0; i < pList.Count; i++)
			{
				Marshal.StructureToPtr(pList[i], pBuffer + i * Marshal.SizeOf(typeof(T)), false);
			}
		}

		public unsafe void* GetPointer()
		{
			return pBuffer.ToPointer();
		}

		public void Dispose()
		{
			// The pointer from GetPointer is invalid after this.
			Marshal.FreeCoTaskMem(pBuffer);
		}
	}
}
