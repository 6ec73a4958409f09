using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Class used when overriding <see cref="ModelObject.SerializeUDAs"/> and <see cref="ModelObject.DeserializeUDAs"/>.
    /// </summary>
    public class Serializer
    {
        /// <summary>
        /// Converts a JSON-formatted UDA collection back into a .NET dictionary with value types fixed to match the definitions.
        /// </summary>
        /// <param name="json">UTF8-encoded JSON string.</param>
        /// <returns>UDA collection.</returns>
        public static Dictionary<string, object> JsonToUDAs(byte[] json)
        {
            // Hex values are rewritten before parsing because unquoted hex is not valid JSON and
            // would make the parse fail.
            var attributes = JsonConvert.DeserializeObject<Dictionary<string, object>>(FixHexes(Encoding.UTF8.GetString(json)),
                new JsonSerializerSettings { FloatParseHandling = FloatParseHandling.Double });
            FixTypes(attributes);
            return attributes;
        }

        /// <summary>
        /// Converts a JSON-formatted UDA change information back into a .NET UDAChanges with value types fixed to match the definitions.
        /// </summary>
        /// <param name="json">UTF8-encoded JSON string.</param>
        /// <returns>UDA UDAChanges.</returns>
        public static UDAChanges JsonToUDAChanges(byte[] json)
        {
            // Only Changed gets the type fix, so Changed must be non-null after deserializing.
            var changes = JsonConvert.DeserializeObject<UDAChanges>(FixHexes(Encoding.UTF8.GetString(json)),
                new JsonSerializerSettings { FloatParseHandling = FloatParseHandling.Double });
            FixTypes(changes.Changed);
            return changes;
        }

        /// <summary>
        /// Fixes values that are saved as incompatible type in the JSON.
        /// </summary>
        /// <param name="attributes">Converted dictionary.</param>
        private static void FixTypes(Dictionary<string, object> attributes)
        {
            // Json.NET reads untyped integers as long; these become int, and values outside the
            // int range throw OverflowException. ToList copies the keys first so the dictionary
            // can be written during the loop.
            foreach (var key in attributes.Keys.Where(k => attributes[k] is long).ToList())
            {
                attributes[key] = System.Convert.ToInt32(attributes[key]);
            }
        }

        private static string FixHexes(string json)
        {
            // Matches the first unquoted value after a colon that is a word of digits and
            // lowercase hex letters but not all digits, as in {"a":1f} or {"a":-ff}. The lazy repeat
            // stops at the first such value.
            var regex = new Regex(@"^((?:[^""]* # arbitrary content before or between quotes
                        ""[^""]*"" # quoted string
                        )*? # may be repeated, shortest possible because the looked pattern also matches 
                        [^""]* # arbitraty content after quotes
                    :-? # start of dictionary value and optional minus
                    ) # all captured for later insertion
                    (?!\b[0-9]+\b) # not decimal
                    (\b[0-9a-f]+\b) # hex
                    (,|}) # comma before next element or end of dictionary
                ", RegexOptions.IgnorePatternWhitespace);

            var sb = new StringBuilder();

            bool replaced = false;
            Match match;
            // Each pass matches from the start of the remaining text, so the consumed prefix is
            // cut off and copied to the output piece by piece.
            while ((match = regex.Match(json)).Success)
            {
                replaced = true;
                json = json.Substring(match.Index + match.Length);
                sb.Append(match.Groups[1].Value);
                // Parsed as 32-bit hex, so 1f becomes 31, -ff becomes -255 with the minus kept
                // from group 1, and ffffffff becomes -1.
                sb.Append(int.Parse(match.Groups[2].Value, NumberStyles.HexNumber).ToString());
                sb.Append(match.Groups[3].Value);
            }

            // The unmatched tail still has to be appended; with no match the input comes back
            // unchanged.
            if (replaced)
            {
                sb.Append(json);
                return sb.ToString();
            }

            return json;
        }
    }
}
