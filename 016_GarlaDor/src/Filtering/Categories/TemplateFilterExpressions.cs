/*
 * Defines only the four user-defined-attribute filters for templates, Boolean, date-time, numeric
 * and string, with no fixed-attribute filters. Each passes the caller's attribute name as both of
 * its last two base arguments, after a key such as TemplateCustomString and the shared Category
 * value.
 */
using System;

namespace GarlaDor.Filtering.Categories
{
    public sealed class TemplateFilterExpressions
    {
        /// <summary>
        /// Passed as the category argument by all four constructors, so changing it moves every
        /// template filter at once.
        /// </summary>
        const string Category = "TemplateCategory";
        const string CategoryKey = "Template";

        /// <summary>
        /// Internal constructor keeps code outside the assembly from instantiating this container.
        /// </summary>
        internal TemplateFilterExpressions()
        {
        }

        [Serializable]
        public class CustomBoolean : BooleanFilterExpression
        {
            public CustomBoolean(string UserAttribute)
            : base(CategoryKey + typeof(CustomBoolean).Name, Category, UserAttribute, UserAttribute)
            {
            }
        }

        [Serializable]
        public class CustomDateTime : DateTimeFilterExpression
        {
            public CustomDateTime(string UserAttribute)
            : base(CategoryKey + typeof(CustomDateTime).Name, Category, UserAttribute, UserAttribute)
            {
            }
        }

        [Serializable]
        public class CustomNumber : NumericFilterExpression
        {
            public CustomNumber(string UserAttribute)
            : base(CategoryKey + typeof(CustomNumber).Name, Category, UserAttribute, UserAttribute)
            {
            }
        }

        [Serializable]
        public class CustomString : StringFilterExpression
        {
            public CustomString(string UserAttribute)
            : base(CategoryKey + typeof(CustomString).Name, Category, UserAttribute, UserAttribute)
            {
            }
        }
    }
}
