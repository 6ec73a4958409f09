using GarlaDor.Filtering;

namespace GarlaDor.GarlaDorInternal.Filtering
{
    /// <summary>
    /// A piece of filter text found by a parser's tokenizer: one comparison, or a group still in its
    /// parentheses (IsCollection), with the operator that joins it to the next piece.
    /// </summary>
    public sealed class BinaryFilterExpressionToken
    {
        public BinaryFilterExpressionToken(string FilterString, BinaryFilterOperatorType BinaryFilterOperatorType, bool IsCollection, bool IsEnable)
        {
            this.FilterString = FilterString;
            this.BinaryFilterOperatorType = BinaryFilterOperatorType;
            this.IsCollection = IsCollection;
            this.IsEnable = IsEnable;
        }

        public string FilterString { get; }

        public BinaryFilterOperatorType BinaryFilterOperatorType { get; }

        public bool IsCollection { get; }

        public bool IsEnable { get; }
    }
}
