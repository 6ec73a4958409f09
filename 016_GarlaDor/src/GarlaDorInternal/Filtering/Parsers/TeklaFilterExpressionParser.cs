namespace GarlaDor.GarlaDorInternal.Filtering.Parsers
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.IO;
    using GarlaDor.Filtering;
    using static GarlaDor.Filtering.Categories.TemplateFilterExpressions;

    /// <summary>
    /// Parses saved selection filter text into filter expressions. ParseString strips the file
    /// header and balances the outer brackets before the base parser calls Tokenizer and the other
    /// overrides.
    /// </summary>
    internal sealed class TeklaFilterExpressionParser : FilterExpressionParser
    {
        /// <summary>
        /// One condition spans twelve space-separated tokens: the section name, the opening brace
        /// and the ten fields read by GetSectionTokenContent. The closing brace is not counted.
        /// </summary>
        private const int TokenElementsCount = 12;
        private const string SectionHeader = "SECTION_OBJECT_GROUP";
        private const string FileHeader = "TITLE_OBJECT_GROUP";

        /// <summary>
        /// Field positions inside the braces of one condition. Positions 4 and 6 are not read.
        /// </summary>
        private const int LeftParenthesisIndex = 0;
        private const int EnabledIndex = 1;
        private const int CategoryIndex = 2;
        private const int PropertyIndex = 3;
        private const int BinaryOperatorIndex = 5;
        private const int ValueIndex = 7;
        private const int RightParenthesisIndex = 8;
        private const int OperatorIndex = 9;

        /// <summary>
        /// Update the filter expression parenthesis count.
        /// </summary>
        /// <param name="FilterString">String to normalize.</param>
        /// <returns>FilterString with the proper parenthesis count.</returns>
        private static string NormalizeFilterExpression(string FilterString)
        {
            // Get the parenthesis count and indexes.
            int firstParenthesisCount = 0;
            int lastParenthesisCount = 0;
            int firstParenthesisIndex = GetFirstParentesisIndexAndCount(FilterString, ref firstParenthesisCount);
            int lastParenthesisIndex = GetLastParentesisIndexAndCount(FilterString, ref lastParenthesisCount);

            // Adds one bracket level around the whole expression, so that Tokenizer, which removes
            // one level, sees the original counts again. Example: first 0 and last 2 become 1 and
            // 3. When both counts are nonzero each is raised by one only where the first condition's
            // brackets close before the last condition, as in two bracketed groups joined by an
            // operator; otherwise they already wrap the whole text and it is returned unchanged.
            if (firstParenthesisCount == 0 && lastParenthesisCount == 0)
            {
                return UpdateParenthesis(FilterString, firstParenthesisIndex, 1, lastParenthesisIndex, 1);
            }
            else if (firstParenthesisCount == 0 && lastParenthesisCount != 0)
            {
                return UpdateParenthesis(FilterString, firstParenthesisIndex, 1, lastParenthesisIndex, lastParenthesisCount + 1);
            }
            else if (firstParenthesisCount != 0 && lastParenthesisCount == 0)
            {
                return UpdateParenthesis(FilterString, firstParenthesisIndex, firstParenthesisCount + 1, lastParenthesisIndex, 1);
            }

            // Opening counts follow "{" and closing counts come two places before "}", as in Tokenizer;
            // the last condition's closing count is not read.
            string[] tokens = FilterString.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            int depth = 0;
            for (int i = 0; i < Array.LastIndexOf(tokens, "}"); i++)
            {
                if (tokens[i] == "{")
                {
                    depth += int.Parse(tokens[i + 1]);
                }
                else if (tokens[i] == "}" && (depth -= int.Parse(tokens[i - 2])) == 0)
                {
                    return UpdateParenthesis(FilterString, firstParenthesisIndex, firstParenthesisCount + 1, lastParenthesisIndex, lastParenthesisCount + 1);
                }
            }

            return FilterString;
        }

        /// <summary>
        /// Removes the header and footer information from the filter string.
        /// </summary>
        /// <param name="FilterString">Data to modify.</param>
        /// <returns>Data without header or footer information.</returns>
        private static string RemoveFilterHeaderAndFooter(string FilterString)
        {
            // Check if the string has header and footer data.
            if (!FilterString.Contains(FileHeader))
            {
                // Text without the file title is taken as already stripped and is not normalized
                // either.
                return FilterString;
            }

            // Remove header.
            int sectionIndex = FilterString.IndexOf(SectionHeader);
            if (sectionIndex == -1)
            {
                throw new FilterExpressionParserException(FilterString);
            }
            // Keeps everything from the first section name onward and drops the last three
            // characters as footer.
            string filterExpression = FilterString.Substring(sectionIndex, (FilterString.Length - sectionIndex) - 3);

            // Remove extra spaces.
            string prettyCode = string.Empty;
            using (StringReader stringReader = new StringReader(filterExpression))
            {
                string line = string.Empty;
                while ((line = stringReader.ReadLine()) != null)
                {
                    // Each line is trimmed and joined with a single space, so a section name and
                    // its brace on separate lines become "SECTION_OBJECT_GROUP { ", the exact text
                    // the index helpers search for.
                    prettyCode += line.TrimStart(" ".ToCharArray()).Trim();
                    prettyCode += " ";
                }
            }

            // Normalize the filter expression.
            prettyCode = prettyCode.Trim();
            return TeklaFilterExpressionParser.NormalizeFilterExpression(prettyCode);
        }


        /// <summary>
        /// Gets the first parenthesis index and its parenthesis count.
        /// </summary>
        /// <param name="FilterString">String to parse.</param>
        /// <param name="ParenthesisCount">Resulting parenthesis count.</param>
        /// <returns>First parenthesis index.</returns>
        private static int GetFirstParentesisIndexAndCount(string FilterString, ref int ParenthesisCount)
        {
            // Matches only with exactly one space on each side of the brace.
            int index = FilterString.IndexOf("SECTION_OBJECT_GROUP { ");
            if (index == -1)
            {
                throw new FilterExpressionParserException(FilterString);
            }

            // Only the one character after the brace is read, so the count must be a single digit.
            // A non-digit makes int.Parse throw.
            ParenthesisCount = int.Parse(FilterString[index + "SECTION_OBJECT_GROUP { ".Length].ToString());
            return index + "SECTION_OBJECT_GROUP { ".Length;
        }

        /// <summary>
        /// Gets the last parenthesis index and its parenthesis count.
        /// </summary>
        /// <param name="FilterString">String to parse.</param>
        /// <param name="ParenthesisCount">Resulting parenthesis count.</param>
        /// <returns>Last parenthesis index.</returns>
        private static int GetLastParentesisIndexAndCount(string FilterString, ref int ParenthesisCount)
        {
            // Reads the count of the last condition in the text.
            int index = FilterString.LastIndexOf("SECTION_OBJECT_GROUP { ");
            if (index == -1)
            {
                throw new FilterExpressionParserException(FilterString);
            }

            // Get to the parenthesis count.
            index += "SECTION_OBJECT_GROUP { ".Length;
            // Counting from the first field, the eighth space comes just before field 8, the right
            // parenthesis count. This needs exactly one space between fields and no spaces inside
            // them.
            int spaceCount = 0;
            // The final character is never examined. If no count is found, -1 is returned.
            while (index != FilterString.Length - 1)
            {
                if (FilterString[index] == ' ')
                {
                    spaceCount++;
                }
                else if (spaceCount == 8)
                {
                    ParenthesisCount = int.Parse(FilterString[index].ToString());
                    return index;
                }

                index++;
            }

            return -1;
        }

        private static void GetSectionTokenContent(
            string FilterString,
            ref int LeftParenthesis,
            ref int RightParenthesis,
            ref int Enabled,
            ref string Category,
            ref string Property,
            ref string BinaryOperator,
            ref string Value,
            ref string Operator)
        {
            // Get the parenthesis indexes.
            int firstParenthesisIndex = FilterString.IndexOf("{");
            // Takes the text between the first "{" and the last "}". For a string holding several
            // conditions, the fields come from the first one.
            int lastParenthesisIndex = FilterString.LastIndexOf("}");

            // Separate the section tokens.
            string[] tokens = FilterString.Substring(firstParenthesisIndex + 1, lastParenthesisIndex - firstParenthesisIndex - 1).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            // Only an empty list is rejected here. Fewer than ten fields fails at the indexing
            // below.
            if (tokens.Length == 0)
            {
                throw new FilterExpressionParserException(FilterString);
            }

            // Parse the tokens.
            if (!int.TryParse(tokens[LeftParenthesisIndex], out LeftParenthesis))
            {
                throw new FilterExpressionParserException(string.Format("[{0}] index: {1}", FilterString, LeftParenthesisIndex));
            }

            Enabled = 0;
            if (!int.TryParse(tokens[EnabledIndex], out Enabled))
            {
                throw new FilterExpressionParserException(string.Format("[{0}] index: {1}", FilterString, EnabledIndex));
            }

            Category = tokens[CategoryIndex];
            Property = tokens[PropertyIndex];
            BinaryOperator = tokens[BinaryOperatorIndex];
            Value = tokens[ValueIndex];

            if (!int.TryParse(tokens[RightParenthesisIndex], out RightParenthesis))
            {
                throw new FilterExpressionParserException(string.Format("[{0}] index: {1}", FilterString, RightParenthesisIndex));
            }

            Operator = tokens[OperatorIndex];
        }

        /// <summary>
        /// Based on the inputs, finds a DataFilterExpression content with
        /// the same inputs or returns a CustomString filter expression.
        /// </summary>
        /// <param name="Category">Expression category.</param>
        /// <param name="Property">Expression property</param>
        /// <returns>Assembly datafilter expression with property and category corresponding to inputs.</returns>
        private static DataFilterExpression FindDataFilterExpression(string Category, string Property)
        {
            // Every call scans all types of this assembly and creates an instance of each
            // candidate.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                if (!type.IsNotPublic && type.IsClass && !type.IsInterface && type.IsSubclassOf(typeof(DataFilterExpression)))
                {
                    // Create new instance.
                    DataFilterExpression dataFilterExpression = null;
                    try
                    {
                        foreach (ConstructorInfo constructor in type.GetConstructors())
                        {
                            // Only public parameterless constructors are used, since
                            // GetConstructors returns public ones. Types whose construction
                            // throws, abstract ones included, are skipped by the catch.
                            if (constructor.GetParameters().Length == 0)
                            {
                                dataFilterExpression = (DataFilterExpression)Activator.CreateInstance(type);
                                break;
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }

                    // The first type in GetTypes order whose Category and Property strings both
                    // match is returned.
                    if (dataFilterExpression != null && dataFilterExpression.Properties != null && dataFilterExpression.Properties.Contains("Category") &&
                        dataFilterExpression.Properties.Contains("Property") && dataFilterExpression.Properties["Category"].ToString() == Category &&
                        dataFilterExpression.Properties["Property"].ToString() == Property)
                    {
                        return dataFilterExpression;
                    }
                }
            }

            // As a fallback, a CustomString built from the property name is accepted only when its
            // Category also matches. Otherwise NotSupportedException is thrown.
            CustomString newCustomString = new CustomString(Property);
            if (newCustomString.Properties != null && newCustomString.Properties.Contains("Category") &&
                newCustomString.Properties.Contains("Property") && newCustomString.Properties["Category"].ToString() == Category &&
                newCustomString.Properties["Property"].ToString() == Property)
            {
                return newCustomString;
            }

            throw new NotSupportedException(string.Format("{0} {1} operand is not supported", Category, Property));
        }

        /// <summary>
        /// Update the first and last index with the proper parenthesis count.
        /// </summary>
        /// <param name="FilterString">String to modify.</param>
        /// <param name="FirstParenthesisIndex">Asssembly first parenthesis index.</param>
        /// <param name="FirstParenthesisCount">New assembly parenthesis count.</param>
        /// <param name="LastParenthesisIndex">Assembly last parenthesis index.</param>
        /// <param name="LastParentesisCount">New parenthesis count.</param>
        /// <returns>Modified filter string with proper parenthesis.</returns>
        private static string UpdateParenthesis(string FilterString, int FirstParenthesisIndex, int FirstParenthesisCount, int LastParenthesisIndex, int LastParentesisCount)
        {
            // Each insert and remove pair replaces the single digit at the index with the new
            // count. Example: "0 1 ..." at the index becomes "10 1 ..." after the insert and "1 1
            // ..." after the remove. The last index is applied after the first edit, so it stays
            // valid only while both counts are single digits.
            return FilterString
                .Insert(FirstParenthesisIndex, FirstParenthesisCount.ToString())
                .Remove(FirstParenthesisIndex + 1, 1)
                .Insert(LastParenthesisIndex, LastParentesisCount.ToString())
                .Remove(LastParenthesisIndex + 1, 1);
        }

        protected override FilterExpression ParseString(string FilterString, IFormatProvider Provider)
        {
            // The header is stripped and the brackets are balanced before base parsing.
            return base.ParseString(RemoveFilterHeaderAndFooter(FilterString), Provider);
        }

        /// <summary>
        /// Div a filter expression string in a list of binary filter expressions element.
        /// </summary>
        /// <param name="FilterString">Normalized filter expression string.</param>
        /// <returns>List of binary filter expressions element.</returns>
        protected override List<BinaryFilterExpressionToken> Tokenizer(string FilterString)
        {
            int firstParenthesisArgsCount = 0;
            int lastParenthesisArgsCount = 0;

            // Get the parenthesis arguments count
            int firstParenthesisIndex = GetFirstParentesisIndexAndCount(FilterString, ref firstParenthesisArgsCount);
            int lastParenthesisIndex = GetLastParentesisIndexAndCount(FilterString, ref lastParenthesisArgsCount);
            // With no bracket on either end, the whole string becomes one element with no
            // following operator.
            if (firstParenthesisArgsCount == 0 && lastParenthesisArgsCount == 0)
            {
                return new List<BinaryFilterExpressionToken>()
                {
                    new BinaryFilterExpressionToken(FilterString, BinaryFilterOperatorType.EMPTY, false, true)
                };
            }
            else if (firstParenthesisArgsCount == 0 && lastParenthesisArgsCount != 0 || firstParenthesisArgsCount != 0 && lastParenthesisArgsCount == 0)
            {
                throw new FilterExpressionParserException(FilterString);
            }

            // Remove the unnecesary parenthesis and tokenize the filter expression.
            string normalizedFilterString = TeklaFilterExpressionParser.UpdateParenthesis(FilterString, firstParenthesisIndex, firstParenthesisArgsCount - 1, lastParenthesisIndex, lastParenthesisArgsCount - 1);
            // Splitting on spaces requires that values contain no spaces.
            string[] filterTokens = normalizedFilterString.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            List<BinaryFilterExpressionToken> elementsList = new List<BinaryFilterExpressionToken>();
            string element = string.Empty;
            int elementTokens = 0;
            int groupTokens = 0;
            bool groupFound = false;

            for (int i = 0; i < filterTokens.Length; i++)
            {
                // Detect a new group and add its parenthesis count.
                if (filterTokens[i].Contains("{"))
                {
                    // The token after "{" is that condition's left parenthesis count. Opening
                    // counts add and closing counts subtract, and the group ends when the sum
                    // returns to zero.
                    groupTokens += int.Parse(filterTokens[i + 1]);
                }

                // Assembly group internal logic
                if (filterTokens[i].Contains("}") & groupFound)
                {
                    // In "... R O }" the token two places back is the right parenthesis count.
                    // Only closing braces inside an open group subtract.
                    groupTokens -= int.Parse(filterTokens[i - 2]);
                }

                // Add group tokens to the correspondant binary expression element .
                element += filterTokens[i];
                elementTokens++;
                element += " ";
                // Inside a group every token goes into one element and the counter stays at zero,
                // so no element is cut off mid-group.
                if (groupTokens != 0)
                {
                    groupFound = true;
                    elementTokens = 0;
                    continue;
                }
                else if (groupFound)
                {
                    groupFound = false;
                    // When a group closes, stepping back two places makes the next pass reread the
                    // operator field. Starting from 11, that brings the counter to 12, so the
                    // group is emitted as one element carrying the operator that follows it.
                    elementTokens = 11;
                    i -= 2;
                }

                if (elementTokens == TokenElementsCount)
                {
                    BinaryFilterOperatorType binaryFilterOperatorType = BinaryFilterOperatorType.EMPTY;
                    // At the twelfth token the current token is the operator field. Anything other
                    // than "&&" or "||" means no operator, as for the last condition.
                    if (filterTokens[i] == "&&")
                    {
                        binaryFilterOperatorType = BinaryFilterOperatorType.BOOLEAN_AND;
                    }
                    else if (filterTokens[i] == "||")
                    {
                        binaryFilterOperatorType = BinaryFilterOperatorType.BOOLEAN_OR;
                    }

                    // The brace is appended here and its own token is skipped by the increment, so
                    // each element ends with "}".
                    element += "}";
                    i++;
                    elementsList.Add(new BinaryFilterExpressionToken(element, binaryFilterOperatorType, true, true));
                    element = string.Empty;
                    elementTokens = 0;
                }
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the binary filter expression string and separates the sections.
        /// </summary>
        /// <param name="BinaryFilterExpressionString">String to parse.</param>
        /// <returns>List with the sections of the tokens.</returns>
        protected override string[] GetBinaryFilterExpressionElements(string BinaryFilterExpressionString)
        {
            int leftParenthesis = 0;
            int rightParenthesis = 0;
            int enabled = 0;

            // Category has the format Category+Property.
            string category = string.Empty, property = string.Empty;
            string binaryOperator = string.Empty, value = string.Empty, booleanOperator = string.Empty;

            GetSectionTokenContent(BinaryFilterExpressionString, ref leftParenthesis, ref rightParenthesis, ref enabled, ref category, ref property, ref binaryOperator, ref value, ref booleanOperator);
            // Category and property are joined with '+' so that ParseLeftOperand can split them
            // again.
            return new string[] { category + '+' + property, binaryOperator, value };
        }

        /// <summary>
        /// Gets the left operand of a filter expression.
        /// </summary>
        /// <param name="BinaryFilterExpressionString">Left operand data.</param>
        /// <returns>Left operand object.</returns>
        protected override object ParseLeftOperand(string BinaryFilterExpressionString)
        {
            // A category or property containing '+' gives more than two parts and is rejected.
            string[] tokens = BinaryFilterExpressionString.Split("+".ToCharArray());
            if (tokens.Length != 2)
            {
                throw new FilterExpressionParserException(BinaryFilterExpressionString);
            }

            string category = tokens[0];
            string property = tokens[1];

            return FindDataFilterExpression(category, property);
        }

        /// <summary>
        /// Gets the proper StringOperatorType type of the string operator.
        /// </summary>
        /// <param name="StringOperatorTypeString">String to parse.</param>
        /// <returns>StringOperatorType type.</returns>
        protected override StringOperatorType ParseStringOperatorType(string StringOperatorTypeString)
        {
            // Operator spellings as stored in the file. Any other spelling throws.
            switch (StringOperatorTypeString)
            {
                case "==":
                    return StringOperatorType.IS_EQUAL;
                case "!=":
                    return StringOperatorType.IS_NOT_EQUAL;
                case "*CONTAINS*":
                    return StringOperatorType.CONTAINS;
                case "*NOTCONTAINS*":
                    return StringOperatorType.NOT_CONTAINS;
                case "*BEGINS*":
                    return StringOperatorType.STARTS_WITH;
                case "*NOTBEGINS*":
                    return StringOperatorType.NOT_STARTS_WITH;
                case "*ENDS*":
                    return StringOperatorType.ENDS_WITH;
                case "*NOTENDS*":
                    return StringOperatorType.NOT_ENDS_WITH;
                default:
                    throw new NotSupportedException(string.Format("{0} String operator is not supported", StringOperatorTypeString));
            }
        }

        /// <summary>
        /// Gets the numeric constant expression.
        /// </summary>
        /// <param name="NumericConstantString">Numeric constant string.</param>
        /// <param name="Provider">NumericCOnstantFilterExpression provider.</param>
        /// <returns>NumericConstantExpression.</returns>
        protected override NumericConstantFilterExpression ParseNumericConstantFilterExpression(string NumericConstantString, IFormatProvider Provider)
        {
            // Object type labels map to database types. All other values go to the base parser.
            switch (NumericConstantString)
            {
                case "albl_Assembly":
                    return new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.ASSEMBLY);
                case "albl_BoltGroup":
                    return new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.BOLT);
                case "albl_Joint":
                    return new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.CONNECTION);
                case "albl_Part":
                    return new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.PART);
                case "albl_Reinforcement_bar":
                    return new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.REBAR);
                case "albl_Surfacing":
                    return new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.SURFACE_TREATMENT);
                case "albl_Weld":
                    return new NumericConstantFilterExpression(GarlaDorDatabaseTypeEnum.WELDING);
                default:
                    return base.ParseNumericConstantFilterExpression(NumericConstantString, Provider);
            }
        }
    }
}
