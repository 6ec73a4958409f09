/*
 * Fixed-layout interop value: two ints, then four strings each marshaled inline as a 128-character
 * buffer, then two more ints. The marshaled fields follow declaration order, so moving or
 * inserting a field changes the layout.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("2315C74A-E7D3-4D41-BC85-F9FDFCC6CEFC")]
    [Serializable]
    public struct dotProgressBar_t
    {
        public int Operation;
        public int SleepTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string aMessage;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string aTitle;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string aCancelButtonLabel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string aProgressLabel;
        public int Progress;
        public int Canceled;
    }
}
