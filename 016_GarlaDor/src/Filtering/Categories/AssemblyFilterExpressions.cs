/*
 * Groups the filter expression types for assembly properties as nested classes under a holder
 * whose constructor is internal. Each nested type passes its base a key, made from CategoryKey
 * plus its own type name, and the shared Category. It also passes an attribute name and a label
 * key. The Custom types take the caller's attribute for both of these, and each fixed type has its
 * own pair.
 */
namespace GarlaDor.Filtering.Categories
{
    using System;

    public sealed class AssemblyFilterExpressions
    {
        /// <summary>
        /// The nested types are created directly and need no instance of this holder.
        /// </summary>
        internal AssemblyFilterExpressions()
        {
        }

        private const string Category = "co_assembly";
        /// <summary>
        /// The trailing dot makes keys such as "Assembly.IdNumber". The Bolt, Component and
        /// ConstructionObject keys have no separator.
        /// </summary>
        private const string CategoryKey = "Assembly.";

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
        public sealed class IdNumber : StringFilterExpression
        {
            public IdNumber()
                : base(CategoryKey + typeof(IdNumber).Name, Category, "proId", "albl_Id_number")
            { }
        }

        [Serializable]
        public sealed class Guid : StringFilterExpression
        {
            public Guid()
                : base(CategoryKey + typeof(Guid).Name, Category, "proGUID", "albl_Guid")
            { }
        }

        [Serializable]
        public sealed class Level : StringFilterExpression
        {
            public Level()
                : base(CategoryKey + typeof(Level).Name, Category, "proASSEMBLY_LEVEL", "albl_Assembly_level")
            { }
        }

        [Serializable]
        public sealed class Name : StringFilterExpression
        {
            public Name()
                : base(CategoryKey + typeof(Name).Name, Category, "proNAME", "albl_Name") { }
        }

        [Serializable]
        public sealed class Phase : StringFilterExpression
        {
            public Phase()
                : base(CategoryKey + typeof(Phase).Name, Category, "proPHASE", "albl_Phase")
            { }
        }

        [Serializable]
        public sealed class PositionNumber : StringFilterExpression
        {
            public PositionNumber()
                : base(CategoryKey + typeof(PositionNumber).Name, Category, "proASSEMBLY_POSITION", "albl_Position_number")
            { }
        }

        [Serializable]
        public sealed class Prefix : StringFilterExpression
        {
            public Prefix()
                : base(CategoryKey + typeof(Prefix).Name, Category, "proNUMBERING_SERIE", "albl_Prefix")
            { }
        }

        [Serializable]
        public sealed class Series : StringFilterExpression
        {
            public Series()
                : base(CategoryKey + typeof(Series).Name, Category, "proAssemblySeries", "albl_Assembly_serie")
            { }
        }

        [Serializable]
        public sealed class StartNumber : StringFilterExpression
        {
            public StartNumber()
                : base(CategoryKey + typeof(StartNumber).Name, Category, "proSTARTNUMBER", "albl_Start_number")
            { }
        }

        [Serializable]
        public sealed class Type : StringFilterExpression
        {
            public Type()
                : base(CategoryKey + typeof(Type).Name, Category, "proAssemblyType", "albl_Assembly_type")
            { }
        }
    }
}
