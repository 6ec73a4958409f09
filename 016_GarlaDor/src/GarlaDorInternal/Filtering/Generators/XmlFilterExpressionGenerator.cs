/*
 * Serializes a filter expression tree to XML text: Generate writes the XML declaration, then hands
 * the tree to the base class's Generate. Every element is named after the runtime type of its
 * node, which String.Format renders as the full, namespace-qualified type name. Binary nodes and
 * collection items write their start tag without closing it. The operator writer that follows adds
 * one attribute and the closing ">", so these two calls must stay in that order. Child expressions
 * are written through the inherited GenerateExpression.
 */
using System;
using GarlaDor.Filtering;
using System.IO;

namespace GarlaDor.GarlaDorInternal.Filtering.Generators
{
    internal sealed class XmlFilterExpressionGenerator : FilterExpressionGenerator
    {
        protected override void Generate(FilterExpression FilterExpression, TextWriter TextWriter)
        {
            TextWriter.WriteLine("<?xml version=\"1.0\"?>");
            base.Generate(FilterExpression, TextWriter);
        }

        protected override void GenerateFilterExpression(DataFilterExpression BasicFilterExpression, TextWriter TextWriter)
        {
            // Dates are written with ToShortDateString, so the text follows the current culture's
            // short date pattern and drops the time of day.
            if (BasicFilterExpression.Value is DateTime)
            {
                TextWriter.WriteLine(String.Format("<{0}>{1}</{0}>", BasicFilterExpression.GetType(), ((DateTime)BasicFilterExpression.Value).ToShortDateString()));
            }
            else
            {
                // Any other value is written through its ToString, with & and < escaped so that
                // the element stays well-formed; other characters are written as they are.
                TextWriter.WriteLine(String.Format("<{0}>{1}</{0}>", BasicFilterExpression.GetType(), Convert.ToString(BasicFilterExpression.Value).Replace("&", "&amp;").Replace("<", "&lt;")));
            }
        }

        protected override void GenerateBinaryFilterExpression(BinaryFilterExpression BinaryFilterExpression, TextWriter TextWriter)
        {
            // Write rather than WriteLine leaves "<TypeName " open; GenerateOperatorType completes
            // it with the Operator attribute and ">" before the children are written inside the
            // element.
            TextWriter.Write(String.Format("<{0} ", BinaryFilterExpression.GetType()));
            GenerateOperatorType(BinaryFilterExpression.Operator, TextWriter);

            GenerateExpression(BinaryFilterExpression.Left, TextWriter);
            GenerateExpression(BinaryFilterExpression.Right, TextWriter);

            TextWriter.WriteLine(String.Format("</{0}>", BinaryFilterExpression.GetType()));
        }

        protected override void GenerateOperatorType(OperatorType OperatorType, TextWriter TextWriter)
        {
            // Closes the start tag the caller opened; the enum is formatted by ToString, so a
            // defined member appears by name and an undefined value as its number.
            TextWriter.WriteLine(String.Format("Operator=\"{0}\">", OperatorType));
        }

        protected override void GenerateBinaryFilterItemOperatorType(BinaryFilterOperatorType BinaryFilterItemOperatorType, TextWriter TextWriter)
        {
            TextWriter.WriteLine(String.Format("BinaryOperator=\"{0}\">", BinaryFilterItemOperatorType));
        }

        protected override void GenerateBinaryFilterExpressionCollection(BinaryFilterExpressionCollection BinaryFilterExpressionCollection, TextWriter TextWriter)
        {
            TextWriter.WriteLine(String.Format("<{0}>", BinaryFilterExpressionCollection.GetType()));
            // Each item becomes its own child element, with its start tag completed by
            // GenerateBinaryFilterItemOperatorType; an empty collection writes only the opening
            // and closing wrapper tags.
            foreach (BinaryFilterExpressionItem item in BinaryFilterExpressionCollection)
            {
                TextWriter.Write(String.Format("<{0} ", item.GetType()));
                GenerateBinaryFilterItemOperatorType(item.BinaryFilterItemOperatorType, TextWriter);

                GenerateExpression(item.FilterExpression, TextWriter);

                TextWriter.WriteLine(String.Format("</{0}>", item.GetType()));
            }

            TextWriter.WriteLine(String.Format("</{0}>", BinaryFilterExpressionCollection.GetType()));
        }

        protected override String GetFilterExpressionFileExtension(FilterExpressionFileType FilterExpressionFileType)
        {
            // The requested file type is ignored and every generated file gets ".xml".
            return ".xml";
        }
    }
}
