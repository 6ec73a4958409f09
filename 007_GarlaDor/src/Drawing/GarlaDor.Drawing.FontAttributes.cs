/*
 * Describes drawing text: color, height, font name, and italic, bold and underline flags, with
 * value equality and a copy method. The color is stored once as a DrawingColors value. TrueColor
 * is a second view of that same field, converted through TSDrawingColorHandler on read and cast
 * from InternalColorInt on write. Height is clamped to at least 1.0 by its setter. Underlined is
 * internal and is set, for example, through LinkAttributes.IsUnderlined.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;
    using Double = GarlaDor.Datatype.Double;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("18E1100E-F241-46F9-9A09-60C52BD4AA3D")]
    public sealed class FontAttributes : GenericAttributesBase, ICloneable
    {
        DrawingColors _Color = DrawingColors.Black;
        double _Height = 2.5;
        string _FontName = "Arial";
        bool _Italic;
        bool _Bold;
        bool _Underlined;
        public FontAttributes()
            : this(DrawingColors.Black, 2.5, "Arial", false, false)
        {

        }

        /// <summary>
        /// Values go through the property setters, so a height below 1.0 is raised to 1.0, while
        /// Underlined stays false.
        /// </summary>
        public FontAttributes(DrawingColors color, double height, string fontName, bool italic, bool bold)
        {
            this.Color = color;
            this.Height = height;
            this.Name = fontName;
            this.Italic = italic;
            this.Bold = bold;
        }

        /// <summary>
        /// Same as the other constructor, except that the color is taken from the true color value
        /// by way of TrueColor.
        /// </summary>
        public FontAttributes(TeklaDrawingColor color, double height, string fontName, bool italic, bool bold)
        {
            this.TrueColor = color;
            this.Height = height;
            this.Name = fontName;
            this.Italic = italic;
            this.Bold = bold;
        }

        /// <summary>
        /// False for null or other types; color, height, name and all three style flags must match,
        /// the height through the Double wrapper.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            FontAttributes attributes = ObjectToCompare as FontAttributes;
            if (attributes != null)
            {
                isEqual &= this.Color == attributes.Color;
                isEqual &= new Double(this.Height).Equals((Double)attributes.Height);
                // Font names are compared with ==, which is case-sensitive, so "Arial" and "arial"
                // differ.
                isEqual &= this.Name == attributes.Name;
                isEqual &= this.Italic == attributes.Italic;
                isEqual &= this.Bold == attributes.Bold;
                return (isEqual && (this.Underlined == attributes.Underlined));
            }
            return false;
        }

        public DrawingColors Color
        {
            get
            {
                return this._Color;
            }
            set
            {
                this._Color = value;
            }
        }

        public TeklaDrawingColor TrueColor
        {
            get
            {
                return TSDrawingColorHandler.GetAsTrueColor(_Color);
            }
            set
            {
                // Only the color's InternalColorInt is kept, cast to DrawingColors, and reading
                // TrueColor back builds a new value from that number.
                this._Color = (DrawingColors)value.InternalColorInt;
            }
        }

        public double Height
        {
            get
            {
                return this._Height;
            }
            set
            {
                // Clamp: 0.5 is stored as 1.0 and 3.5 stays 3.5; NaN fails the comparison and also
                // becomes 1.0.
                if (value >= 1.0)
                {
                    this._Height = value;
                }
                else
                {
                    this._Height = 1.0;
                }
            }
        }

        public string Name
        {
            get
            {
                return this._FontName;
            }
            set
            {
                this._FontName = value;
            }
        }

        public bool Italic
        {
            get
            {
                return this._Italic;
            }
            set
            {
                this._Italic = value;
            }
        }

        public bool Bold
        {
            get
            {
                return this._Bold;
            }
            set
            {
                this._Bold = value;
            }
        }

        /// <summary>
        /// Internal, so outside code changes it only indirectly, for example through
        /// LinkAttributes.IsUnderlined.
        /// </summary>
        internal bool Underlined
        {
            get
            {
                return this._Underlined;
            }
            set
            {
                this._Underlined = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object Clone()
        {
            // Builds a new instance with default values and then copies every field over,
            // including Underlined. Height passes the clamp again, which changes nothing because
            // the stored value is already at least 1.0.
            return new FontAttributes()
            {
                Bold = this.Bold,
                Color = this.Color,
                Height = this.Height,
                Italic = this.Italic,
                Name = this.Name,
                Underlined = this.Underlined
            };
        }
    }
}
