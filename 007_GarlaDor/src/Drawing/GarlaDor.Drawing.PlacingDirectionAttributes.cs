/*
 * Two independent flags for placement in the positive and the negative direction, both false by
 * default. Nothing ties them together, so both can be true or both false at once. IsEqual is true
 * only for another instance holding the same pair.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("802B12FA-0549-40A0-9EEB-D9820FC86283"), Serializable]
    public sealed class PlacingDirectionAttributes : GenericAttributesBase
    {
        bool positive;
        bool negative;
        public PlacingDirectionAttributes() : this(false, false)
        {
        }

        public PlacingDirectionAttributes(bool positive, bool negative)
        {
            this.Positive = positive;
            this.Negative = negative;
        }

        /// <summary>
        /// Null or an object of another type gives false.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            PlacingDirectionAttributes attributes = ObjectToCompare as PlacingDirectionAttributes;
            if (attributes != null)
            {
                isEqual &= this.Positive == attributes.Positive;
                return (isEqual && (this.Negative == attributes.Negative));
            }
            return false;
        }

        public bool Positive
        {
            get
            {
                return this.positive;
            }
            set
            {
                this.positive = value;
            }
        }

        public bool Negative
        {
            get
            {
                return this.negative;
            }
            set
            {
                this.negative = value;
            }
        }
    }
}
