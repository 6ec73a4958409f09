/*
 * Builds a readable type name as the namespace, a dot and the name, with the backtick arity suffix
 * removed and generic arguments written the same way inside angle brackets.
 */
using System;
using System.Text;

namespace Tekla.Technology.Serialization
{
    public sealed class TypeStringifier
    {
        /// <summary>
        /// A null type gives an empty string. Example: Dictionary&lt;string, int&gt; becomes
        /// System.Collections.Generic.Dictionary&lt;System.String, System.Int32&gt;.
        /// </summary>
        public static string GetFullName(Type type)
        {
            if (type == null)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            FormatFullTypeName(sb, type);
            return sb.ToString();
        }

        private static void FormatFullTypeName(StringBuilder sb, Type type)
        {
            sb.Append(type.Namespace);
            sb.Append('.');
            AppendCleanTypeName(sb, type);
            if (type.IsGenericType)
            {
                sb.Append('<');
                var args = type.GetGenericArguments();
                for (var i = 0; i < args.Length; i++)
                {
                    if (i > 0)
                    {
                        sb = sb.Append(", ");
                    }
                    FormatFullTypeName(sb, args[i]);
                }
                sb.Append('>');
            }
        }

        /// <summary>
        /// For generic types the name is cut at the last backtick, so Dictionary`2 becomes
        /// Dictionary; other names are copied whole.
        /// </summary>
        private static void AppendCleanTypeName(StringBuilder sb, Type type)
        {
            var strIndex = -1;
            var sub = type.Name;
            if (type.IsGenericType)
            {
                strIndex = sub.LastIndexOf('`');
            }
            if (strIndex < 0)
            {
                strIndex = sub.Length;
            }
            sb.Append(sub, 0, strIndex);
        }
    }
}
