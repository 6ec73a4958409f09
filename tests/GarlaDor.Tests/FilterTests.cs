/*
 * Checks how Filter writes and reads object-group filter files. One test builds a filter from
 * nested BinaryFilterExpressionCollection items, writes it with CreateFile and parses it back to
 * the same ToString text. Another reads a hand-written file and expects two bracketed groups
 * joined by ||. The last two show that a removed item can be added again, and that ten nested
 * collections fail on write. Each test deletes the file it wrote.
 */
using System.IO;
using GarlaDor.Filtering;
using GarlaDor.Filtering.Categories;
using Xunit;

namespace GarlaDor.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Builds a Part.Name equality test against a string constant, for use by several tests.
        /// </summary>
        private static BinaryFilterExpression PartName(string name) =>
            new BinaryFilterExpression(new PartFilterExpressions.Name(), StringOperatorType.IS_EQUAL, new StringConstantFilterExpression(name));

        [Fact]
        public void FilterWrittenToAFileParsesBackToTheSameExpression()
        {
            // Each item carries the operator that joins it to the next item; the last item in a
            // collection is given none.
            var classOrType = new BinaryFilterExpressionCollection
            {
                new BinaryFilterExpressionItem(new BinaryFilterExpression(new PartFilterExpressions.Class(), NumericOperatorType.GREATER_OR_EQUAL, new NumericConstantFilterExpression(3)), BinaryFilterOperatorType.BOOLEAN_OR),
                new BinaryFilterExpressionItem(new BinaryFilterExpression(new ObjectFilterExpressions.Type(), NumericOperatorType.IS_EQUAL, new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.PART))),
            };
            var all = new BinaryFilterExpressionCollection
            {
                new BinaryFilterExpressionItem(PartName("BEAM 1"), BinaryFilterOperatorType.BOOLEAN_AND),
                new BinaryFilterExpressionItem(new BinaryFilterExpression(new PartFilterExpressions.Name(), StringOperatorType.NOT_STARTS_WITH, new StringConstantFilterExpression("TEMP")), BinaryFilterOperatorType.BOOLEAN_AND),
                new BinaryFilterExpressionItem(classOrType),
            };
            var filter = new Filter(all);

            // CreateFile gets a path without an extension and returns the path it actually wrote,
            // which the next assert shows ends in .SObjGrp.
            string file = filter.CreateFile(FilterExpressionFileType.ObjectGroup, Path.Combine(Path.GetTempPath(), "garlador-parts-" + System.Guid.NewGuid().ToString("N")));
            try
            {
                Assert.EndsWith(".SObjGrp", file);
                Assert.Contains("co_part proNAME albl_Name *NOTBEGINS*", File.ReadAllText(file));
                Assert.Equal(filter.ToString(), new Filter(file).ToString());
                Assert.Equal("(Part.Name == BEAM\u00021 && Part.Name NotStartsWith TEMP && (Part.Class >= 3 || ObjectType == 1))", filter.ToString());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SavedFilterOfTwoBracketedGroupsParsesBothGroups()
        {
            string file = Path.Combine(Path.GetTempPath(), "garlador-groups-" + System.Guid.NewGuid().ToString("N") + ".SObjGrp");
            // COUNT 4 matches the four SECTION_OBJECT_GROUP rows; the expected text puts A with B
            // and C with D.
            File.WriteAllText(file, "TITLE_OBJECT_GROUP\n{\n    COUNT 4\n"
                + "    SECTION_OBJECT_GROUP\n    {\n        1 1 co_part proNAME albl_Name == 0 A 0 &&\n    }\n"
                + "    SECTION_OBJECT_GROUP\n    {\n        0 1 co_part proNAME albl_Name == 0 B 1 ||\n    }\n"
                + "    SECTION_OBJECT_GROUP\n    {\n        1 1 co_part proNAME albl_Name == 0 C 0 &&\n    }\n"
                + "    SECTION_OBJECT_GROUP\n    {\n        0 1 co_part proNAME albl_Name == 0 D 1 0\n    }\n}\n");
            try
            {
                string text = new Filter(file).ToString();
                Assert.StartsWith("((Part.Name == A && Part.Name == B", text);
                Assert.EndsWith(") || (Part.Name == C && Part.Name == D))", text);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ItemRemovedFromAGroupCanBeAddedAgain()
        {
            var group = new BinaryFilterExpressionCollection();
            var item = new BinaryFilterExpressionItem(PartName("A"));
            group.Insert(0, item);
            group.Remove(item);
            // Adding again after Insert and Remove must leave exactly one entry, and it must be
            // that same object.
            group.Add(item);
            Assert.Same(item, Assert.Single(group));
        }

        [Fact]
        public void NestingBeyondNineParenthesesCannotBeWritten()
        {
            FilterExpression nested = PartName("A");
            // Wraps the item in ten nested collections; writing that filter throws with
            // MAXIMUM_PARENTHESES_EXCEEDED.
            for (int i = 0; i < 10; i++)
            {
                nested = new BinaryFilterExpressionCollection { new BinaryFilterExpressionItem(nested) };
            }
            string path = Path.Combine(Path.GetTempPath(), "garlador-deep-" + System.Guid.NewGuid().ToString("N"));
            var error = Assert.Throws<InvalidFilterExpressionException>(() => new Filter(nested).CreateFile(FilterExpressionFileType.ObjectGroup, path));
            Assert.Equal(InvalidFilterExpressionExceptionReasonsType.MAXIMUM_PARENTHESES_EXCEEDED, error.InvalidFilterExpressionExceptionReasonsType);
            // CreateFile appends .SObjGrp to the path, as in the first test, so that is the name
            // removed in case a file was left.
            File.Delete(path + ".SObjGrp");
        }
    }
}
