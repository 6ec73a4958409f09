using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using GarlaDor.Filtering;
using GarlaDor.Filtering.Categories;
using System.Collections;
using System.Globalization;

namespace GarlaDor.GarlaDorInternal.Filtering
{
    /// <summary>Filter string to object parser class.</summary>
    /// <remarks>This class is used for parsing filter string, for example,
    /// a filter file, etc., to retrieve the equivalent
    /// <see cref="GarlaDor.Filtering.FilterExpression">FilterExpression</see> object.
    /// The <see cref="GarlaDor.Filtering.FilterExpression">FilterExpression</see> object can be
    /// used for model filtering.</remarks>
    public class FilterExpressionParser
    {
        #region Constructors

        /// <summary>
        /// Internal, so only code in this assembly can create or derive from the parser; the
        /// protected virtual steps serve such subclasses.
        /// </summary>
        internal FilterExpressionParser() { }

        #endregion

        #region Methods

        /// <summary>Parses a filter file and retrieves a <see cref="GarlaDor.Filtering.FilterExpression">FilterExpression</see>
        /// for use in filtering</summary>
        /// <param name="FullFileName">filter file containing the filter string.</param>
        /// <param name="Provider">Globalization information of the filter expression.
        /// If null is specified, the current culture is assumed.</param>
        /// <returns><see cref="GarlaDor.Filtering.FilterExpression">FilterExpression</see> object representing the filter string that was saved in the specified file.</returns>
        public GarlaDor.Filtering.FilterExpression Parse(string FullFileName, IFormatProvider Provider = null)
        {
            if (string.IsNullOrEmpty(FullFileName))
            {
                throw new ArgumentNullException("FullFileName");
            }

            // Exceptions from opening a missing or unreadable file are not caught here.
            using (TextReader FMSReader = File.OpenText(FullFileName))
            {
                string FilterString = FMSReader.ReadToEnd();
                return ParseExpressionString(FilterString, Provider);
            }
        }

        /// <summary>Parses a filter string and retrieves a <see cref="GarlaDor.Filtering.FilterExpression">FilterExpression</see>
        /// for use in filtering</summary>
        /// <param name="FilterString">The filter string.</param>
        /// <param name="Provider">Globalization information of the filter string.
        /// If null is specified, the current culture is assumed.</param>
        /// <returns><see cref="GarlaDor.Filtering.FilterExpression">FilterExpression</see> object representing the specified filter string.</returns>
        public GarlaDor.Filtering.FilterExpression ParseExpressionString(string FilterString, IFormatProvider Provider = null)
        {
            // Empty text is reported as ArgumentNullException too, so an empty filter file fails
            // here.
            if (string.IsNullOrEmpty(FilterString))
            {
                throw new ArgumentNullException("FilterString");
            }

            // Parse the filter string into the FilterExpression objects
            return ParseString(FilterString, Provider);
        }

        #endregion

        #region Helper methods

        // This method goes thru all the classes in the executing assembly and return an instance of a datatype
        // from that assembly that has the specified name
        // NOTE: Datatypes MUST have a public default constructor!
        protected static T FindDataFilterExpression<T>(string InputString)
        {
            // Only types in the assembly containing this parser are searched, so operand classes
            // defined elsewhere are never found. IsSubclassOf excludes T itself.
            foreach (Type DataClassType in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Only public classes that inherits from DataFilterExpression can be instantiated
                if (DataClassType.IsNotPublic == false && DataClassType.IsClass == true && DataClassType.IsInterface == false && DataClassType.IsSubclassOf(typeof(T)))
                {
                    // Find the default constructor of the class for instantiation
                    bool NoDefaultConstructor = false;
                    T ObjectToReturn = default(T);
                    try
                    {
                        foreach (ConstructorInfo CreatedObject in DataClassType.GetConstructors())
                        {
                            // GetConstructors returns only public instance constructors, so a
                            // class whose parameterless constructor is not public is skipped.
                            if (CreatedObject.GetParameters().Length == 0) // no parameters; so its a default constructor probably
                            {
                                ObjectToReturn = (T)Activator.CreateInstance(DataClassType);
                                NoDefaultConstructor = true;
                                break;
                            }
                        }
                    }
                    catch
                    {
                        // A type whose constructor throws, or that cannot be instantiated such as
                        // an abstract class, is skipped instead of ending the search.
                        continue;
                    }

                    // The flag is set only after an instance was created; otherwise ObjectToReturn
                    // is still default(T).
                    if (NoDefaultConstructor)
                    {
                        // if this is it, then return the DataType
                        if (ObjectToReturn.ToString() == InputString)
                        {
                            return ObjectToReturn;
                        }
                    }
                }
            }

            // No match found in the executing assembly, then throw exception
            throw (new NotSupportedException(string.Format("{0} operand is not supported", InputString)));
        }
        #endregion

