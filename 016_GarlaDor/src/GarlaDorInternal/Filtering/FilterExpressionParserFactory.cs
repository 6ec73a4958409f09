/*
 * Picks the FilterExpressionParser subclass for the requested parser type; the parameterless
 * overload returns the same type as the first case.
 */
using GarlaDor.GarlaDorInternal.Filtering.Parsers;

namespace GarlaDor.GarlaDorInternal.Filtering
{
    public static class FilterExpressionParserFactory
    {
        public static FilterExpressionParser CreateParser()
        {
            return new TeklaFilterExpressionParser();
        }

        public static FilterExpressionParser CreateParser(FilterExpressionParserType FilterExpressionParserType)
        {
            switch (FilterExpressionParserType)
            {
                case FilterExpressionParserType.TEKLA:
                    return new TeklaFilterExpressionParser();

                // Unmatched values fall back to the base parser without any error.
                default:
                    return new FilterExpressionParser();
            }
        }
    }
}
