namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Datatype;

    /// <summary>
    /// Describes the size of the object.
    /// </summary>
	[Guid("0305EA59-C153-48ed-8751-C6E8D4BE4E5C")]
	[Serializable()]
    public class Size
    {
        private double _Width;
        private double _Height;

        /// <summary>
        /// Width in a drawing.
        /// </summary>
        public double Width
        {
            get { return this._Width; }
            set { this._Width = value; }
        }
        /// <summary>
        /// Height in a drawing.
        /// </summary>
        public double Height
        {
            get { return this._Height; }
            set { this._Height = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public Size()
        {
            this._Width = 0;
            this._Height = 0;
        }
        /// <summary>
        /// Constructor with both initialized params.
        /// </summary>
        /// <param name="Width">Width of the size.</param>
        /// <param name="Height">Height of the size.</param>
        public Size(double Width, double Height)
        {
            this._Width = Width;
            this._Height = Height;
        }

		/// <summary>
		/// Returns object presented as a string using current format provider and separator "x".
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.ToString(null, null);
		}

		/// <summary>
		/// Returns object presented as a string using current format provider and defined separator.
		/// </summary>
		/// <param name="separator"></param>
		/// <returns></returns>
		public string ToString(string separator)
		{
			return this.ToString(null, separator);
		}

		/// <summary>
		/// Returns object presented as a string using a defined format provider and separator.
		/// </summary>
		/// <param name="formatProvider"></param>
		/// <param name="separator"></param>
		public string ToString(IFormatProvider formatProvider, string separator = null)
		{
			// A null separator falls back to x, while an empty string is kept and joins the two
			// values directly.
			var usedSeparator = separator ?? "x";
			var isImperialSettingInUse = false;
			GarlaDorSettings.GetAdvancedOption("XS_IMPERIAL", ref isImperialSettingInUse);
			var isImperialInput = false;
			GarlaDorSettings.GetAdvancedOption("XS_IMPERIAL_INPUT", ref isImperialInput);

			// Imperial formatting needs both options on; if either is off, plain numbers are
			// written in the given format provider, for example 420x297.
			if (isImperialSettingInUse && isImperialInput)
			{
				// Unit format determined as follows:
				// With "XS_USE_ONLY_INCHES_IN_SHEET_SIZES" on, length is presented in inches only.
				// With "XS_USE_ONLY_INCHES_IN_SHEET_SIZES" off, length is presented in feet and inches.

				var useOnlyInches = false;
				GarlaDorSettings.GetAdvancedOption("XS_USE_ONLY_INCHES_IN_SHEET_SIZES", ref useOnlyInches);
				if (useOnlyInches)
				{
					return new Distance(this._Width).ToFractionalInchesString(formatProvider) + usedSeparator + new Distance(this._Height).ToFractionalInchesString(formatProvider);
				}

				return new Distance(this._Width).ToFractionalFeetAndInchesString(formatProvider) + usedSeparator + new Distance(this._Height).ToFractionalFeetAndInchesString(formatProvider);
			}

			return this._Width.ToString(formatProvider) + usedSeparator + this._Height.ToString(formatProvider);
		}
    }
}
