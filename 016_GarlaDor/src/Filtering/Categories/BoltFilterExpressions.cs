/*
 * Groups the filter expression types for bolt properties as nested classes, built the same way as
 * the other category holders. The key joins CategoryKey and the type name with no separator, for
 * example "BoltLength". Custom types pass the caller's attribute as both the attribute and the
 * label. Fixed types such as Phase and Size derive from NumericFilterExpression, and Standard and
 * SiteWorkshop derive from StringFilterExpression.
 */
namespace GarlaDor.Filtering.Categories
{
    using System;

    public sealed class BoltFilterExpressions
    {
        internal BoltFilterExpressions()
        {
        }

        private const string Category = "co_bolt";
        private const string CategoryKey = "Bolt";

        [Serializable]
        public class CustomBoolean : BooleanFilterExpression
        {
            public CustomBoolean(string UserAttribute)
                : base(CategoryKey + typeof(CustomBoolean).Name, Category, UserAttribute, UserAttribute)
            { }
        }

        [Serializable]
        public class CustomDateTime : DateTimeFilterExpression
        {
            public CustomDateTime(string UserAttribute)
                : base(CategoryKey + typeof(CustomDateTime).Name, Category, UserAttribute, UserAttribute)
            { }
        }

        [Serializable]
        public class CustomNumber : NumericFilterExpression
        {
            public CustomNumber(string UserAttribute)
                : base(CategoryKey + typeof(CustomNumber).Name, Category, UserAttribute, UserAttribute)
            { }
        }

        [Serializable]
        public class CustomString : StringFilterExpression
        {
            public CustomString(string UserAttribute)
                : base(CategoryKey + typeof(CustomString).Name, Category, UserAttribute, UserAttribute)
            { }
        }

        [Serializable]
        public sealed class Length : NumericFilterExpression
        {
            public Length()
                : base(CategoryKey + typeof(Length).Name, Category, "proLENGTH", "albl_Length")
            { }
        }

        [Serializable]
        public sealed class Phase : NumericFilterExpression
        {
            public Phase()
                : base(CategoryKey + typeof(Phase).Name, Category, "proPHASE", "albl_Phase")
            { }
        }

        [Serializable]
        public sealed class SiteWorkshop : StringFilterExpression
        {
            public SiteWorkshop()
                : base(CategoryKey + typeof(SiteWorkshop).Name, Category, "proBOLT_TYPE", "albl_Site__workshop")
            { }
        }

        [Serializable]
        public sealed class Size : NumericFilterExpression
        {
            public Size()
                : base(CategoryKey + typeof(Size).Name, Category, "proSIZE", "albl_Size")
            { }
        }

        [Serializable]
        public sealed class Standard : StringFilterExpression
        {
            public Standard()
                : base(CategoryKey + typeof(Standard).Name, Category, "proSTANDARD", "albl_Standard")
            { }
        }
    }
}
