using System;
using System.ComponentModel;
using System.Globalization;

namespace GarlaDor.Datatype
{
    /// <summary>A text attribute value (a dialog's "String" attribute type).</summary>
    /// <remarks>
    /// Internal: dialogs find it by its name; a public one would make "String" ambiguous in every
    /// file that imports both System and this namespace.
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(StringConverter))]
    internal struct String : IStringDataType, IComparable<String>
    {
        private string value;

        public String(string value)
        {
            this.value = value;
        }

        /// <summary>The text; empty (never null) when none is set.</summary>
        public string Value
        {
            get => value ?? string.Empty;
            set => this.value = value;
        }

        public static explicit operator String(string value) => new String(value);

        public static implicit operator string(String value) => value.Value;

        public override bool Equals(object obj) => obj is String other ? Value == other.Value : obj is string text && Value == text;

        public override int GetHashCode() => Value.GetHashCode();

        public int CompareTo(String other) => string.CompareOrdinal(Value, other.Value);

        public override string ToString() => Value;

        /// <summary>Converts between the value and its text.</summary>
        public sealed class StringConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                return value is string text ? new String(text) : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                return value is String text && destinationType == typeof(string) ? text.Value : base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
