/*
 * Flat, serializable record whose fields marshal in declared order. Each string marshals as an
 * inline fixed-size buffer, so the whole struct can cross an unmanaged boundary by value.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
    [Serializable]
    public struct dotCreateRevitFromModel_t
    {
        /// <summary>
        /// Structs default to sequential layout, so reordering or inserting fields changes the
        /// unmanaged layout.
        /// </summary>
        public Int32 OnlySelected;
        public Int32 UpdateSelected;
        /// <summary>
        /// A longer string is cut to 255 characters plus a terminator when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public String aFileName;
        /// <summary>
        /// This buffer holds up to 511 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)] public String aFolder;
        public Int32 BasePoint;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public String BasePointGuid;
        public dotClientId_t ClientID;
        public Int32 Result;
        public Int32 ExportObjectsPassed;
        public Int32 ExportObjectsFailed;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public String UserName;
    } //struct dotCreateRevitFromModel_t
} //namespace GarlaDor.ModelInternal
