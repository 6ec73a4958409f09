/*
 * Turns a filter expression tree into text, written through a TextWriter either into a returned
 * string or into a file whose extension comes from an overridable hook. Both public Generate
 * overloads go through the protected Generate, which hands off to GenerateExpression. That method
 * picks a writer by the runtime type of each node and recurses through collections and binary
 * nodes, emitting leaf values, operator tokens, spaces and parentheses in traversal order. Every
 * step is virtual, so a subclass can change token spelling or layout and still reuse the
 * traversal.
 */
using System;
using System.IO;
using GarlaDor.Filtering;

namespace GarlaDor.GarlaDorInternal.Filtering
{
    public class FilterExpressionGenerator
    {
        /// <summary>
        /// Internal, so code outside this assembly gets generators from
        /// FilterExpressionGeneratorFactory instead of constructing them.
        /// </summary>
        internal FilterExpressionGenerator()
        {
        }

        /// <summary>
        /// Renders into memory, so the string returned is exactly what the TextWriter overload
        /// writes; a null expression throws ArgumentNullException before anything is written.
        /// </summary>
        public string Generate(FilterExpression FilterExpression)
        {
            if (FilterExpression == null)
                throw new ArgumentNullException("FilterExpression");

            using (StringWriter sw = new StringWriter())
            {
                Generate(FilterExpression, sw);

                return sw.ToString();
            }
        }

        /// <summary>
        /// FullFileName is taken without an extension and gets one appended, and the full path
        /// actually written is returned; in the base class "out/filter" becomes "out/filter.c"
        /// whatever the file type.
        /// </summary>
        public string Generate(FilterExpression FilterExpression, FilterExpressionFileType FilterExpressionFileType, string FullFileName)
        {
            if (string.IsNullOrEmpty(FullFileName))
                throw new ArgumentNullException("FullFileName");

            if (FilterExpression == null)
                throw new ArgumentNullException("FilterExpression");

            FullFileName += this.GetFilterExpressionFileExtension(FilterExpressionFileType);

            // false means overwrite, not append; disposing the writer at the end of the using
            // block flushes it before the path is returned.
            using (StreamWriter sw = new StreamWriter(FullFileName, false))
            {
                Generate(FilterExpression, sw);
            }

            return FullFileName;
        }

        /// <summary>
        /// Single funnel for both public overloads, so an override here affects string and file
        /// output alike.
        /// </summary>
        protected virtual void Generate(FilterExpression FilterExpression, TextWriter TextWriter)
        {
            this.GenerateExpression(FilterExpression, TextWriter);
        }

        /// <summary>
        /// The order of the type tests decides which branch handles a node that matches more than
        /// one; any other node type, including null, writes nothing.
        /// </summary>
        protected virtual void GenerateExpression(Expression Expression, TextWriter TextWriter)
        {
            if (Expression is BinaryFilterExpressionCollection)
            {
                this.GenerateBinaryFilterExpressionCollection(Expression as BinaryFilterExpressionCollection, TextWriter);
            }
            else if (Expression is BinaryFilterExpression)
            {
                this.GenerateBinaryFilterExpression(Expression as BinaryFilterExpression, TextWriter);
            }
            else if (Expression is DataFilterExpression)
            {
                this.GenerateFilterExpression(Expression as DataFilterExpression, TextWriter);
            }
        }

        /// <summary>
        /// Writes left operand, space, operator token, space, right operand, with no parentheses of
        /// its own; for example leaf 5, GREATER_THAN and leaf 3 give "5 &gt; 3".
        /// </summary>
        protected virtual void GenerateBinaryFilterExpression(BinaryFilterExpression BinaryFilterExpression, TextWriter TextWriter)
        {
            this.GenerateExpression(BinaryFilterExpression.Left, TextWriter);
            TextWriter.Write(" ");
            this.GenerateOperatorType(BinaryFilterExpression.Operator, TextWriter);
            TextWriter.Write(" ");
            this.GenerateExpression(BinaryFilterExpression.Right, TextWriter);
        }

        /// <summary>
        /// DateTime values are written with ToShortDateString, so the output follows the current
        /// culture's short date format; anything else goes through its own ToString, and a null
        /// Value throws there.
        /// </summary>
        protected virtual void GenerateFilterExpression(DataFilterExpression FilterExpression, TextWriter TextWriter)
        {
            if (FilterExpression.Value is DateTime)
            {
                TextWriter.Write(((DateTime)FilterExpression.Value).ToShortDateString());
            }
            else
            {
                TextWriter.Write(FilterExpression.Value.ToString());
            }
        }

