/*
 * Holds an IFC2x3 person as five inline 256-byte ANSI strings, 1280 bytes in all, each keeping at
 * most 255 characters. It is the person half of the person-and-organization pair.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region IFC2x3_Person_t
	[Serializable]
	[Guid("6A63C40D-3AB7-486E-A96A-B48BE0E611FA")]
    public struct dotIFC2X3_Person_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string FamilyName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string GivenName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string MiddleNames;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst= 256)]
        public string Roles;
    }
    #endregion
}
