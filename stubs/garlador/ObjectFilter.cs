// Stand-in for the CAD application's object group filters: the .SObjGrp files in the model's attributes folder, applied to the model's objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GarlaDorHost
{
    /// <summary>
    /// An object group filter: one row a condition, "LEFTPARENTHESES ENABLED CATEGORY PROPERTY KEY
    /// OPERATOR 0 VALUE RIGHTPARENTHESES JOIN". A row compares the object's ID (proId), GUID
    /// (proGUID) or else its user property of the row's property name with the value, whose
    /// alternatives are separated by 0x02; a disabled row holds for every object; && binds before ||.
    /// </summary>
    public sealed class ObjectFilter
    {
        public const string Extension = ".SObjGrp";

        private readonly List<string[]> rows;

        private ObjectFilter(IEnumerable<string> lines)
        {
            rows = lines.Select(line => line.Trim().Split(' ')).Where(row => row.Length >= 10 && row[0].All(char.IsDigit)).ToList();
        }

        /// <summary>The filter of the name (with or without its extension) in the model's attributes folder; null when there is none.</summary>
        public static ObjectFilter Open(string modelFolder, string name)
        {
            string file = Path.Combine(modelFolder, "attributes", name.EndsWith(Extension, StringComparison.OrdinalIgnoreCase) ? name : name + Extension);
            return File.Exists(file) ? new ObjectFilter(File.ReadAllLines(file)) : null;
        }

        public bool Matches(StoredObject stored)
        {
            var tokens = new List<string>();
            foreach (string[] row in rows)
            {
                tokens.AddRange(Enumerable.Repeat("(", int.Parse(row[0], CultureInfo.InvariantCulture)));
                tokens.Add(row[1] == "0" || Holds(stored, row[3], row[5], row[7]) ? "true" : "false");
                tokens.AddRange(Enumerable.Repeat(")", int.Parse(row[8], CultureInfo.InvariantCulture)));
                if (row[9] == "&&" || row[9] == "||")
                {
                    tokens.Add(row[9]);
                }
            }
            int position = 0;
            return tokens.Count == 0 || Either(tokens, ref position);
        }

        private static bool Either(List<string> tokens, ref int position)
        {
            bool result = Both(tokens, ref position);
            while (position < tokens.Count && tokens[position] == "||")
            {
                position++;
                result |= Both(tokens, ref position);
            }
            return result;
        }

        private static bool Both(List<string> tokens, ref int position)
        {
            bool result = Operand(tokens, ref position);
            while (position < tokens.Count && tokens[position] == "&&")
            {
                position++;
                result &= Operand(tokens, ref position);
            }
            return result;
        }

        private static bool Operand(List<string> tokens, ref int position)
        {
            if (tokens[position++] != "(")
            {
                return tokens[position - 1] == "true";
            }
            bool result = Either(tokens, ref position);
            position++;
            return result;
        }

        /// <summary>A negated operator (!=, *NOT...*) holds when its positive form holds for none of the alternatives.</summary>
        private static bool Holds(StoredObject stored, string property, string operation, string value)
        {
            object actual = property == "proId" ? stored.Id
                : property == "proGUID" ? stored.Guid
                : stored.UserProperties.TryGetValue(property, out object user) ? user : null;
            bool negated = operation == "!=" || operation.StartsWith("*NOT", StringComparison.Ordinal);
            string positive = operation == "!=" ? "==" : negated ? "*" + operation.Substring(4) : operation;
            bool any = actual != null && value.Split('\x02').Any(alternative => Compares(actual, positive, alternative));
            return negated ? !any : any;
        }

        private static bool Compares(object actual, string operation, string value)
        {
            if (!(actual is string) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                double own = Convert.ToDouble(actual, CultureInfo.InvariantCulture);
                switch (operation)
                {
                    case "==": return own == number;
                    case "<": return own < number;
                    case "<=": return own <= number;
                    case ">": return own > number;
                    case ">=": return own >= number;
                }
            }
            string text = Convert.ToString(actual, CultureInfo.InvariantCulture);
            switch (operation)
            {
                case "==": return string.Equals(text, value, StringComparison.OrdinalIgnoreCase);
                case "*CONTAINS*": return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
                case "*BEGINS*": return text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
                case "*ENDS*": return text.EndsWith(value, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }
    }
}
