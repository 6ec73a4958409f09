/*
 * Element of the sub type enumerator's aParameterStrings; its 80-character size equals that
 * enumerator's MAX_PARAMETER_STRING_LENGTH.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("515E524B-595F-4842-AB1D-8AE8D8D01CA4")]
    public struct dotcatProfileItemSubTypeParameterString_t
    {
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aParameterString;
    }
}
