/*
 * Keeps a yes/no value as an integer so it can travel on the int data type path, while reading as
 * a bool wherever one is expected. Any nonzero Value counts as true. The bool constructor stores
 * only 1 or 0, but the settable Value or parsed integer text can hold other numbers. All
 * IConvertible members and equality go through the equivalent bool. The nested converter accepts
 * integer text, "True"/"False" text or a bool.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace GarlaDor.Datatype
{
    /// <summary>A yes/no attribute value (a dialog's "Boolean" attribute type); it travels to the host as the integer 1 or 0.</summary>
    /// <remarks>
    /// Internal: dialogs find it by its name; a public one would make "Boolean" ambiguous in every
    /// file that imports both System and this namespace.
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(BooleanConverter))]
    internal struct Boolean : IIntDataType, IConvertible
    {
        public Boolean(bool value)
        {
            // Normalizes to 1 or 0, so new Boolean(true).Value is always 1.
            Value = value ? 1 : 0;
        }

        /// <summary>1 for yes, 0 for no.</summary>
        public int Value { get; set; }

        /// <summary>
        /// Explicit one way and implicit the other: a Boolean can stand in an if condition
        /// directly, but a bool needs a cast to become one.
        /// </summary>
        public static explicit operator Boolean(bool value) => new Boolean(value);

        public static implicit operator bool(Boolean value) => value.Value != 0;

        /// <summary>
        /// Compares truth rather than Value, so Value 2 equals Value 1 and also equals true. The
        /// hash code below is taken from the same bool, which keeps the two consistent.
        /// </summary>
        public override bool Equals(object obj) => obj is Boolean other ? (bool)this == other : obj is bool value && (bool)this == value;

        public override int GetHashCode() => ((bool)this).GetHashCode();

        /// <summary>
        /// Prints "True" or "False" in any culture. A Value of 5 prints "True", so the number is
        /// not kept in the text, although the text still parses back as true.
        /// </summary>
        public override string ToString() => ((bool)this).ToString(CultureInfo.InvariantCulture);

        /// <summary>Converts as the bool it stands for (a check box takes it through Convert.ChangeType).</summary>
        private IConvertible Flag => (bool)this;

        /// <summary>
        /// Reporting TypeCode.Boolean makes Convert treat the value as a bool; ToBoolean uses the
        /// implicit operator.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Boolean;
        bool IConvertible.ToBoolean(IFormatProvider provider) => this;
        byte IConvertible.ToByte(IFormatProvider provider) => Flag.ToByte(provider);
        char IConvertible.ToChar(IFormatProvider provider) => Flag.ToChar(provider);
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => Flag.ToDateTime(provider);
        decimal IConvertible.ToDecimal(IFormatProvider provider) => Flag.ToDecimal(provider);
        double IConvertible.ToDouble(IFormatProvider provider) => Flag.ToDouble(provider);
        short IConvertible.ToInt16(IFormatProvider provider) => Flag.ToInt16(provider);
        int IConvertible.ToInt32(IFormatProvider provider) => Flag.ToInt32(provider);
        long IConvertible.ToInt64(IFormatProvider provider) => Flag.ToInt64(provider);
        sbyte IConvertible.ToSByte(IFormatProvider provider) => Flag.ToSByte(provider);
        float IConvertible.ToSingle(IFormatProvider provider) => Flag.ToSingle(provider);
        string IConvertible.ToString(IFormatProvider provider) => Flag.ToString(provider);
        /// <summary>
        /// Convert.ChangeType(flag, typeof(int)) ends here and yields 1 for any nonzero Value,
        /// because the conversion starts from the bool.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) => Flag.ToType(conversionType, provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => Flag.ToUInt16(provider);
        uint IConvertible.ToUInt32(IFormatProvider provider) => Flag.ToUInt32(provider);
        ulong IConvertible.ToUInt64(IFormatProvider provider) => Flag.ToUInt64(provider);

        /// <summary>Converts between the value and its text ("True"/"False", or an integer) or a bool.</summary>
        public sealed class BooleanConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || sourceType == typeof(bool) || base.CanConvertFrom(context, sourceType);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || destinationType == typeof(bool) || base.CanConvertTo(context, destinationType);

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string text)
                {
                    // Integer text is tried first, in invariant culture, and kept as it is: "0" is
                    // false and "7" keeps Value 7, which is true. Any other text goes to
                    // bool.Parse, which accepts "True" or "false" in any case and throws
                    // FormatException for text such as "yes".
                    return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? new Boolean { Value = number } : new Boolean(bool.Parse(text));
                }
                // A bool is normalized to 1 or 0 through the constructor.
                return value is bool flag ? new Boolean(flag) : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (value is Boolean flag)
                {
                    if (destinationType == typeof(string))
                    {
                        // Ignores the culture argument and gives the same "True"/"False" text as
                        // ToString.
                        return flag.ToString();
                    }
                    if (destinationType == typeof(bool))
                    {
                        return (bool)flag;
                    }
                }
                // Values that are not a Boolean, and destinations other than string or bool, go to
                // the base converter, which throws NotSupportedException for conversions it can't
                // do.
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
