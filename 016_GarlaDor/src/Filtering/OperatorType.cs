/*
 * Lists every filter operator in one enum and gives each typed operator set the same numbers, so a
 * typed operator converts to OperatorType by a plain cast. BinaryFilterExpression uses this: each
 * public constructor takes one typed operator set, and all of them pass into one private
 * constructor. The joining enum BinaryFilterOperatorType has its own numbering. Casting it to
 * OperatorType does not match names.
 */
using System;

namespace GarlaDor.Filtering
{
    /// <summary>
    /// Every comparison and joining operator of a filter. The typed operator sets below share these
    /// values, so a typed operator converts to OperatorType by a cast.
    /// </summary>
    public enum OperatorType
    {
        IS_EQUAL,
        IS_NOT_EQUAL,
        SMALLER_THAN,
        SMALLER_OR_EQUAL,
        GREATER_THAN,
        GREATER_OR_EQUAL,
        CONTAINS,
        NOT_CONTAINS,
        STARTS_WITH,
        NOT_STARTS_WITH,
        ENDS_WITH,
        NOT_ENDS_WITH,
        EARLIER_THAN,
        EARLIER_OR_EQUAL,
        LATER_THAN,
        LATER_OR_EQUAL,
        /// <summary>
        /// BOOLEAN_AND is 16 here, but BinaryFilterOperatorType.BOOLEAN_AND is 0, which casts to
        /// IS_EQUAL.
        /// </summary>
        BOOLEAN_AND,
        BOOLEAN_OR
    }

    /// <summary>
    /// Equality and ordering tests; their numbers are 0 to 5, the same as in OperatorType.
    /// </summary>
    public enum NumericOperatorType
    {
        IS_EQUAL = OperatorType.IS_EQUAL,
        IS_NOT_EQUAL = OperatorType.IS_NOT_EQUAL,
        SMALLER_THAN = OperatorType.SMALLER_THAN,
        SMALLER_OR_EQUAL = OperatorType.SMALLER_OR_EQUAL,
        GREATER_THAN = OperatorType.GREATER_THAN,
        GREATER_OR_EQUAL = OperatorType.GREATER_OR_EQUAL
    }

    /// <summary>
    /// Equality plus substring, prefix and suffix tests: numbers 0, 1 and 6 to 11.
    /// </summary>
    public enum StringOperatorType
    {
        IS_EQUAL = OperatorType.IS_EQUAL,
        IS_NOT_EQUAL = OperatorType.IS_NOT_EQUAL,
        CONTAINS = OperatorType.CONTAINS,
        NOT_CONTAINS = OperatorType.NOT_CONTAINS,
        STARTS_WITH = OperatorType.STARTS_WITH,
        NOT_STARTS_WITH = OperatorType.NOT_STARTS_WITH,
        ENDS_WITH = OperatorType.ENDS_WITH,
        NOT_ENDS_WITH = OperatorType.NOT_ENDS_WITH
    }

    /// <summary>
    /// Equality plus before/after tests: numbers 0, 1 and 12 to 15.
    /// </summary>
    public enum DateTimeOperatorType
    {
        IS_EQUAL = OperatorType.IS_EQUAL,
        IS_NOT_EQUAL = OperatorType.IS_NOT_EQUAL,
        EARLIER_THAN = OperatorType.EARLIER_THAN,
        EARLIER_OR_EQUAL = OperatorType.EARLIER_OR_EQUAL,
        LATER_THAN = OperatorType.LATER_THAN,
        /// <summary>
        /// Casts to OperatorType.LATER_OR_EQUAL (15).
        /// </summary>
        LATER_OR_EQUEL = OperatorType.LATER_OR_EQUAL
    }

    /// <summary>
    /// Numbers 0, 1, 16 and 17.
    /// </summary>
    public enum BooleanOperatorType
    {
        IS_EQUAL = OperatorType.IS_EQUAL,
        IS_NOT_EQUAL = OperatorType.IS_NOT_EQUAL,
        BOOLEAN_AND = OperatorType.BOOLEAN_AND,
        BOOLEAN_OR = OperatorType.BOOLEAN_OR
    }

    /// <summary>How an item of a collection joins the item after it; EMPTY for the last one.</summary>
    public enum BinaryFilterOperatorType
    {
        BOOLEAN_AND,
        BOOLEAN_OR,
        EMPTY
    }

    /// <summary>The kinds of filter file; the kind decides the file extension.</summary>
    public enum FilterExpressionFileType
    {
        /// <summary>
        /// TeklaFilterExpressionGenerator gives this the ".SObjGrp" extension.
        /// </summary>
        ObjectGroup
    }

    public enum InvalidFilterExpressionExceptionReasonsType
    {
        /// <summary>The filter file keeps each parenthesis count in one digit.</summary>
        MAXIMUM_PARENTHESES_EXCEEDED
    }

    /// <summary>One comparison: a left operand, an operator and a constant.</summary>
    [Serializable]
    public sealed class BinaryFilterExpression : FilterExpression
    {
        /// <summary>
        /// Each public constructor pairs an operand with its own operator set and constant type, so
        /// a mismatched combination does not compile.
        /// </summary>
        public BinaryFilterExpression(BooleanFilterExpression Left, BooleanOperatorType Operator, BooleanConstantFilterExpression Right)
            : this((DataFilterExpression)Left, (OperatorType)Operator, Right)
        {
        }

        public BinaryFilterExpression(DateTimeFilterExpression Left, DateTimeOperatorType Operator, DateTimeConstantFilterExpression Right)
            : this((DataFilterExpression)Left, (OperatorType)Operator, Right)
        {
        }

        public BinaryFilterExpression(NumericFilterExpression Left, NumericOperatorType Operator, NumericConstantFilterExpression Right)
            : this((DataFilterExpression)Left, (OperatorType)Operator, Right)
        {
        }

        public BinaryFilterExpression(StringFilterExpression Left, StringOperatorType Operator, StringConstantFilterExpression Right)
            : this((DataFilterExpression)Left, (OperatorType)Operator, Right)
        {
        }

        private BinaryFilterExpression(DataFilterExpression Left, OperatorType Operator, DataFilterExpression Right)
        {
            // A null operand passes through the upcast unchanged and is rejected here.
            if (Left == null)
            {
                throw new ArgumentNullException("Left");
            }
            if (Right == null)
            {
                throw new ArgumentNullException("Right");
            }

            this.Left = Left;
            this.Operator = Operator;
            this.Right = Right;
            // A new comparison starts enabled. The generator writes this as the 1/0 field.
            IsEnable = true;
            Properties = new System.Collections.Specialized.HybridDictionary();
        }

        internal DataFilterExpression Left { get; }

        internal OperatorType Operator { get; }

        internal DataFilterExpression Right { get; }
    }
}
