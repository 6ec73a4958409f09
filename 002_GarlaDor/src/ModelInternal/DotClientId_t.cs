/*
 * Identifies the calling client by its operating-system process id and its managed thread id, both
 * read at the moment GetClientId is called.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [Guid("D50B5F34-8F79-4B84-BAF8-12894AC7FF56")]
    public struct dotClientId_t
    {
        public int ProcessId;
        /// <summary>
        /// ManagedThreadId is the runtime's thread number, not the operating-system thread id.
        /// </summary>
        public int ThreadId;

        internal static dotClientId_t GetClientId()
        {
            return new dotClientId_t()
            {
                ProcessId = Process.GetCurrentProcess().Id,
                ThreadId = Thread.CurrentThread.ManagedThreadId
            };
        }
    }
}
