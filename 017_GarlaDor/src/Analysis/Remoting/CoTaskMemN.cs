using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis.Remoting
{
    internal class CoTaskMemN<T> : IDisposable
    {
        protected readonly IntPtr pBuffer;

        public CoTaskMemN(int nElements)
        {
            // Allocates the marshaled size of T times the count, so four 8-byte structs take 32
            // bytes; the memory starts uninitialized.
            pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(T)) * nElements);
        }

        public void Dispose()
        {
            Marshal.FreeCoTaskMem(pBuffer);
        }

        public unsafe void* BufferPtr { get { return pBuffer.ToPointer(); } }
    }

    internal class CoTaskMemList<T> : CoTaskMemN<T>
    {
        public CoTaskMemList(ref List<T> list)
        : base(list.Count)
        {
            // Writes element i at offset i times the marshaled size; passing false skips freeing
            // prior contents, which the fresh buffer does not hold.
            for (int i = 0; i < list.Count; i++)
                Marshal.StructureToPtr(list[i], pBuffer + i * Marshal.SizeOf(typeof(T)), false);
        }
    }
}
