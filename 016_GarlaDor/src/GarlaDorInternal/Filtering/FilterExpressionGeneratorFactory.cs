/*
 * Picks the FilterExpressionGenerator subclass matching the requested generator type; the
 * parameterless overload returns the same subclass as the first case.
 */
using GarlaDor.GarlaDorInternal.Filtering.Generators;

namespace GarlaDor.GarlaDorInternal.Filtering
{
    public static class FilterExpressionGeneratorFactory
    {
        public static FilterExpressionGenerator CreateGenerator()
        {
            return new TeklaFilterExpressionGenerator();
        }

        public static FilterExpressionGenerator CreateGenerator(FilterExpressionGeneratorType FilterExpressionGeneratoryType)
        {
            switch (FilterExpressionGeneratoryType)
            {
                case FilterExpressionGeneratorType.TEKLA:
                    return new TeklaFilterExpressionGenerator();

                case FilterExpressionGeneratorType.XML:
                    return new XmlFilterExpressionGenerator();

                // Any other value, including undefined enum values, falls back to the base
                // generator instead of throwing.
                default:
                    return new FilterExpressionGenerator();
            }
        }
    }
}
