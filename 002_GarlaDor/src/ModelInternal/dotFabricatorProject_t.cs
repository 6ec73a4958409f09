/*
 * Four fixed project strings with no Guid attribute; their SizeConst values of 39, 40, 128 and 65
 * allow 38, 39, 127 and 64 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    #pragma warning disable 169
    #pragma warning disable 1591

    [Serializable]
    public struct dotFabricatorProject_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 39)]
        public string ProjectId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string ProjectRegion;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string ProjectName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string ShareToken;
    }
}
