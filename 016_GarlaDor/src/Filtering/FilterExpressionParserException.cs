using System;


namespace GarlaDor.Filtering
{
    /// <summary>
    /// Exception which may be thrown if there is a parsing problem.
    /// </summary>
    internal class FilterExpressionParserException : Exception
    {
        /// <summary>
        /// Gets the filter expression that has been tried to parsed when this exception has occurred.
        /// </summary>
        public string FilterExpressionString { get; set; }

        /// <summary>
        /// The exception message stays the default one; the failing text can be read only from
        /// FilterExpressionString.
        /// </summary>
        public FilterExpressionParserException(string FilterExpressionString)
        {
            this.FilterExpressionString = FilterExpressionString;
        }
    }
}
