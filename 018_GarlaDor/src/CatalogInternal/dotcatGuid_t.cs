using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    // The serializable attribute makes it possible to pass the struct using remoting channel
    [Serializable()]
    [System.Runtime.InteropServices.Guid("B6CA193B-0C63-46EF-9331-6E58AF546A2F")]
    public struct dotcatGuid_t
    {
        // Guid for a component
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aGuid;
    };
}
