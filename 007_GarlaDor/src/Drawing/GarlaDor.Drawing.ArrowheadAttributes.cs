/*
 * Describes an arrowhead by where it sits, the shape of its head, and its height and width, with
 * value equality through IsEqual. The parameterless constructor chains to the full one with no
 * position, a filled arrow, height 2.0 and width 1.0. A default instance therefore matches the
 * field initializers, and its position is set explicitly to None. Every value is stored as given,
 * with no range checks.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using Double = GarlaDor.Datatype.Double;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("CABF1D8F-3181-42B0-9C01-172D34BE4C32")]
    public sealed class ArrowheadAttributes : GenericAttributesBase
    {
        ArrowheadTypes head = ArrowheadTypes.FilledArrow;
        double height = 2.0;
        double width = 1.0;
        public ArrowheadAttributes() : this(ArrowheadPositions.None, ArrowheadTypes.FilledArrow, 2.0, 1.0)
        {
        }

        /// <summary>
        /// Each argument goes through its property setter, and none is checked, so zero or negative
        /// sizes are stored as they are.
        /// </summary>
        public ArrowheadAttributes(ArrowheadPositions arrowPosition, ArrowheadTypes head, double height, double width)
        {
            this.ArrowPosition = arrowPosition;
            this.Head = head;
            this.Height = height;
            this.Width = width;
        }

        /// <summary>
        /// Null or an object of another type gives false; otherwise position, head, height and
        /// width must all match.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            ArrowheadAttributes attributes = ObjectToCompare as ArrowheadAttributes;
            if (attributes != null)
            {
                isEqual &= this.ArrowPosition == attributes.ArrowPosition;
                isEqual &= this.Head == attributes.Head;
                // Height and width are compared through the Equals of the GarlaDor.Datatype.Double
                // wrapper, with each double converted by a cast, rather than with the double ==
                // operator.
                isEqual &= new Double(this.Height).Equals((Double)attributes.Height);
                return (isEqual && new Double(this.Width).Equals((Double)attributes.Width));
            }
            return false;
        }

        public ArrowheadPositions ArrowPosition { get; set; }

        public ArrowheadTypes Head
        {
            get
            {
                return this.head;
            }
            set
            {
                this.head = value;
            }
        }

        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public double Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
    }
}
