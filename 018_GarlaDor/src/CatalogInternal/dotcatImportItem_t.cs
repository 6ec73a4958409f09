/*
 * Passed by ref to ExportInitializeImportProfilesFromFolder with a source path of at most 1023
 * characters, integer conflict-handling flags and counters, and a conflict array.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    // The serializable attribute makes it possible to pass the struct using remoting channel
    [Serializable()]
    [System.Runtime.InteropServices.Guid("EF4E3B99-4B97-4257-9FA4-0443782FC821")]
    public struct dotcatImportItem_t
    {
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aPathString;

        public Int32 UseConflictHandling;

        public Int32 nConflictItems;
        public Int32 IndexToStart;

        /// <summary>
        /// Marshals as exactly 100 inline dotcatConflictItem_t entries, so one value carries no
        /// more than 100 conflicts.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 100)]
        public dotcatConflictItem_t[] aConflictItems;

        public Int32 ConflictsTransferred;
    }
}
