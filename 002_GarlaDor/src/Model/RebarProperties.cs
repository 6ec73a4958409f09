using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Describes the properties of a rebar
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5BA77A1A-65F9-46AF-895E-9408FDBD2FF5")]
    public sealed class RebarProperties
    {
        /// <summary>
        /// Constructs a new instance of <see cref="RebarProperties"/>.
        /// </summary>
        public RebarProperties()
        {
            // Strings start empty rather than null. NumberingSeries is created here because
            // ToStruct and FromStruct use it without a null check.
            Size = string.Empty;
            Grade = string.Empty;
            Name = string.Empty;
            Class = 0;
            Finish = string.Empty;
            NumberingSeries = new NumberingSeries();
            BendingRadius = 0;
        }

        /// <summary>
        /// Gets or sets the size of the rebar
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// Gets or sets the grade of the rebar
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// Gets or sets the name of the rebar
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the class of the rebar
        /// </summary>
        public int Class { get; set; }

        /// <summary>
        /// Gets or sets the numbering series of the rebar.
        /// </summary>
        public NumberingSeries NumberingSeries { get; set; }

        /// <summary>
        /// Gets or sets the bending radius of the rebar
        /// </summary>
        public double BendingRadius { get; set; }

        /// <summary>
        /// Gets or sets the finish of the rebar
        /// </summary>
        internal string Finish { get; set; }

        /// <summary>
        /// Finish is internal but is still copied both ways, so it round-trips even though code
        /// outside the assembly cannot set it.
        /// </summary>
        internal void ToStruct(ref dotRebarProperties_t p)
        {
            p.Size = Size;
            p.Grade = Grade;
            p.Name = Name;
            p.Class = Class;
            p.Finish = Finish;
            this.NumberingSeries.ToStruct(ref p.NumberingSeries);
            p.BendingRadius = BendingRadius;
        }
        internal void FromStruct(ref dotRebarProperties_t p)
        {
            Size = p.Size;
            Grade = p.Grade;
            Name = p.Name;
            Class = p.Class;
            Finish = p.Finish;
            // The existing NumberingSeries is updated in place, not replaced.
            this.NumberingSeries.FromStruct(ref p.NumberingSeries);
            BendingRadius = p.BendingRadius;
        }
    }

}
