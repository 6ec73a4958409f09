/*
 * Wraps a double so that equality and ordering tolerate small rounding differences, and converts
 * it to and from text. Equals treats values less than Epsilon apart as equal; CompareTo reports 0
 * in exactly those cases and otherwise orders as double does. The nested converter accepts text or
 * a plain double and gives back either.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace GarlaDor.Datatype
{
    /// <summary>A double whose equality allows for rounding: values closer than <see cref="Epsilon"/> are equal.</summary>
    [Serializable]
    [TypeConverter(typeof(DoubleConverter))]
    public struct Double : IDoubleDataType, IComparable<Double>, IFormattable
    {
        /// <summary>
        /// The tolerance is absolute, not relative: 1000000.0000004 equals 1000000, and 0.0000004
        /// equals 0.
        /// </summary>
        public const double Epsilon = 0.000001;

        public Double(double value)
        {
            Value = value;
        }

        public double Value { get; set; }

        public static explicit operator Double(double value) => new Double(value);

        public static implicit operator double(Double value) => value.Value;

        /// <summary>
        /// A NaN is never equal, even to itself, since the difference is NaN and the comparison is
        /// false.
        /// </summary>
        public bool Equals(Double other) => Math.Abs(Value - other.Value) < Epsilon;

        public override bool Equals(object obj)
        {
            if (obj is Double other)
            {
                return Equals(other);
            }
            // A boxed plain double compares with the same tolerance; any other type is unequal.
            return obj is double value && Equals(new Double(value));
        }

        /// <summary>
        /// Hashes the count of Epsilon steps, rounded, e.g. 0.0000014 gives 1.
        /// </summary>
        public override int GetHashCode() => Math.Round(Value / Epsilon).GetHashCode();

        /// <summary>
        /// E.g. 1.0000004 against 1 gives 0, while 1.00001 against 1 gives 1.
        /// </summary>
        public int CompareTo(Double other) => Equals(other) ? 0 : Value.CompareTo(other.Value);

        public override string ToString() => Value.ToString(CultureInfo.CurrentCulture);

        public string ToString(string format, IFormatProvider formatProvider) => Value.ToString(format, formatProvider);

        /// <summary>
        /// Float style allows surrounding whitespace, a sign, a decimal point and an exponent, but
        /// no thousands separators.
        /// </summary>
        public static Double Parse(string text, IFormatProvider formatProvider) => new Double(double.Parse(text, NumberStyles.Float, formatProvider));

        /// <summary>Converts between the value and its text.</summary>
        public sealed class DoubleConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || sourceType == typeof(double) || base.CanConvertFrom(context, sourceType);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || destinationType == typeof(double) || base.CanConvertTo(context, destinationType);

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string text)
                {
                    // A null culture falls back to the current culture.
                    return Parse(text, culture ?? CultureInfo.CurrentCulture);
                }
                return value is double number ? new Double(number) : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (value is Double number)
                {
                    if (destinationType == typeof(string))
                    {
                        // Written without a format string, which ConvertFrom reads back in the
                        // same culture.
                        return number.Value.ToString(culture ?? CultureInfo.CurrentCulture);
                    }
                    if (destinationType == typeof(double))
                    {
                        return number.Value;
                    }
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
