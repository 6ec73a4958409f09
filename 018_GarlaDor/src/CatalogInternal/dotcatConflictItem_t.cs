/*
 * Describes one import conflict: item type and identifier as fixed 80-character strings plus Int32
 * State and Action codes; dotcatImportItem_t holds 100 inline.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("6D0383CE-F3F6-44D7-8E5D-D4E9719BA27B")]
    public struct dotcatConflictItem_t
    {
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aItemType;

        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aIdentifier;

        public Int32 State;

        public Int32 Action;
    };
}
