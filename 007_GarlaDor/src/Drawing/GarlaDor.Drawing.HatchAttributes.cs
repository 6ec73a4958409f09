/*
 * Shared base for hatch settings: pattern name, foreground and background color, whether the
 * background is drawn, angle, factor type, and X and Y scale. Each color is one field with two
 * views. One is the DrawingHatchColors value; the other is a true color obtained by casting that
 * value to DrawingColors and passing it through TSDrawingColorHandler. The constructor is
 * internal, and IsEqual is left to the subclasses, which compare these properties along with their
 * own.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor.DrawingInternal;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("B341137F-A5AC-4987-A048-3BCC957CEC25")]
    public abstract class HatchAttributes : GenericAttributesBase
    {
        /// <summary>
        /// Defaults: name "None", scale 2.0 by 1.0, a green hatch on an invisible background, the
        /// background not drawn, and angle and factor type at 0.
        /// </summary>
        string hatchName = "None";
        double hatchScaleX = 2.0;
        double hatchScaleY = 1.0;
        DrawingHatchColors hatchColor = DrawingHatchColors.Green;
        DrawingHatchColors hatchBackgroundColor = DrawingHatchColors.Invisible;
        bool drawBackgroundColor;
        double hatchAngle;
        int hatchFactorType;
        internal HatchAttributes()
        {
        }

        public string Name
        {
            get
            {
                return this.hatchName;
            }
            set
            {
                // Null and empty names both become "None", so Name never returns null or an empty
                // string.
                if (string.IsNullOrEmpty(value))
                {
                    this.hatchName = "None";
                }
                else
                {
                    this.hatchName = value;
                }
            }
        }

        public DrawingHatchColors Color
        {
            get
            {
                return this.hatchColor;
            }
            set
            {
                this.hatchColor = value;
            }
        }

        public TeklaDrawingColor TrueColor
        {
            get
            {
                // The hatch color enum is cast to DrawingColors before the conversion, so the two
                // enums are matched by their numeric values.
                return TSDrawingColorHandler.GetAsTrueColor((DrawingColors)hatchColor);
            }
            set
            {
                // Writing keeps only InternalColorInt, cast to DrawingHatchColors, and overwrites
                // the same field that Color exposes.
                this.hatchColor = (DrawingHatchColors)value.InternalColorInt;
            }
        }

        public DrawingHatchColors BackgroundColor
        {
            get
            {
                return this.hatchBackgroundColor;
            }
            set
            {
                this.hatchBackgroundColor = value;
            }
        }

        public TeklaDrawingColor TrueBackgroundColor
        {
            get
            {
                return TSDrawingColorHandler.GetAsTrueColor((DrawingColors)hatchBackgroundColor);
            }
            set
            {
                // Same conversion as TrueColor, but it writes the background field, so
                // BackgroundColor changes with it.
                this.hatchBackgroundColor = (DrawingHatchColors)value.InternalColorInt;
            }
        }

        public bool DrawBackgroundColor
        {
            get
            {
                return this.drawBackgroundColor;
            }
            set
            {
                this.drawBackgroundColor = value;
            }
        }

        public double Angle
        {
            get
            {
                return this.hatchAngle;
            }
            set
            {
                this.hatchAngle = value;
            }
        }

        public int FactorType
        {
            get
            {
                return this.hatchFactorType;
            }
            set
            {
                this.hatchFactorType = value;
            }
        }

        public double ScaleX
        {
            get
            {
                return this.hatchScaleX;
            }
            set
            {
                this.hatchScaleX = value;
            }
        }

        public double ScaleY
        {
            get
            {
                return this.hatchScaleY;
            }
            set
            {
                this.hatchScaleY = value;
            }
        }
    }
}
