namespace GarlaDor.Model
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// The NumberingSeriesNullable class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("FF92A87F-0632-4005-ADB4-39BA1E55117A")]
    public sealed class NumberingSeriesNullable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumberingSeriesNullable"/> class.
        /// </summary>
        public NumberingSeriesNullable()
        {
            // Both values start unset, and ToStruct turns them into marker values.
            this.Prefix = null;
            this.StartNumber = null;
         }

        /// <summary>
        /// Initializes a new instance of the <see cref="NumberingSeriesNullable"/> class.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <param name="number">The number.</param>
        public NumberingSeriesNullable(string prefix, int number)
        {
            this.Prefix = prefix;
            this.StartNumber = number;
        }

        /// <summary>
        /// Gets or sets the prefix.
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// Gets or sets the start number.
        /// </summary>
        public int? StartNumber { get; set; }

        /// <summary>
        /// Converts a NumberingSeriesNullable to a Struct.
        /// </summary>
        /// <param name="p">The p.</param>
        internal void ToStruct(ref dotNumberingSeries_t p)
        {
            // An unset prefix is sent as an empty string and an unset start number as
            // int.MinValue.
            p.aPrefix = this.Prefix ?? string.Empty;
            p.StartNumber = this.StartNumber ?? int.MinValue;
        }

        /// <summary>
        /// Converts a Struct to a NumberingSeriesNullable.
        /// </summary>
        /// <param name="p">The reference to Struct.</param>
        internal void FromStruct(ref dotNumberingSeries_t p)
        {
            // The markers are not mapped back, so an unset start number returns as int.MinValue
            // and never as null.
            this.Prefix = p.aPrefix;
            this.StartNumber = p.StartNumber;
        }
    }
}
