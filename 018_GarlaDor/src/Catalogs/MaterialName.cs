/*
 * Wraps a single material name and copies it to and from the aName field of the interop struct
 * dotcatMaterialName_t. Both methods work through ref, so the caller's struct is read or filled
 * directly.
 */
using System;
using GarlaDor.CatalogInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8A09D361-EA54-4FE0-BDBD-F14D26CCFBB4")]
    /// <summary>
    /// Defines a material name.
    /// </summary> 
    public sealed class MaterialName
    {
        private string _Name;

        /// <summary>
        /// Name of the material.
        /// </summary> 
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        internal void ToStruct(ref dotcatMaterialName_t P)
        {
            P.aName = Name;
        }

        internal void FromStruct(ref dotcatMaterialName_t P)
        {
            Name = P.aName;
        }

    }
}
