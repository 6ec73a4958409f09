/*
 * Holds an IFC2x3 organization as four inline 256-byte strings, 1024 bytes, in declaration order.
 * It forms the organization half of the person-and-organization pair.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region IFC2x3_Organization_t
	[Serializable]
	[Guid("03762134-8C9C-44E6-A5A3-8A85F711ACFB")]
    public struct dotIFC2X3_Organization_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Description;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Roles;
    }
    #endregion
}
