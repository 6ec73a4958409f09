using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// One block of sub types; the four arrays run in parallel, so index i in each describes the
    /// same sub type, and at most 50 fit in a block.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.Guid("8B1057D6-1553-42B8-A84D-385BD6D512CB")]
    public struct dotcatProfileItemSubTypeEnumerator_t
    {
        // Maximum parameter string length which is returned
        internal const int MAX_PARAMETER_STRING_LENGTH = 80;

        // The maximum number of profile sub types
        private const int MAX_PROFILE_ITEM_SUBTYPES = 50;

        // Flags for more profile item sub types left
        public Int32 MoreProfilesItemSubTypesLeft;

        // Index to start
        public Int32 IndexToStart;

        // Number of profile items sub types
        public Int32 nProfileItemSubTypes;

        // Profiles
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 50)]
        public Int32[] aSubTypeIds;

        // Labels
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 50)]
        public dotcatProfileItemSubTypeLabel_t[] aLabels;

        // Parameter strings
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 50)]
        public dotcatProfileItemSubTypeParameterString_t[] aParameterStrings;

        // Bitmap
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 50)]
        public dotcatProfileItemSubTypeBitmap_t[] aBitmaps;      
    };
}