        /// <summary>
        /// Date operators share symbols with numeric ones (EARLIER_THAN and SMALLER_THAN both write
        /// "&lt;"), so the text alone cannot tell them apart; any value not listed throws
        /// NotSupportedException naming it.
        /// </summary>
        protected virtual void GenerateOperatorType(OperatorType OperatorType, TextWriter TextWriter)
        {
            switch (OperatorType)
            {
                case OperatorType.BOOLEAN_AND:
                    TextWriter.Write("&&");
                    break;

                case OperatorType.BOOLEAN_OR:
                    TextWriter.Write("||");
                    break;

                case OperatorType.CONTAINS:
                    TextWriter.Write("Contains");
                    break;

                case OperatorType.GREATER_THAN:
                    TextWriter.Write(">");
                    break;

                case OperatorType.GREATER_OR_EQUAL:
                    TextWriter.Write(">=");
                    break;

                case OperatorType.SMALLER_THAN:
                    TextWriter.Write("<");
                    break;

                case OperatorType.SMALLER_OR_EQUAL:
                    TextWriter.Write("<=");
                    break;

                case OperatorType.NOT_CONTAINS:
                    TextWriter.Write("!Contains");
                    break;

                case OperatorType.IS_EQUAL:
                    TextWriter.Write("==");
                    break;

                case OperatorType.IS_NOT_EQUAL:
                    TextWriter.Write("!=");
                    break;

                case OperatorType.ENDS_WITH:
                    TextWriter.Write("EndsWith");
                    break;

                case OperatorType.NOT_ENDS_WITH:
                    TextWriter.Write("NotEndsWith");
                    break;

                case OperatorType.STARTS_WITH:
                    TextWriter.Write("StartsWith");
                    break;

                case OperatorType.NOT_STARTS_WITH:
                    TextWriter.Write("NotStartsWith");
                    break;

                case OperatorType.EARLIER_THAN:
                    TextWriter.Write("<");
                    break;

                case OperatorType.EARLIER_OR_EQUAL:
                    TextWriter.Write("<=");
                    break;

                case OperatorType.LATER_THAN:
                    TextWriter.Write(">");
                    break;

                case OperatorType.LATER_OR_EQUAL:
                    TextWriter.Write(">=");
                    break;

                default:
                    throw new NotSupportedException(string.Format("{0} is not supported.", OperatorType));
            }
        }

        /// <summary>
        /// Writes the connector placed after a collection item; EMPTY writes nothing, and any other
        /// value throws NotSupportedException.
        /// </summary>
        protected virtual void GenerateBinaryFilterItemOperatorType(BinaryFilterOperatorType BinaryFilterItemOperatorType, TextWriter TextWriter)
        {
            switch (BinaryFilterItemOperatorType)
            {
                case BinaryFilterOperatorType.BOOLEAN_AND:
                    TextWriter.Write("&&");
                    break;

                case BinaryFilterOperatorType.BOOLEAN_OR:
                    TextWriter.Write("||");
                    break;

                case BinaryFilterOperatorType.EMPTY:
                    TextWriter.Write("");
                    break;

                default:
                    throw new NotSupportedException(string.Format("{0} is not supported.", BinaryFilterItemOperatorType));
            }
        }

        /// <summary>
        /// Each item gets a space before it unless it is first, then its expression, a space unless
        /// it is last, then its connector; items A (BOOLEAN_AND) and B (EMPTY) trace to "(A
        /// &amp;&amp; B)".
        /// </summary>
        protected virtual void GenerateBinaryFilterExpressionCollection(BinaryFilterExpressionCollection BinaryFilterExpressionCollection, TextWriter TextWriter)
        {
            TextWriter.Write("(");
            foreach (BinaryFilterExpressionItem BinaryFilterItem in BinaryFilterExpressionCollection)
            {
                if (!BinaryFilterExpressionCollection.IsFirst(BinaryFilterItem))
                {
                    TextWriter.Write(" ");
                }

                this.GenerateExpression(BinaryFilterItem.FilterExpression, TextWriter);

                if (!BinaryFilterExpressionCollection.IsLast(BinaryFilterItem))
                {
                    TextWriter.Write(" ");
                }

                this.GenerateBinaryFilterItemOperatorType(BinaryFilterItem.BinaryFilterItemOperatorType, TextWriter);
            }

            TextWriter.Write(")");
        }

        /// <summary>
        /// Counts leaf DataFilterExpression nodes by walking binary nodes and collections, adding
        /// to the caller's Count without resetting it; a binary node with two leaves adds 2.
        /// </summary>
        protected static void GetFilterExpressionsCount(Expression Expression, ref int Count)
        {
            if (Expression is DataFilterExpression)
            {
                Count++;
            }
            else if (Expression is BinaryFilterExpression)
            {
                GetFilterExpressionsCount((Expression as BinaryFilterExpression).Left, ref Count);
                GetFilterExpressionsCount((Expression as BinaryFilterExpression).Right, ref Count);
            }
            else if (Expression is BinaryFilterExpressionCollection)
            {
                foreach (BinaryFilterExpressionItem BinaryFilterItem in (Expression as BinaryFilterExpressionCollection))
                {
                    GetFilterExpressionsCount(BinaryFilterItem.FilterExpression, ref Count);
                }
            }
        }

        /// <summary>
        /// Base output always gets ".c" whatever the file type passed; subclasses override this to
        /// pick their own extension.
        /// </summary>
        protected virtual string GetFilterExpressionFileExtension(FilterExpressionFileType FilterExpressionFileType)
        {
            return ".c";
        }
    }
}
