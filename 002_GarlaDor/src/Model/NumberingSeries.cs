using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Numbering series of parts or assemblies: a prefix and the number the series starts from.
    /// </summary>
    [Serializable]
    public class NumberingSeries
    {
        /// <summary>Prefix of the series.</summary>
        public string Prefix { get; set; }
        /// <summary>Start number of the series.</summary>
        public int StartNumber { get; set; }

        /// <summary>Creates an empty series.</summary>
        public NumberingSeries()
        {
            Prefix = string.Empty;
        }

        /// <summary>Creates a series with the given prefix and start number.</summary>
        public NumberingSeries(string prefix, int startNumber)
        {
            Prefix = prefix;
            StartNumber = startNumber;
        }

        internal void ToStruct(ref dotNumberingSeries_t n)
        {
            n.aPrefix = Prefix;
            n.StartNumber = StartNumber;
        }

        internal void FromStruct(ref dotNumberingSeries_t n)
        {
            Prefix = n.aPrefix;
            StartNumber = n.StartNumber;
        }
    }
}
