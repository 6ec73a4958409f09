/*
 * Holds an IFC2x3 application record as three inline 256-byte ANSI strings, 768 bytes in all. Each
 * string keeps at most 255 characters, and the record is embedded in the owner history.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region IFC2x3_Application_t
    [Serializable]
    [Guid("6D0B2967-D56B-4AF3-B812-5EF2DBE60B54")]
    public struct dotIFC2X3_Application_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ApplicationFullName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ApplicationIdentifier;
    }
	#endregion
}
