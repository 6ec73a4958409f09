/*
 * Holds rebar properties that may each be left unset, and converts them to and from
 * dotRebarProperties_t.
 */
using GarlaDor.ModelInternal;
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("71D6875C-3B8E-4AE3-A996-3739F4119B09")]
    public sealed class RebarPropertiesNullable
    {
        public RebarPropertiesNullable()
        {
            Size = null;
            Grade = null;
            Name = null;
            Class = null;
            Finish = null;
            NumberingSeries = new NumberingSeriesNullable();
            BendingRadius = null;
        }

        public string Size { get; set; }

        public string Grade { get; set; }

        public string Name { get; set; }

        public int ?Class { get; set; }

        public NumberingSeriesNullable NumberingSeries { get; set; }

        public double ?BendingRadius { get; set; }

        internal string Finish { get; set; }


        /// <summary>
        /// Null strings go out as empty strings and null numbers as int.MinValue. NumberingSeries
        /// is converted by its own nullable type.
        /// </summary>
        internal void ToStruct(ref dotRebarProperties_t p)
        {
            p.Size = Size ?? string.Empty;
            p.Grade = Grade ?? string.Empty;
            p.Name = Name ?? string.Empty;  
            p.Class = Class ?? int.MinValue;
            p.Finish = Finish ?? string.Empty;
            NumberingSeries.ToStruct(ref p.NumberingSeries);
            p.BendingRadius = BendingRadius ?? int.MinValue;
        }
        /// <summary>
        /// Values are copied as the struct holds them; nothing here turns an empty string or
        /// int.MinValue back into null.
        /// </summary>
        internal void FromStruct(ref dotRebarProperties_t p)
        {
            Size = p.Size;
            Grade = p.Grade;
            Name = p.Name;
            Class = p.Class;
            Finish = p.Finish;
            NumberingSeries.FromStruct(ref p.NumberingSeries);
            BendingRadius = p.BendingRadius;
        }
    }
}
