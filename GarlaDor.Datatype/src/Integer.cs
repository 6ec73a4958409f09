/*
 * Wraps an int as a dialog attribute value. Equality and ordering go by the integer alone, and
 * Parse reads culture-aware integer text. The nested converter turns text or a plain int into an
 * Integer and back.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace GarlaDor.Datatype
{
    /// <summary>An integer attribute value (a dialog's "Integer" attribute type).</summary>
    [Serializable]
    [TypeConverter(typeof(IntegerConverter))]
    public struct Integer : IIntDataType, IComparable<Integer>, IFormattable
    {
        public Integer(int value)
        {
            Value = value;
        }

        public int Value { get; set; }

        /// <summary>
        /// Explicit in and implicit out: an Integer passes wherever an int is taken, but an int
        /// must be cast to become one.
        /// </summary>
        public static explicit operator Integer(int value) => new Integer(value);

        public static implicit operator int(Integer value) => value.Value;

        /// <summary>
        /// A boxed plain int with the same number is equal too, e.g. new Integer(5).Equals(5) is
        /// true; other types never are.
        /// </summary>
        public override bool Equals(object obj) => obj is Integer other ? Value == other.Value : obj is int value && Value == value;

        public override int GetHashCode() => Value.GetHashCode();

        public int CompareTo(Integer other) => Value.CompareTo(other.Value);

        public override string ToString() => Value.ToString(CultureInfo.CurrentCulture);

        public string ToString(string format, IFormatProvider formatProvider) => Value.ToString(format, formatProvider);

        /// <summary>
        /// Integer style allows only surrounding whitespace and a leading sign, so "1,000" or "1.5"
        /// throws FormatException, and out-of-range text throws OverflowException.
        /// </summary>
        public static Integer Parse(string text, IFormatProvider formatProvider) => new Integer(int.Parse(text, NumberStyles.Integer, formatProvider));

        /// <summary>Converts between the value and its text.</summary>
        public sealed class IntegerConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || sourceType == typeof(int) || base.CanConvertFrom(context, sourceType);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || destinationType == typeof(int) || base.CanConvertTo(context, destinationType);

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string text)
                {
                    return Parse(text, culture ?? CultureInfo.CurrentCulture);
                }
                // A plain int is wrapped as is; other source types go to the base converter, which
                // throws NotSupportedException for them.
                return value is int number ? new Integer(number) : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (value is Integer number)
                {
                    if (destinationType == typeof(string))
                    {
                        // A null culture falls back to the current culture, and the number is
                        // written without a format, so ConvertFrom reads it back.
                        return number.Value.ToString(culture ?? CultureInfo.CurrentCulture);
                    }
                    if (destinationType == typeof(int))
                    {
                        return number.Value;
                    }
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
