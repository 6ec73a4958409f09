/*
 * Holds a tag's kind, attribute name and value type as public fields, and derives an
 * identifier-friendly form of the name.
 */
using System;

namespace GarlaDor.Dialog
{
    internal struct BuildTag
    {
        public TagType TagType;
        public string AttributeName;
        public Type Type;

        public BuildTag(TagType tagType, string attributeName, Type type)
        {
            TagType = tagType;
            AttributeName = attributeName;
            Type = type;
        }

        public string SafeAttributeName
        {
            get
            {
                // Each character outside \w becomes one underscore, so "first name-2" gives
                // "first_name_2"; a null AttributeName makes Replace throw.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\W", System.Text.RegularExpressions.RegexOptions.Compiled);
                return regex.Replace(AttributeName, "_");
            }
        }
    }
}
