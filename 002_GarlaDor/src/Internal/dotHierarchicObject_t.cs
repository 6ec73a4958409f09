/*
 * Hierarchy node: header, operation code, 80-character name, integer type, definition and parent
 * references, and up to 256 child ids with their count.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
    [Serializable, GuidAttribute("7E0097DD-65A8-4529-8B41-A0301A9084AD")]

    public struct dotHierarchicObject_t
    {
        public dotModelObject_t ModelObject;
        public int OperationType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;
        public int Type;
        public int Definition;
        public int Parent;

        public int nSubHierarchyIds;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public int[] aSubHierarchyIds;
    }
}
