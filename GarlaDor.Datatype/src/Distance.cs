/*
 * Holds a length as a double in millimeters and converts it to and from text. Parse sends text
 * that holds an apostrophe or ends in a double quote through a feet-and-inches pattern read in the
 * invariant culture. Other text goes through a unit-suffix check and culture-aware number parsing,
 * and both paths convert to millimeters with ToMillimeters. ConvertTo divides by the same factors,
 * so the ToString overloads write plain numbers in a chosen unit with no suffix. The two
 * fractional writers round to sixteenths of an inch, and the nested converter routes
 * TypeDescriptor conversions through Parse and the millimeter ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GarlaDor.Datatype
{
    /// <summary>A length, kept in millimeters; text may carry a unit (mm, cm, m, in or ", ft or ') and inch fractions.</summary>
    [Serializable]
    [TypeConverter(typeof(DistanceConverter))]
    public struct Distance : IDoubleDataType, IFormattable, IComparable<Distance>
    {
        /// <summary>
        /// Each member selects a factor in ToMillimeters; Undefined and Millimeter both fall to the
        /// default factor of 1.
        /// </summary>
        public enum UnitType
        {
            /// <summary>No unit given: millimeters, written without a unit.</summary>
            Undefined,
            Millimeter,
            Centimeter,
            Meter,
            Inch,
            Foot
        }

        /// <summary>
        /// An inch is exactly 25.4 mm, so a foot is 12 × 25.4 = 304.8 mm.
        /// </summary>
        private const double MillimetersPerInch = 25.4;

        /// <summary>
        /// Matches optional signed feet with an apostrophe and an optional hyphen, then an optional
        /// inch part (whole inches, a num/den fraction or both) closed by a double quote, with
        /// whitespace allowed between parts. For 1'-2 1/2" the groups are feet 1, inches 2, num 1
        /// and den 2.
        /// </summary>
        private static readonly Regex FeetAndInches = new Regex(@"^\s*(?:(?<feet>[-+]?\d+(?:\.\d+)?)\s*'\s*-?\s*)?(?:(?<inches>\d+(?:\.\d+)?)?\s*(?:(?<num>\d+)\s*/\s*(?<den>\d+))?\s*"")?\s*$");

        public Distance(double millimeters)
        {
            Millimeters = millimeters;
        }

        public double Millimeters { get; set; }

        public double Value
        {
            get => Millimeters;
            set => Millimeters = value;
        }

        /// <summary>
        /// Multiplies by the unit's millimeter factor, e.g. 2 Foot gives 2 × 12 × 25.4 = 609.6.
        /// </summary>
        public static double ToMillimeters(double value, UnitType unit)
        {
            switch (unit)
            {
                case UnitType.Centimeter: return value * 10.0;
                case UnitType.Meter: return value * 1000.0;
                case UnitType.Inch: return value * MillimetersPerInch;
                case UnitType.Foot: return value * 12.0 * MillimetersPerInch;
                default: return value;
            }
        }

        /// <summary>
        /// Dividing by the millimeters in one unit gives the count of units, e.g. 1500 mm as Meter
        /// is 1500 / 1000 = 1.5.
        /// </summary>
        public double ConvertTo(UnitType unit) => Millimeters / ToMillimeters(1.0, unit);

        public static Distance Parse(string text) => Parse(text, CultureInfo.CurrentCulture);

        public static Distance Parse(string text, IFormatProvider formatProvider)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }
            string trimmed = text.Trim();
            // An apostrophe anywhere or a closing double quote selects feet and inches; such text
            // never reaches the unit suffixes or formatProvider.
            if (trimmed.IndexOf('\'') >= 0 || trimmed.EndsWith("\"", StringComparison.Ordinal))
            {
                return ParseFeetAndInches(trimmed);
            }
            UnitType unit = UnitType.Undefined;
            // Order matters: mm and cm are tried before m, since both also end in m; with m first,
            // "5cm" would keep "5c" and fail. Matching ignores case, the first hit wins, and space
            // before the suffix is trimmed away, so "5 MM" reads as 5.
            string[][] suffixes =
            {
                new[] { "mm", nameof(UnitType.Millimeter) }, new[] { "cm", nameof(UnitType.Centimeter) },
                new[] { "m", nameof(UnitType.Meter) }, new[] { "in", nameof(UnitType.Inch) }, new[] { "ft", nameof(UnitType.Foot) }
            };
            foreach (string[] suffix in suffixes)
            {
                if (trimmed.EndsWith(suffix[0], StringComparison.OrdinalIgnoreCase))
                {
                    unit = (UnitType)Enum.Parse(typeof(UnitType), suffix[1]);
                    trimmed = trimmed.Substring(0, trimmed.Length - suffix[0].Length).Trim();
                    break;
                }
            }
            // Text with no suffix keeps Undefined and counts as millimeters; a bad number throws
            // FormatException from double.Parse.
            double value = double.Parse(trimmed, NumberStyles.Float, formatProvider);
            return new Distance(ToMillimeters(value, unit));
        }

        private static Distance ParseFeetAndInches(string text)
        {
            Match match = FeetAndInches.Match(text);
            if (!match.Success)
            {
                throw new FormatException("Invalid distance: " + text);
            }
            // Groups are parsed in the invariant culture, since the pattern allows only a period
            // as decimal point.
            double feet = match.Groups["feet"].Success ? double.Parse(match.Groups["feet"].Value, CultureInfo.InvariantCulture) : 0.0;
            double inches = match.Groups["inches"].Success ? double.Parse(match.Groups["inches"].Value, CultureInfo.InvariantCulture) : 0.0;
            if (match.Groups["num"].Success)
            {
                // Adds num/den to the whole inches, e.g. 2 and 1/2 gives 2.5.
                inches += double.Parse(match.Groups["num"].Value, CultureInfo.InvariantCulture) / double.Parse(match.Groups["den"].Value, CultureInfo.InvariantCulture);
            }
            // The hyphen after the apostrophe is only a separator; the sign comes from negative
            // feet or a leading minus. The leading check covers -0'-6", where feet parses as -0,
            // which is not below zero, yet the result is -6 × 25.4 = -152.4 mm.
            double sign = feet < 0 || text.TrimStart().StartsWith("-", StringComparison.Ordinal) ? -1.0 : 1.0;
            // Feet enter as their magnitude so the sign applies once, e.g. -1'-6" gives -(12 + 6)
            // × 25.4 = -457.2 mm.
            return new Distance(sign * (Math.Abs(feet) * 12.0 + inches) * MillimetersPerInch);
        }

        public override string ToString() => Millimeters.ToString(CultureInfo.CurrentCulture);

        public string ToString(string format, IFormatProvider formatProvider) => ToString(format, formatProvider, UnitType.Undefined);

        /// <summary>
        /// No unit suffix is written, so Parse reads this text back as millimeters whatever unit
        /// produced it.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider, UnitType unit) => ConvertTo(unit).ToString(format, formatProvider);

        /// <summary>Inches rounded to a sixteenth, such as 1 1/2".</summary>
        public string ToFractionalInchesString(IFormatProvider formatProvider)
        {
            // Sign and rounding come from FormatInches, e.g. 38.1 mm is 1.5 in and gives 1 1/2".
            return FormatInches(Millimeters / MillimetersPerInch, formatProvider) + "\"";
        }

        /// <summary>Feet and inches rounded to a sixteenth, such as 1'-2 1/2".</summary>
        public string ToFractionalFeetAndInchesString(IFormatProvider formatProvider)
        {
            // Rounds the magnitude to sixteenths before splitting off feet, so the inch part stays
            // below 12; 368.3 mm is 14.5 in, giving 1 foot and 2.5 inches, written 1'-2 1/2".
            double totalInches = Math.Round(Math.Abs(Millimeters) / MillimetersPerInch * 16.0) / 16.0;
            int feet = (int)(totalInches / 12.0);
            // The minus is dropped when rounding gives zero, so -0.5 mm prints 0'-0" rather than
            // -0'-0".
            string sign = Millimeters < 0 && totalInches > 0 ? "-" : string.Empty;
            return sign + feet.ToString(formatProvider) + "'-" + FormatInches(totalInches - feet * 12.0, formatProvider) + "\"";
        }

        private static string FormatInches(double inches, IFormatProvider formatProvider)
        {
            // Math.Round sends exact halves to the even count.
            long sixteenths = (long)Math.Round(Math.Abs(inches) * 16.0);
            long whole = sixteenths / 16;
            long numerator = sixteenths % 16;
            long denominator = 16;
            // Halves numerator and denominator while the numerator stays even, e.g. 22 sixteenths
            // gives whole 1 and 6/16, reduced to 3/8.
            while (numerator != 0 && numerator % 2 == 0)
            {
                numerator /= 2;
                denominator /= 2;
            }
            string sign = inches < 0 && sixteenths != 0 ? "-" : string.Empty;
            string text = sign + whole.ToString(formatProvider);
            return numerator == 0 ? text : text + " " + numerator.ToString(formatProvider) + "/" + denominator.ToString(formatProvider);
        }

        public int CompareTo(Distance other) => Millimeters.CompareTo(other.Millimeters);

        /// <summary>Converts between the distance and its text.</summary>
        public sealed class DistanceConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                return value is string text ? Parse(text, culture ?? CultureInfo.CurrentCulture) : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                // Writes millimeters with no unit, which ConvertFrom reads back in the same
                // culture.
                return value is Distance distance && destinationType == typeof(string) ? distance.ToString(null, culture ?? CultureInfo.CurrentCulture) : base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
