/*
 * Describes an IFC2x3 product as a full owner history followed by name, description and
 * object-type strings. Each string holds up to 255 characters, and all of them are inline in
 * declaration order.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region IFC2x3_Product_t
    [Serializable]
    [Guid("DBA94A7F-5772-4929-B338-9ED92D239AE7")]
    public struct dotIFC2X3_Product_t
    {
        public dotIFC2X3_OwnerHistory_t IFC2X3_OwnerHistory;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Description;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ObjectType;
    }

    #endregion
}
