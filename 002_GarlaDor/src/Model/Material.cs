using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Material of an object, given as the material string of the catalog (for example "S235JR").
    /// </summary>
    [Serializable]
    public sealed class Material
    {
        /// <summary>The material string.</summary>
        public string MaterialString { get; set; }

        /// <summary>Creates an empty material.</summary>
        public Material()
        {
            MaterialString = string.Empty;
        }

        internal void ToStruct(ref dotMaterial_t m)
        {
            m.aMaterialString = MaterialString;
        }

        internal void FromStruct(ref dotMaterial_t m)
        {
            MaterialString = m.aMaterialString;
        }
    }
}
