/*
 * Groups a command value, a client id and two text slots into one by-value marshalable struct.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    public struct dotFabricationHandler_t
    {
        public dotFabricationCommandEnum_e Command;
        public dotClientId_t ClientId;
        /// <summary>
        /// Each slot is an inline 1024-character buffer, so marshaled text keeps at most 1023
        /// characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)] public String InputParameter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)] public String OutputParameter;
    }
}
