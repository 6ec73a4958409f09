using GarlaDor;
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// Defines the color.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("D4D7D743-1FE9-48AB-BE31-83B3347E4987")]
    public sealed class Color
    {
        private double _Red;
        private double _Green;
        private double _Blue;
        private double _Transparency;

        /// <summary>
        /// Defines the redness of the color.
        /// Valid colors are 0.0 ~ 1.0
        /// </summary>
        public double Red
        {
            get { return this._Red; }
            set
            {
                // NaN fails both comparisons, so it throws like any out-of-range value.
                if (IsValidColorValue(value))
                {
                    this._Red = value;
                }
                else
                {
                    throw new System.ArgumentException("Color values must be between 0.0 and 1.0");
                }
                
            }
        }

        /// <summary>
        /// Defines the greeness of the color.
        /// Valid colors are 0.0 ~ 1.0
        /// </summary>
        public double Green
        {
            get { return this._Green; }
            set
            {
                if (IsValidColorValue(value))
                {
                    this._Green = value;
                }
                else
                {
                    throw new System.ArgumentException("Color values must be between 0.0 and 1.0");
                }
                
            }
        }

        /// <summary>
        /// Defines the blueness of the color.
        /// Valid colors are 0.0 ~ 1.0 
        /// </summary>
        public double Blue
        {
            get { return this._Blue; }
            set 
            {
                if (IsValidColorValue(value))
                {
                    this._Blue = value; 
                }
                else
                {
                    throw new System.ArgumentException("Color values must be between 0.0 and 1.0");
                }
            }
        }

        /// <summary>
        /// Indicates how transparent the color is.
        /// Valid values are 0.0 ~ 1.0.
        /// 0.0 means total transparency and 1.0 full opaqueness
        /// </summary>
        public double Transparency
        {
            get
            {
                return this._Transparency;
            }
            set
            {
                if (IsValidColorValue(value))
                {
                    this._Transparency = value;
                }
                else
                {
                    throw new System.ArgumentException("Color values must be between 0.0 and 1.0");
                }

            }
        }

        /// <summary>
        /// Initializes a new instance of the GarlaDor.Model.UI.Color class.
        /// </summary>
        public Color() : this(0.0, 0.0, 0.0) { }

        /// <summary>
        /// Initializes a new instance of the GarlaDor.Model.UI.Color class.
        /// </summary>
        /// <param name="Red">Redness of the color. Valid values are 0.0 ~ 1.0.</param>
        /// <param name="Green">Greeness of the color. Valid values are 0.0 ~ 1.0.</param>
        /// <param name="Blue">Blueness of the color. Valid values are 0.0 ~ 1.0.</param>
        public Color(double Red, double Green, double Blue) : this(Red, Green, Blue, 1.0) { }

        /// <summary>
        /// Initializes a new instance of the GarlaDor.Model.UI.Color class.
        /// </summary>
        /// <param name="Red">Redness of the color. Valid values are 0.0 ~ 1.0.</param>
        /// <param name="Green">Greeness of the color. Valid values are 0.0 ~ 1.0.</param>
        /// <param name="Blue">Blueness of the color. Valid values are 0.0 ~ 1.0.</param>
        /// <param name="Transparency">Transparency of the color. Valid values are 0.0 ~ 1.0. 0.0 means total transparency and 1.0 full opaqueness.</param>
        public Color(double Red, double Green, double Blue, double Transparency)
        {
            // Assigned through the properties, so every argument is range-checked and a bad one
            // throws ArgumentException.
            this.Red = Red;
            this.Green = Green;
            this.Blue = Blue;
            this.Transparency = Transparency;
        }

        private bool IsValidColorValue(double Value)
        {
            // Both bounds are inclusive: 0.0 and 1.0 are valid.
            return (Value >= 0.0 && Value <= 1.0);
        }

        internal void ToStruct(ref dotColor_t Color)
        {
            Color.Red = this.Red;
            Color.Green = this.Green;
            Color.Blue = this.Blue;
            Color.Transparency = this.Transparency;
        }

        /// <summary>
        /// Goes through the validating setters. An out-of-range value in the struct throws, and the
        /// channels already copied keep their new values.
        /// </summary>
        internal void FromStruct(ref dotColor_t Color)
        {
            this.Red = Color.Red;
            this.Green = Color.Green;
            this.Blue = Color.Blue;
            this.Transparency = Color.Transparency;
        }
    }
}
