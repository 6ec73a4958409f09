/*
 * Holds an angle as degrees and derives radians from that value on every read and write. Value is
 * an alias of Degrees, so the double data type path sees degrees. The nested converter turns the
 * degree number into text and back in the given culture, or in the current culture when none is
 * given.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace GarlaDor.Datatype
{
    /// <summary>An angle; its dialog value is in degrees.</summary>
    [Serializable]
    [TypeConverter(typeof(AngleConverter))]
    public struct Angle : IDoubleDataType, IFormattable
    {
        public Angle(double degrees)
        {
            Degrees = degrees;
        }

        public double Degrees { get; set; }

        public double Radians
        {
            // Computed on each read, so a Degrees value of 180 gives Math.PI, and setting Radians
            // to Math.PI / 2 stores 90.
            get => Degrees * Math.PI / 180.0;
            set => Degrees = value * 180.0 / Math.PI;
        }

        public double Value
        {
            get => Degrees;
            // Value and Degrees share one store, so a number written through Value reads back
            // unchanged as Degrees.
            set => Degrees = value;
        }

        public static Angle FromDegrees(double degrees) => new Angle(degrees);

        public static Angle FromRadians(double radians) => new Angle(radians * 180.0 / Math.PI);

        /// <summary>
        /// Uses the current culture, so the text can hold a comma as decimal separator and is not
        /// invariant text.
        /// </summary>
        public override string ToString() => Degrees.ToString(CultureInfo.CurrentCulture);

        public string ToString(string format, IFormatProvider formatProvider) => Degrees.ToString(format, formatProvider);

        /// <summary>Converts between the angle and its text in degrees.</summary>
        public sealed class AngleConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                // Parsing with NumberStyles.Float allows whitespace, a sign, a decimal point and
                // an exponent, but no thousands separators. With a German culture, "1,5" becomes
                // 1.5 degrees, and text that doesn't parse throws FormatException.
                return value is string text ? FromDegrees(double.Parse(text, NumberStyles.Float, culture ?? CultureInfo.CurrentCulture)) : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                return value is Angle angle && destinationType == typeof(string) ? angle.Degrees.ToString(culture ?? CultureInfo.CurrentCulture) : base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