        #region Virtual parsing methods

        // Counts the number of times a character occurred in a string
        private static int CountOccurrence(IEnumerable<char> InputString, char InputChar)
        {
            int CharOccurrence = 0;
            foreach (char C in InputString)
            {
                if (C == InputChar)
                {
                    CharOccurrence++;
                }
            }

            return CharOccurrence;
        }

        protected virtual FilterExpression ParseString(string FilterString, IFormatProvider Provider)
        {
            List<BinaryFilterExpressionToken> BinaryFilterExpressionTokens = Tokenizer(FilterString);

            if (Provider == null)
            {
                // Resolved after tokenizing. Recursive calls receive the resolved culture, so the
                // default is applied once.
                Provider = CultureInfo.CurrentCulture;
            }

            // Only a lone non-collection token, the kind Tokenizer returns for text without
            // parentheses, is parsed as a single comparison. Everything else becomes a collection
            // whose items recurse, so "(A == 1)" yields a collection holding one item.
            if (BinaryFilterExpressionTokens.Count == 1 && BinaryFilterExpressionTokens[0].IsCollection == false)
            {
                return ParseBinaryFilterExpression(BinaryFilterExpressionTokens[0].FilterString, Provider);
            }
            else
            {
                BinaryFilterExpressionCollection BinaryFilterCollection = new BinaryFilterExpressionCollection();
                foreach (BinaryFilterExpressionToken Token in BinaryFilterExpressionTokens)
                {
                    // A group token still carries its parentheses, which the nested Tokenizer call
                    // strips.
                    BinaryFilterExpressionItem BinaryItem = new BinaryFilterExpressionItem(ParseString(Token.FilterString, Provider), Token.BinaryFilterOperatorType);
                    BinaryFilterCollection.Add(BinaryItem);
                }

                return BinaryFilterCollection;
            }
        }

        protected virtual FilterExpression ParseBinaryFilterExpression(string BinaryFilterExpressionString, IFormatProvider Provider)
        {
            string[] BinaryFilterExpressionElements = GetBinaryFilterExpressionElements(BinaryFilterExpressionString);

            // A comparison must be exactly left operand, operator and constant, so a constant
            // containing a space cannot be written.
            if (BinaryFilterExpressionElements.Length != 3)
            {
                throw new FilterExpressionParserException(BinaryFilterExpressionString);
            }

            // Left operand is an entry of the filtering reference assembly
            object Data = ParseLeftOperand(BinaryFilterExpressionElements[0]);

            // The left operand's type decides which operator set and constant parser apply. For
            // example, "<" is accepted for numbers and dates but not for strings.
            if (Data is BooleanFilterExpression)
            {
                return new BinaryFilterExpression(Data as BooleanFilterExpression, ParseBooleanOperatorType(BinaryFilterExpressionElements[1]), ParseBooleanConstantFilterExpression(BinaryFilterExpressionElements[2]));
            }
            else if (Data is DateTimeFilterExpression)
            {
                return new BinaryFilterExpression(Data as DateTimeFilterExpression, ParseDateTimeOperatorType(BinaryFilterExpressionElements[1]), ParseDateTimeConstantFilterExpression(BinaryFilterExpressionElements[2], Provider));
            }
            else if (Data is NumericFilterExpression)
            {
                return new BinaryFilterExpression(Data as NumericFilterExpression, ParseNumericOperatorType(BinaryFilterExpressionElements[1]), ParseNumericConstantFilterExpression(BinaryFilterExpressionElements[2], Provider));
            }
            else if (Data is StringFilterExpression)
            {
                return new BinaryFilterExpression(Data as StringFilterExpression, ParseStringOperatorType(BinaryFilterExpressionElements[1]), ParseStringConstantFilterExpression(BinaryFilterExpressionElements[2]));
            }
            else
            {
                throw new NotSupportedException(string.Format("{0} expression is not supported", BinaryFilterExpressionString));
            }
        }

