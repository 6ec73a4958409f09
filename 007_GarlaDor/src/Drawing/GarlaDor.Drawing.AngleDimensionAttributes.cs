/*
 * Holds the settings of an angle dimension, the kind of angle mark and the size of the triangle
 * base, on top of the dimension settings inherited from DimensionSetBaseAttributes. LoadAttributes
 * stores the file name, builds a struct from this object and passes it by reference to the export
 * handler on DelegateProxy.Delegate. It copies the struct back only when the handler returns a
 * nonzero result. IsEqual compares just the two fields declared here.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("24BE8D39-34A9-43F6-B2B3-3B50968F8413")]
    public sealed class AngleDimensionAttributes : DimensionSetBaseAttributes
    {
        public AngleDimensionAttributes()
        {
        }

        internal AngleDimensionAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
        {
        }

        public AngleDimensionAttributes(string AttributesFile) : base(AttributesFile)
        {
        }

        /// <summary>
        /// Returns false for null or any other type; otherwise TriangleBase and Type must both
        /// match, and inherited settings are not compared.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            AngleDimensionAttributes attributes = ObjectToCompare as AngleDimensionAttributes;
            if (attributes != null)
            {
                isEqual &= this.TriangleBase == attributes.TriangleBase;
                return (isEqual && (this.Type == attributes.Type));
            }
            return false;
        }

        public override bool LoadAttributes(string AttributeFile)
        {
            bool loaded = false;
            dotGrAngleDimensionAttributes_t attributes = default(dotGrAngleDimensionAttributes_t);
            base.AttributeFilename = AttributeFile;
            attributes.ToStruct(this);
            // Here a nonzero handler result counts as success; on zero the object keeps the values
            // it had and false is returned.
            if (0 != GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportAngleDimensionAttributesHandler(ref attributes))
            {
                attributes.FromStruct(this);
                loaded = true;
            }
            return loaded;
        }

        /// <summary>
        /// Defaults used until a load succeeds: AngleOnSide and a base of 100.
        /// </summary>
        AngleTypes _Type = AngleTypes.AngleOnSide;
        int _TriangleBase = 100;
        public AngleTypes Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        public int TriangleBase
        {
            get
            {
                return this._TriangleBase;
            }
            set
            {
                this._TriangleBase = value;
            }
        }
    }
}
