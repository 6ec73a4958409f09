/*
 * A single-int struct, so its marshaled size is just that one int.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("8e4b5873-82f1-4b69-95d3-dd08195859f5")]
    [Serializable]
    public struct dotSemanticConversionSettings_t
    {
        public int ConversionType;
    };
}
