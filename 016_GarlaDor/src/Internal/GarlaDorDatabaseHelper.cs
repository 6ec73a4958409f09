/*
 * Builds indexed attribute names, trimming the "__"-prefixed name so that the appended index still
 * keeps the result within MAX_DATABASE_NAME_LENGTH.
 */
using System;
using System.Collections.Generic;

namespace GarlaDor.Internal
{
    public sealed class GarlaDorDatabaseHelper
    {
        public const int MAX_DATABASE_NAME_LENGTH = 19;
        public const int MAX_DATABASE_STRING_LENGTH = 79;
        private const string INTERNAL_UDA_PREFIX = "__";

        public static String GetIndexedAttributeName(String attributeName, int index)
        {
            string m_attributeName = GarlaDorDatabaseHelper.INTERNAL_UDA_PREFIX + attributeName;
            string m_suffix = index.ToString();
            // For index 123 this leaves 16 characters, so a 20-character prefixed name is cut to
            // 16 and then gains "123", giving 19.
            int m_remainingSpace = GarlaDorDatabaseHelper.MAX_DATABASE_NAME_LENGTH - m_suffix.Length;
            if (m_attributeName.Length > m_remainingSpace)
            {
                m_attributeName = m_attributeName.Remove(m_remainingSpace);
            }
            m_attributeName += m_suffix;

            return m_attributeName;
        }
    }
}
