/*
 * Fixed 80-character string used as an element of the sub type enumerator's aLabels, which holds
 * 50 inline.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("3F49F7CE-62CC-4272-ADDE-88D17CF77685")]
    public struct dotcatProfileItemSubTypeLabel_t
    {
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aLabel;
    }
}