        // Splits a filter string clause into individual elements.
        protected virtual string[] GetBinaryFilterExpressionElements(string BinaryFilterExpressionString)
        {
            // Runs of spaces count as one separator.
            return BinaryFilterExpressionString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        // Parse string expression for left operands. The method goes thru all the classes
        // in the executing assembly and instantiates the class (e.g Mfg:500),
        // that has a matched name with the string
        protected virtual object ParseLeftOperand(string BinaryFilterExpressionString)
        {
            return FilterExpressionParser.FindDataFilterExpression<DataFilterExpression>(BinaryFilterExpressionString);
        }

        // Parse string expression for StringConstant
        protected virtual StringConstantFilterExpression ParseStringConstantFilterExpression(string StringConstantString)
        {
            // The constant is used as written, with no quotes removed.
            return new StringConstantFilterExpression(StringConstantString);
        }

        // Parse string expression for StringOperatorType
        protected virtual StringOperatorType ParseStringOperatorType(string StringOperatorTypeString)
        {
            switch (StringOperatorTypeString)
            {
                case "==":
                    return StringOperatorType.IS_EQUAL;

                case "!=":
                    return StringOperatorType.IS_NOT_EQUAL;

                case "Contains":
                    return StringOperatorType.CONTAINS;

                case "!Contains":
                    return StringOperatorType.NOT_CONTAINS;

                case "StartsWith":
                    return StringOperatorType.STARTS_WITH;

                case "!StartsWith":
                    return StringOperatorType.NOT_STARTS_WITH;

                case "EndsWith":
                    return StringOperatorType.ENDS_WITH;

                case "!EndsWith":
                    return StringOperatorType.NOT_ENDS_WITH;

                default:
                    throw (new NotSupportedException(string.Format("{0} String operator is not supported", StringOperatorTypeString)));
            }
        }

        // Parse string expression for NumericConstant
        protected virtual NumericConstantFilterExpression ParseNumericConstantFilterExpression(string NumericConstantString, IFormatProvider Provider)
        {
            if (string.IsNullOrEmpty(NumericConstantString))
            {
                throw new ArgumentNullException("NumericConstantString");
            }

            // Check if NumericConstantString is an Integer
            if (Regex.IsMatch(NumericConstantString, "^[+-]?\\d+(\\x02[+-]?\\d+)*$"))
            {
                long NumericLongValue = 0;
                List<long> NumericArray = new List<long>();
                string[] NumericElements = NumericConstantString.Split(Convert.ToChar(2));
                foreach (string Element in NumericElements)
                {
                    // An element that matches the pattern but overflows long is dropped, not
                    // retried as a double. If every element is dropped, the method throws below.
                    if (long.TryParse(Element, out NumericLongValue))
                    {
                        NumericArray.Add(NumericLongValue);
                    }
                }

                if (NumericArray.Count > 0)
                {
                    return new NumericConstantFilterExpression(NumericArray, Provider);
                }
            }
            // Check if NumericConstantString is a double (can be a double with no decimal places, need to check long first)
            else
            {
                double NumericDecimalValue = 0;
                List<double> NumericArray = new List<double>();
                string[] NumericElements = NumericConstantString.Split(Convert.ToChar(2));
                foreach (string Element in NumericElements)
                {
                    // Elements that fail to parse are skipped, and the constant is rejected only
                    // when none parse. Parsing uses Provider.
                    if (double.TryParse(Element, NumberStyles.Float | NumberStyles.AllowThousands, Provider, out NumericDecimalValue))
                    {
                        NumericArray.Add(NumericDecimalValue);
                    }
                }

                if (NumericArray.Count > 0)
                {
                    return new NumericConstantFilterExpression(NumericArray, Provider);
                }
            }

            // No successful number conversion, throw exception
            throw (new NotSupportedException(string.Format("{0} Numeric operand is not supported", NumericConstantString)));
        }

        // Parse string expression for NumericOperatorType
        protected virtual NumericOperatorType ParseNumericOperatorType(string NumericOperatorString)
        {
            switch (NumericOperatorString)
            {
                case "==":
                    return NumericOperatorType.IS_EQUAL;

                case "!=":
                    return NumericOperatorType.IS_NOT_EQUAL;

                case "<":
                    return NumericOperatorType.SMALLER_THAN;

                case "<=":
                    return NumericOperatorType.SMALLER_OR_EQUAL;

                case ">":
                    return NumericOperatorType.GREATER_THAN;

                case ">=":
                    return NumericOperatorType.GREATER_OR_EQUAL;

                default:
                    throw (new NotSupportedException(string.Format("{0} Numeric operator is not supported", NumericOperatorString)));
            }
        }

        // Parse string expression for DateTimeConstant
        protected virtual DateTimeConstantFilterExpression ParseDateTimeConstantFilterExpression(string DateTimeConstantString, IFormatProvider Provider)
        {
            if (string.IsNullOrEmpty(DateTimeConstantString))
            {
                throw new ArgumentNullException("DateTimeConstantString");
            }

            // Handles Date, Time and DateTime conversion
            DateTime DataTimeConverted = new DateTime();
            List<DateTime> DataTimeArray = new List<DateTime>();
            string[] DateTimeElements = DateTimeConstantString.Split(Convert.ToChar(2));
            foreach (string Element in DateTimeElements)
            {
                // Unparsable elements are skipped. Parsing uses Provider.
                if (DateTime.TryParse(Element, Provider, DateTimeStyles.None, out DataTimeConverted))
                {
                    DataTimeArray.Add(DataTimeConverted);
                }
            }

            if (DataTimeArray.Count > 0)
            {
                return new DateTimeConstantFilterExpression(DataTimeArray, Provider);
            }

            // Conversion to a DateTime failed, throw exception
            throw (new NotSupportedException(string.Format("{0} DateTime operand is not supported", DateTimeConstantString)));
        }

        // Parse string expression for DateTimeOperatorType
        protected virtual DateTimeOperatorType ParseDateTimeOperatorType(string DateTimeOperatorString)
        {
            switch (DateTimeOperatorString)
            {
                case "==":
                    return DateTimeOperatorType.IS_EQUAL;

                case "!=":
                    return DateTimeOperatorType.IS_NOT_EQUAL;

                case "<":
                    return DateTimeOperatorType.EARLIER_THAN;

                case "<=":
                    return DateTimeOperatorType.EARLIER_OR_EQUAL;

                case ">":
                    return DateTimeOperatorType.LATER_THAN;

                case ">=":
                    return DateTimeOperatorType.LATER_OR_EQUEL;

                default:
                    throw (new NotSupportedException(string.Format("{0} DateTime operator is not supported", DateTimeOperatorString)));
            }
        }

        // Parse string expression for BooleanConstant
        protected virtual BooleanConstantFilterExpression ParseBooleanConstantFilterExpression(string BooleanConstantString)
        {
            bool BooleanConverted = false;
            // Only "true" or "false" in any letter case pass; values such as 1 or yes are
            // rejected.
            if (bool.TryParse(BooleanConstantString, out BooleanConverted))
            {
                return new BooleanConstantFilterExpression(BooleanConverted);
            }
            else
            {
                throw (new NotSupportedException(string.Format("{0} Boolean operand is not supported", BooleanConstantString)));
            }
        }

        // Parse string expression for BooleanOperatorType
        protected virtual BooleanOperatorType ParseBooleanOperatorType(string BooleanOperatorTypeString)
        {
            switch (BooleanOperatorTypeString)
            {
                case "==":
                    return BooleanOperatorType.IS_EQUAL;

                case "!=":
                    return BooleanOperatorType.IS_NOT_EQUAL;

                // Here && and || compare boolean values within one comparison. As the fourth word
                // of a clause, Tokenizer reads them as connectors instead.
                case "&&":
                    return BooleanOperatorType.BOOLEAN_AND;

                case "||":
                    return BooleanOperatorType.BOOLEAN_OR;

                default:
                    throw (new NotSupportedException(string.Format("{0} Boolean operator is not supported", BooleanOperatorTypeString)));
            }
        }

        // Identifies filter string clauses and build tokens out of each clause.
        protected virtual List<BinaryFilterExpressionToken> Tokenizer(string FilterString)
        {
            int StartClauseIndex = FilterString.IndexOf("(");
            int EndClauseIndex = FilterString.LastIndexOf(")");

            // If the filter string does not have ( and ), then its a single binary expression e.g. Mfg:400 == Mfg
            if (StartClauseIndex == -1 && EndClauseIndex == -1)
            {
                // Return a collection containing the single binary expression string
                return new List<BinaryFilterExpressionToken>()
                { new BinaryFilterExpressionToken(FilterString, BinaryFilterOperatorType.EMPTY, false, true) };
            }
            // If its a malformed expression, i.e. only ( or ) found in the string, then its an error
            else if ((StartClauseIndex != -1 && EndClauseIndex == -1) || (StartClauseIndex == -1 && EndClauseIndex != -1))
            {
                // Only the presence of ( and ) is checked here, not whether they balance.
                throw new FilterExpressionParserException(FilterString);
            }

            // Only the text between the first ( and the last ) is split, so anything outside that
            // outer pair is ignored. A grouped filter must therefore be wrapped in one outer pair.
            // Only spaces separate words; tabs and line breaks stay inside words.
            string[] Clauses = FilterString.Substring(StartClauseIndex + 1, EndClauseIndex - StartClauseIndex - 1).Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            List<BinaryFilterExpressionToken> BinaryFilterExpressionTokens = new List<BinaryFilterExpressionToken>();

            string ExpressionClause = string.Empty;

            int Cnt = 0;

            int ParenthesesCount = 0;

            int ClauseCount = Clauses.Length;

            bool InNestedExpressions = false;

            foreach (string Clause in Clauses)
            {
                if (Clause.Contains("("))
                {
                    ParenthesesCount += CountOccurrence(Clause, '(');
                }

                if (Clause.Contains(")"))
                {
                    ParenthesesCount -= CountOccurrence(Clause, ')');
                }

                ExpressionClause += Clause;

                // Cnt counts words since the last emitted token; ClauseCount counts words still to
                // come.
                Cnt++;
                ClauseCount--;

                // Each word is followed by one space, so the token text is rebuilt with single
                // spaces; Trim later removes the last one.
                ExpressionClause += " ";

                if (ParenthesesCount != 0)
                {
                    InNestedExpressions = true;
                    // Inside a group the word count is held at zero, so words inside the group
                    // never trigger emission. The group stays one token and is parsed by
                    // recursion.
                    Cnt = 0;
                    continue;
                }

                if (InNestedExpressions == true && ClauseCount != 0)
                {
                    InNestedExpressions = false;
                    // A group has just closed and more words follow. Setting Cnt to 3 lets the
                    // next word, the connector, bring it to 4, so the whole group is emitted
                    // together with that connector. Example: in "(A == 1 && B == 2) || C == 3"
                    // inside the outer pair, the group becomes one token carrying BOOLEAN_OR.
                    Cnt = 3;
                }
                else if ((Cnt == 4) || ClauseCount == 0)
                {
                    // Cnt reaches 4 after a three-word comparison plus its connector, and the last
                    // word flushes whatever is left. If the fourth word is neither && nor ||, all
                    // four words stay in one token, and ParseBinaryFilterExpression later rejects
                    // it for not having three parts.
                    BinaryFilterOperatorType CurrentBinaryFilterOperatorType = BinaryFilterOperatorType.EMPTY;

                    if (Clause == "&&")
                    {
                        CurrentBinaryFilterOperatorType = BinaryFilterOperatorType.BOOLEAN_AND;
                    }
                    else if (Clause == "||")
                    {
                        CurrentBinaryFilterOperatorType = BinaryFilterOperatorType.BOOLEAN_OR;
                    }
                    // Removing the trailing connector from the token string.
                    string BinaryFilterExpressionString = CurrentBinaryFilterOperatorType == BinaryFilterOperatorType.EMPTY ? ExpressionClause.Trim() :
                                                          ExpressionClause.Trim().TrimEnd(Clause.ToCharArray()).Trim();


                    // The string built above drops trailing '&' or '|' characters, so "A == 1 && "
                    // becomes "A == 1". A connector is stored on the token before it, and the
                    // final token keeps EMPTY.
                    BinaryFilterExpressionTokens.Add(new BinaryFilterExpressionToken(BinaryFilterExpressionString, CurrentBinaryFilterOperatorType, true, true));
                    ExpressionClause = string.Empty;
                    Cnt = 0;
                }
            }

            return BinaryFilterExpressionTokens;

        }
        #endregion
    }
}
