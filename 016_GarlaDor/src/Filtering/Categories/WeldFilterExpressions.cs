/*
 * Defines the weld filter expressions as nested types over the Boolean, date-time, numeric and
 * string filter expression bases. Each constructor forwards a key made of CategoryKey and its own
 * short type name, the shared Category value, and two strings: the caller's attribute name twice
 * for the Custom types, or a fixed pro-prefixed name and albl_-prefixed name for the built-in weld
 * properties. Phase, the size and type pairs and the welding site use the numeric base; position
 * number and reference text use the string base.
 */
using System;

namespace GarlaDor.Filtering.Categories
{
    public sealed class WeldFilterExpressions
    {
        /// <summary>
        /// Category argument shared by every weld filter constructor; it is a separate value from
        /// the CategoryKey prefix.
        /// </summary>
        const string Category = "co_weld";
        /// <summary>
        /// Prefix for every key here, so Phase yields WeldPhase and CustomString yields
        /// WeldCustomString instead of clashing with the same type names in other categories.
        /// </summary>
        const string CategoryKey = "Weld";

        /// <summary>
        /// Internal, so only code in this assembly can create the container; the nested types stay
        /// public.
        /// </summary>
        internal WeldFilterExpressions()
        {
        }

        [Serializable]
        public class CustomBoolean : BooleanFilterExpression
        {
            /// <summary>
            /// The attribute name supplied by the caller is forwarded unchanged as both of the last
            /// two base arguments; nothing here checks it for null or empty.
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
        public sealed class Phase : NumericFilterExpression
        {
            public Phase()
            : base(CategoryKey + typeof(Phase).Name, Category, "proPHASE", "albl_Phase")
            {
            }
        }

        [Serializable]
        public sealed class PositionNumber : StringFilterExpression
        {
            /// <summary>
            /// Renaming this class changes its key from WeldPositionNumber, so stored or serialized
            /// filters that refer to the old key or type name would no longer match.
            /// </summary>
            public PositionNumber()
            : base(CategoryKey + typeof(PositionNumber).Name, Category, "proNUMBERING_POSITION", "albl_Position_number")
            {
            }
        }

        [Serializable]
        public sealed class ReferenceText : StringFilterExpression
        {
            public ReferenceText()
            : base(CategoryKey + typeof(ReferenceText).Name, Category, "proText", "albl_Reference_text")
            {
            }
        }

        [Serializable]
        public sealed class SizeAboveLine : NumericFilterExpression
        {
            /// <summary>
            /// Above- and below-line pairs differ only by a trailing 2 on the attribute name:
            /// proSIZE here and proSIZE2 below, and likewise proTYPE and proTYPE2.
            /// </summary>
            public SizeAboveLine()
            : base(CategoryKey + typeof(SizeAboveLine).Name, Category, "proSIZE", "albl_Size_above_line")
            {
            }
        }

        [Serializable]
        public sealed class SizeBelowLine : NumericFilterExpression
        {
            /// <summary>
            /// Below-line counterpart of SizeAboveLine; swapping the two attribute names would make
            /// each filter read the other line's value.
            /// </summary>
            public SizeBelowLine()
            : base(CategoryKey + typeof(SizeBelowLine).Name, Category, "proSIZE2", "albl_Size_below_line")
            {
            }
        }

        [Serializable]
        public sealed class TypeAboveLine : NumericFilterExpression
        {
            public TypeAboveLine()
            : base(CategoryKey + typeof(TypeAboveLine).Name, Category, "proTYPE", "albl_Type_above_line")
            {
            }
        }

        [Serializable]
        public sealed class TypeBelowLine : NumericFilterExpression
        {
            public TypeBelowLine()
            : base(CategoryKey + typeof(TypeBelowLine).Name, Category, "proTYPE2", "albl_Type_below_line")
            {
            }
        }

        [Serializable]
        public sealed class WeldingSite : NumericFilterExpression
        {
            /// <summary>
            /// Last of the fixed weld filters; its key is WeldWeldingSite because the type name
            /// already begins with Weld.
            /// </summary>
            public WeldingSite()
            : base(CategoryKey + typeof(WeldingSite).Name, Category, "proWELDING_SITE", "albl_Welding_site")
            {
            }
        }
    }
}
