/*
 * One batch of hierarchy members under a father object: up to 256 integer ids with their count and
 * a counter of objects left to fetch.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.Internal
{
    [Serializable, GuidAttribute("9DE9C029-842C-48C8-B1CA-D4FA86D6C2FD")]
    public struct dotHierarchicList_t
    {
        public dotModelObject_t ModelFatherObject;
        public int OperationType;
        public int ObjectsLeftToGet;
        public int nObjects;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public int[] aObjects;
    }
}
