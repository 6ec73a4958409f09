/*
 * Fixed 20-character string used as an element of the sub type enumerator's aBitmaps, which holds
 * 50 inline.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("C8B64303-7868-4D20-8AD8-054BAD9E4609")]
    public struct dotcatProfileItemSubTypeBitmap_t
    {
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string aBitmap;
    }
}
