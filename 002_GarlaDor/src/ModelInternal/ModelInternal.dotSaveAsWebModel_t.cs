/*
 * An int selection field, a 512-character inline file name and an int Result, so the same struct
 * holds both the inputs and a result value.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("20802596-F713-4C78-98A0-D635964CB077")]
    [Serializable]
    public struct dotSaveAsWebModel_t
    {
        public int OnlySelected;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string Filename;
        public int Result;
    }
}
