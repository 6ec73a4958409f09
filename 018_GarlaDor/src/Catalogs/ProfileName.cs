/*
 * Wraps a single profile name and copies it to and from the aName field of the interop name
 * struct; ToStruct and FromStruct are exact inverses.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5EA96149-6C4F-406E-B199-44ABD3C191A1")]
    public sealed class ProfileName
    {
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        internal void ToStruct(ref dotcatProfileName_t P)
        {
            P.aName = Name;
        }
        internal void FromStruct(ref dotcatProfileName_t P)
        {
            Name = P.aName;
        }
    }
}
