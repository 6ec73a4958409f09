/*
 * Groups the filter expression types for component properties as nested classes. Each type passes
 * its base the key CategoryKey plus its type name, for example "ComponentName", together with
 * Category, an attribute name and a label key. Custom types use the caller's attribute for both of
 * the last two.
 */
namespace GarlaDor.Filtering.Categories
{
    using System;

    public sealed class ComponentFilterExpressions
    {
        internal ComponentFilterExpressions()
        {
        }

        private const string Category = "co_component";
        private const string CategoryKey = "Component";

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
        public sealed class ConnectionCode : StringFilterExpression
        {
            public ConnectionCode()
                : base(CategoryKey + typeof(ConnectionCode).Name, Category, "proComponentCode", "albl_Joint_code")
            { }
        }

        [Serializable]
        public sealed class Name : StringFilterExpression
        {
            public Name()
                : base(CategoryKey + typeof(Name).Name, Category, "proSTRIPPED_NAME", "albl_Name")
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
        public sealed class RunningNumber : StringFilterExpression
        {
            public RunningNumber()
                : base(CategoryKey + typeof(RunningNumber).Name, Category, "proComponentRunningNumber", "albl_Running_number")
            { }
        }
    }
}
