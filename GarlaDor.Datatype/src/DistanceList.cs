/*
 * Holds an ordered list of Distance values and reads and writes it as whitespace-separated text.
 * Parse splits the text into tokens, expands a count*value token into repeated entries, and hands
 * each value to Distance.Parse with the caller's format provider. ToString formats each entry
 * through Distance and joins them with single spaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GarlaDor.Datatype
{
    /// <summary>A list of distances, written separated by spaces; "3*200" stands for three distances of 200.</summary>
    [Serializable]
    public class DistanceList : List<Distance>, IFormattable
    {
        public DistanceList()
        {
        }

        public DistanceList(IEnumerable<Distance> distances) : base(distances)
        {
        }

        public static DistanceList Parse(string text) => Parse(text, CultureInfo.CurrentCulture);

        public static DistanceList Parse(string text, IFormatProvider formatProvider)
        {
            var list = new DistanceList();
            // Null or empty text yields an empty list; whitespace-only text trims to empty, and
            // its single empty token is skipped below.
            if (string.IsNullOrEmpty(text))
            {
                return list;
            }
            // Tokens can't hold inner spaces, so feet-and-inch text must be written without them.
            foreach (string token in Regex.Split(text.Trim(), @"\s+"))
            {
                if (token.Length == 0)
                {
                    continue;
                }
                int star = token.IndexOf('*');
                // A star at position 0 is not a count, so "*200" goes whole to Distance.Parse and
                // fails there. The count is read in the invariant culture, and a count of zero or
                // below adds nothing; "3*200" adds 200 mm three times.
                int count = star > 0 ? int.Parse(token.Substring(0, star), CultureInfo.InvariantCulture) : 1;
                Distance distance = Distance.Parse(star > 0 ? token.Substring(star + 1) : token, formatProvider);
                for (int i = 0; i < count; i++)
                {
                    list.Add(distance);
                }
            }
            return list;
        }

        public override string ToString() => ToString(null, CultureInfo.CurrentCulture, Distance.UnitType.Undefined);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture, Distance.UnitType.Undefined);

        public string ToString(string format, IFormatProvider formatProvider) => ToString(format, formatProvider, Distance.UnitType.Undefined);

        public string ToString(string format, IFormatProvider formatProvider, Distance.UnitType unit)
        {
            var parts = new List<string>(Count);
            foreach (Distance distance in this)
            {
                parts.Add(distance.ToString(format, formatProvider, unit));
            }
            // Entries carry no unit, so text written in the default unit parses back to the same
            // millimeters.
            return string.Join(" ", parts);
        }
    }
}
