/*
 * Describes one hierarchic object for interop: a header, a name, an integer type, definition and
 * parent references, and a fixed 256-slot list of sub-hierarchy ids.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region dotHierarchicObjectStructs
    [Serializable][Guid("80B3EE35-E0E7-4414-AEE7-A91C9104C96E")]
    public struct dotHierarchicObject_t {
        public dotModelObject_t ModelObject;        /* dotHierarchicObject_t -> dotModelObject_t */
        public int OperationType;
        /// <summary>
        /// The inline ANSI buffer is 80 bytes, so at most 79 name characters survive marshaling and
        /// longer text is cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;
        public int Type;	/* Type is int because of ref. Class HierarchicObject->HierarchyFatherType */
        public int Definition;
        public int Parent;
        public int nSubHierarchyIds;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public int[] aSubHierarchyIds;
    };
    #endregion
}
