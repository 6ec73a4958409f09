/*
 * Turns a filter expression tree into the host's object group text. Generate first flattens the
 * tree with Collect into a list of Condition records, then writes a header with the count and one
 * section per record. Nesting is not written as structure. Instead, each record carries how many
 * parentheses open before it and close after it, plus the operator joining it to the next record.
 * The overrides here choose the spellings of the string operators, the joining field of the last
 * record and the value text; other operators are left to the base generator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using GarlaDor.Filtering;

namespace GarlaDor.GarlaDorInternal.Filtering.Generators
{
    /// <summary>
    /// Writes the host's object group filter file, the format TeklaFilterExpressionParser reads:
    /// a TITLE_OBJECT_GROUP block holding one SECTION_OBJECT_GROUP block per comparison, each with the
    /// fields "left-parentheses enabled category property label operator reserved value
    /// right-parentheses joining-operator", separated by single spaces.
    /// </summary>
    internal sealed class TeklaFilterExpressionGenerator : FilterExpressionGenerator
    {
        /// <summary>
        /// Each parenthesis count is written as a single digit, so one comparison may open or close
        /// at most 9 groups.
        /// </summary>
        private const int MaximumParentheses = 9;

        private sealed class Condition
        {
            public BinaryFilterExpression Expression;
            public int LeftParentheses;
            public int RightParentheses;
            /// <summary>
            /// Stays EMPTY unless Collect copies in the joining operator of the collection item
            /// this comparison ends.
            /// </summary>
            public BinaryFilterOperatorType Joining = BinaryFilterOperatorType.EMPTY;
        }

        protected override void Generate(FilterExpression FilterExpression, TextWriter TextWriter)
        {
            List<Condition> conditions = new List<Condition>();
            Collect(FilterExpression, conditions);

            TextWriter.WriteLine("TITLE_OBJECT_GROUP");
            TextWriter.WriteLine("{");
            // The count is of flattened comparisons, not top-level items. It is written before any
            // parenthesis check, so a throw below leaves the earlier sections already written.
            TextWriter.WriteLine("    COUNT {0}", conditions.Count);
            foreach (Condition condition in conditions)
            {
                if (condition.LeftParentheses > MaximumParentheses || condition.RightParentheses > MaximumParentheses)
                {
                    throw new InvalidFilterExpressionException(condition.Expression, InvalidFilterExpressionExceptionReasonsType.MAXIMUM_PARENTHESES_EXCEEDED, MaximumParentheses);
                }

                TextWriter.WriteLine("    SECTION_OBJECT_GROUP");
                TextWriter.WriteLine("    {");
                // In order: opening parentheses, 1 or 0 for IsEnable, then category, property and
                // label from the left operand's Properties.
                TextWriter.Write("        {0} {1} ", condition.LeftParentheses, condition.Expression.IsEnable ? 1 : 0);
                TextWriter.Write("{0} {1} {2} ", condition.Expression.Left.Properties["Category"], condition.Expression.Left.Properties["Property"], condition.Expression.Left.Properties["LocalizationKey"]);
                GenerateOperatorType(condition.Expression.Operator, TextWriter);
                // The reserved field keeps the value at its fixed position; the parser does not read it.
                TextWriter.Write(" 0 ");
                GenerateFilterExpression(condition.Expression.Right, TextWriter);
                // The value is followed by the closing count and then the joining operator.
                TextWriter.Write(" {0} ", condition.RightParentheses);
                GenerateBinaryFilterItemOperatorType(condition.Joining, TextWriter);
                TextWriter.WriteLine();
                TextWriter.WriteLine("    }");
            }
            TextWriter.WriteLine("}");
        }

        /// <summary>
        /// Flattens the expression into comparisons; a collection puts one parenthesis before its first
        /// comparison and one after its last.
        /// </summary>
        private static void Collect(Expression Expression, List<Condition> Conditions)
        {
            if (Expression is BinaryFilterExpression binary)
            {
                // Any Expression that is neither a comparison nor a collection adds nothing.
                Conditions.Add(new Condition { Expression = binary });
            }
            else if (Expression is BinaryFilterExpressionCollection collection)
            {
                // Groups add to the counts of their first and last comparison only. For example, A
                // && (B || C) gives A: left 1, joining &&; B: left 1, joining ||; C: right 2,
                // joining from the outer item.
                int first = Conditions.Count;
                foreach (BinaryFilterExpressionItem item in collection)
                {
                    int before = Conditions.Count;
                    Collect(item.FilterExpression, Conditions);
                    if (Conditions.Count > before)
                    {
                        // The comparison that ends this item takes the item's joining operator.
                        // When the item is a group, this overwrites the operator of the group's
                        // last comparison, so the group as a whole joins the next item.
                        Conditions[Conditions.Count - 1].Joining = item.BinaryFilterItemOperatorType;
                    }
                }

                // An empty collection, or one whose items add nothing, gets no parentheses. The
                // count check above also keeps an empty item from changing an earlier comparison's
                // joining operator.
                if (Conditions.Count > first)
                {
                    Conditions[first].LeftParentheses++;
                    Conditions[Conditions.Count - 1].RightParentheses++;
                }
            }
        }

        protected override void GenerateFilterExpression(DataFilterExpression FilterExpression, TextWriter TextWriter)
        {
            // Constants keep their spaces as 0x02 characters, so a value stays one field.
            if (FilterExpression.Value is DateTime)
            {
                // Dates use the current culture's short date form, while every other value goes
                // through the invariant culture.
                TextWriter.Write(((DateTime)FilterExpression.Value).ToShortDateString());
            }
            else
            {
                TextWriter.Write(Convert.ToString(FilterExpression.Value, CultureInfo.InvariantCulture));
            }
        }

        protected override void GenerateOperatorType(OperatorType OperatorType, TextWriter TextWriter)
        {
            // The six string tests get the host's own spellings, and every other operator is left
            // to the base generator.
            switch (OperatorType)
            {
                case OperatorType.CONTAINS:
                    TextWriter.Write("*CONTAINS*");
                    break;

                case OperatorType.NOT_CONTAINS:
                    TextWriter.Write("*NOTCONTAINS*");
                    break;

                case OperatorType.STARTS_WITH:
                    TextWriter.Write("*BEGINS*");
                    break;

                case OperatorType.NOT_STARTS_WITH:
                    TextWriter.Write("*NOTBEGINS*");
                    break;

                case OperatorType.ENDS_WITH:
                    TextWriter.Write("*ENDS*");
                    break;

                case OperatorType.NOT_ENDS_WITH:
                    TextWriter.Write("*NOTENDS*");
                    break;

                default:
                    base.GenerateOperatorType(OperatorType, TextWriter);
                    break;
            }
        }

        protected override void GenerateBinaryFilterItemOperatorType(BinaryFilterOperatorType BinaryFilterItemOperatorType, TextWriter TextWriter)
        {
            // The last comparison still needs a field here; anything but && or || reads back as none.
            if (BinaryFilterItemOperatorType == BinaryFilterOperatorType.EMPTY)
            {
                TextWriter.Write("0");
            }
            else
            {
                base.GenerateBinaryFilterItemOperatorType(BinaryFilterItemOperatorType, TextWriter);
            }
        }

        protected override string GetFilterExpressionFileExtension(FilterExpressionFileType FilterExpressionFileType)
        {
            // Gives the same extension for every file type; ObjectGroup is the only
            // FilterExpressionFileType.
            return ".SObjGrp";
        }
    }
}
