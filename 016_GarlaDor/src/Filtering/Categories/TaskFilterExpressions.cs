/*
 * Defines the task filter expressions as nested types, each a thin subclass of a Boolean,
 * date-time, numeric or string filter expression base that only fixes its constructor arguments.
 * Every constructor builds a key from CategoryKey plus its own short type name and passes the
 * shared Category constant, so all types here fall in one category. The Custom types take the
 * attribute name from the caller, while the fixed ones hard-code a pro-prefixed name and an
 * albl_-prefixed name.
 */
using System;

namespace GarlaDor.Filtering.Categories
{
    public sealed class TaskFilterExpressions
    {
        /// <summary>
        /// Second base-constructor argument for every type in this class; it differs from
        /// CategoryKey, so the two constants are not interchangeable.
        /// </summary>
        const string Category = "co_task";
        /// <summary>
        /// Prefix that keeps keys distinct across categories: Type.Name omits the enclosing class,
        /// so CustomBoolean alone would be the same here as in the weld and template classes, while
        /// this yields TaskCustomBoolean.
        /// </summary>
        const string CategoryKey = "Task";

        /// <summary>
        /// Internal, so code outside the assembly cannot create instances; the class serves only as
        /// a container for the nested filter types.
        /// </summary>
        internal TaskFilterExpressions()
        {
        }

        [Serializable]
        public class CustomBoolean : BooleanFilterExpression
        {
            /// <summary>
            /// The caller's attribute name fills both of the last two base arguments, where fixed
            /// filters pass two different strings; a null or empty name is passed on unchecked
            /// here.
            /// </summary>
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

        [Serializable]
        public sealed class ActualEndDate : DateTimeFilterExpression
        {
            /// <summary>
            /// Renaming this class changes its key from TaskActualEndDate, so any stored or
            /// serialized filter that refers to the old key or type name would no longer match.
            /// </summary>
            public ActualEndDate()
            : base(CategoryKey + typeof(ActualEndDate).Name, Category, "proActualEndDate", "albl_Actual_end_date")
            {
            }
        }

        [Serializable]
        public sealed class ActualStartDate : DateTimeFilterExpression
        {
            public ActualStartDate()
            : base(CategoryKey + typeof(ActualStartDate).Name, Category, "proActualStartDate", "albl_Actual_start_date")
            {
            }
        }

        [Serializable]
        public sealed class Completeness : NumericFilterExpression
        {
            public Completeness()
            : base(CategoryKey + typeof(Completeness).Name, Category, "proTaskCompleteness", "albl_Completeness")
            {
            }
        }

        [Serializable]
        public sealed class Critical : StringFilterExpression
        {
            public Critical()
            : base(CategoryKey + typeof(Critical).Name, Category, "proTaskCritical", "albl_Critical")
            {
            }
        }

        [Serializable]
        public sealed class Local : StringFilterExpression
        {
            public Local()
            : base(CategoryKey + typeof(Local).Name, Category, "proTaskLocal", "albl_Local")
            {
            }
        }

        [Serializable]
        public sealed class Name : StringFilterExpression
        {
            /// <summary>
            /// Inside this class typeof(Name) refers to the nested type, and its Name property
            /// gives "Name", so the key is TaskName.
            /// </summary>
            public Name()
            : base(CategoryKey + typeof(Name).Name, Category, "proNAME", "albl_Name")
            {
            }
        }

        [Serializable]
        public sealed class PlannedEndDate : DateTimeFilterExpression
        {
            public PlannedEndDate()
            : base(CategoryKey + typeof(PlannedEndDate).Name, Category, "proPlannedEndDate", "albl_Planned_end_date")
            {
            }
        }

        [Serializable]
        public sealed class PlannedStartDate : DateTimeFilterExpression
        {
            public PlannedStartDate()
            : base(CategoryKey + typeof(PlannedStartDate).Name, Category, "proPlannedStartDate", "albl_Planned_start_date")
            {
            }
        }
    }
}
