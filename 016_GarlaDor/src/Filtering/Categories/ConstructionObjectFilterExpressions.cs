/*
 * Groups the filter expression types for construction object properties as nested classes. Keys
 * are CategoryKey plus the type name, such as "ConstructionObjectPhase", and both fixed types are
 * numeric. Custom types pass the caller's attribute as both the attribute and the label.
 */
namespace GarlaDor.Filtering.Categories
{
    using System;

    public sealed class ConstructionObjectFilterExpressions
    {
        internal ConstructionObjectFilterExpressions()
        {
        }

        private const string Category = "co_construction_object";
        private const string CategoryKey = "ConstructionObject";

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
        public sealed class Phase : NumericFilterExpression
        {
            public Phase()
                : base(CategoryKey + typeof(Phase).Name, Category, "proPHASE", "albl_Phase")
            { }
        }

        [Serializable]
        public sealed class Type : NumericFilterExpression
        {
            public Type()
                : base(CategoryKey + typeof(Type).Name, Category, "proOBJECT_TYPE", "albl_Type")
            { }
        }
    }
}
