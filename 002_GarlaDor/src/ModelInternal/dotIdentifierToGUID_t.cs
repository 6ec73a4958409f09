/*
 * Pairs an identifier with its GUID text in a struct laid out for marshaling to unmanaged code.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [Guid("6F51A0B2-271A-4DA6-91E7-58CA9DF423B9")]
    public struct dotIdentifierToGUID_t
    {
        public dotIdentifier_t Identifier;
        /// <summary>
        /// Marshaled inline as a fixed 64-character buffer, so longer GUID strings get cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string GUID;
    }
}
