using System;
using System.Collections.Specialized;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// GarlaDor Filtering style of data filter expressions (tslang filters).
    /// </summary>
    [Serializable]
    public sealed class BinaryFilterExpressionItem : Expression
    {
        /// <summary>
        /// Constructor to create a BinaryFilterExpressionItem based on the specified parameters.
        /// </summary>
        /// <param name="FilterExpression">The filter expression to be paired with a operator type.</param>
        public BinaryFilterExpressionItem(FilterExpression FilterExpression)
        {
            // A null argument is rejected here, before Clone, because Clone would quietly return
            // null and the back-reference below would then fail.
            if (FilterExpression == null)
            {
                throw new ArgumentNullException("FilterExpression");
            }

            // The item keeps its own deep copy, so later changes to the caller's expression never
            // reach this item, and the caller's object gets no back-reference.
            this.FilterExpression = Clone(FilterExpression);
            // The back-reference is set on the copy only after cloning, so the copy points at this
            // item and not at a serialized duplicate.
            this.FilterExpression.Properties["FatherExpression"] = this;
            Properties = new HybridDictionary();
            // The one-argument form always starts with EMPTY; the two-argument form overwrites it
            // after this constructor runs.
            this.BinaryFilterItemOperatorType = BinaryFilterOperatorType.EMPTY;
        }

        /// <summary>
        /// Constructor to create a BinaryFilterExpressionItem based on the specified parameters.
        /// </summary>
        /// <param name="FilterExpression">The filter expression to be paired with a operator type.</param>
        /// <param name="BinaryFilterItemOperatorType">The binary operator to be applied between the first filter expression and the rest.</param>
        public BinaryFilterExpressionItem(FilterExpression FilterExpression, BinaryFilterOperatorType BinaryFilterItemOperatorType)
            : this(FilterExpression)
        {
            this.BinaryFilterItemOperatorType = BinaryFilterItemOperatorType;
        }

        internal FilterExpression FilterExpression { get; set; }

        internal BinaryFilterOperatorType BinaryFilterItemOperatorType { get; set; }
    }
}
