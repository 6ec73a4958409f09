/*
 * Surface record: a model object and a polymesh by value, three inline strings of 21, 62 and 61
 * characters, an Int32 related object id and a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("13E327D5-C659-4E2F-B2A8-E549F4F79D29")]
    [Serializable]
    public struct dotSurfaceObject_t
    {
        public dotModelObject_t ModelObject;
        public dotPolymesh_t Polymesh;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string Class;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 62)]
        public string Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public string Type;
        public Int32 RelatedObjectId;
        /// <summary>
        /// A bool field marshals by default as a 4-byte Win32 BOOL, so native code sees an
        /// int-sized field here.
        /// </summary>
        public bool CreateHoles;
    }
}
