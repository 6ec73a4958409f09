/*
 * Wraps one FilterExpression, given directly or parsed from a file through
 * FilterExpressionParserFactory. CreateFile passes the expression to the default generator
 * together with the file type and path, and returns the generator's string. ToString renders it
 * with the generator of type C.
 */
using System;
using GarlaDor.GarlaDorInternal.Filtering;

namespace GarlaDor.Filtering
{
    public class Filter
    {
        private FilterExpression _FilterExpression;

        public FilterExpression FilterExpression
        {
            get
            {
                return _FilterExpression;
            }
            set
            {
                // Null is refused with NullReferenceException here, while the constructor uses
                // ArgumentNullException.
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                _FilterExpression = value;
            }
        }

        public Filter(FilterExpression FilterExpression)
        {
            if (FilterExpression == null)
            {
                throw new ArgumentNullException("FilterExpression");
            }

            _FilterExpression = FilterExpression;
        }

        /// <summary>
        /// An empty path is refused as well as null. Provider may stay null and goes to the parser
        /// unchanged.
        /// </summary>
        public Filter(string FullFileName, IFormatProvider Provider=null)
        {
            if (string.IsNullOrEmpty(FullFileName))
            {
                throw new ArgumentNullException("FullFileName");
            }

            _FilterExpression = FilterExpressionParserFactory.CreateParser().Parse(FullFileName, Provider);
        }

        public string CreateFile(FilterExpressionFileType FilterExpressionFileType, string FullFileName)
        {
            return FilterExpressionGeneratorFactory.CreateGenerator().Generate(_FilterExpression, FilterExpressionFileType, FullFileName);
        }

        public override string ToString()
        {
            return FilterExpressionGeneratorFactory.CreateGenerator(FilterExpressionGeneratorType.C).Generate(_FilterExpression);
        }
    }
}
