/*
 * Turns the source text of a C# or Visual Basic string literal, quotes included, into the string
 * value it denotes. ParseStringLiteral chooses a parser by regular expression: a quoted body goes
 * to RegularStringParser, which walks the characters with a position cursor and expands backslash
 * escapes, and an @-prefixed body goes to VerbatimStringParser, which only collapses doubled
 * quotes. ParseVisualBasicStringLiteral sends the quoted body through the verbatim rules.
 * Malformed input ends in an ArgumentException.
 */
namespace Tekla.Technology.Scripting
{
    using System;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Provides helper methods to evaluate a string literal.
    /// </summary>
    internal sealed class StringParser
    {
        #region Private Static Fields

        /// <summary>
        /// Anchored at both ends, so the whole text must start and end with a quote, and group 1 is
        /// everything between them. Without RegexOptions.Singleline the dot does not match a
        /// newline, so a body holding a raw newline does not match.
        /// </summary>
        private static readonly Regex RegularRegex = new Regex("^\"(.*)\"$");

        /// <summary>
        /// The leading @ keeps this from matching the same text as RegularRegex, so at most one of
        /// the two matches any input.
        /// </summary>
        private static readonly Regex VerbatimRegex = new Regex("^@\"(.*)\"$");

        #endregion

        #region Private Methods

        /// <summary>
        /// Parser class for Microsoft Visual C# regular string literals.
        /// </summary>
        private static class RegularStringParser
        {
            #region Public Methods

            public static string Parse(string text)
            {
                // A new parser per call, because the parser keeps its read position and output
                // buffer as instance state.
                ParserImplementation parser = new ParserImplementation(text);
                return parser.GetResult();
            }
            #endregion

            #region Private Classes

            private sealed class ParserImplementation
            {
                /// <summary>
                /// The original text that was given.
                /// </summary>
                private readonly string _text;

                /// <summary>
                /// The resulting string that contains the interpreted values.
                /// </summary>
                private readonly StringBuilder _result;

                /// <summary>
                /// Current position in the text.
                /// </summary>
                private int _pos;

                public ParserImplementation(string text)
                {
                    // The output is never longer than the input, since every escape sequence is
                    // longer than what it produces; for example the ten characters of a \U escape
                    // give at most two chars.
                    _result = new StringBuilder(text.Length);
                    _text = text;
                    _pos = 0;
                }

                public string GetResult()
                {
                    // The parse runs only while the buffer is empty, so a repeated call returns
                    // the built string instead of appending a second copy. A body that parses to
                    // nothing simply runs the loop again and still gives an empty string.
                    if (_result.Length == 0)
                    {
                        char ch;

                        while (TryGetNextChar(out ch))
                        {
                            if (ch == '\\')
                            {
                                ParseEscapeSequence();
                            }
                            else
                            {
                                Append(ch);
                            }
                        }
                    }

                    return _result.ToString();
                }

                private void Append(char ch)
                {
                    _result.Append(ch);
                }

                /// <summary>
                /// Consumes the character. TryPeekNextChar below does not, which lets GetHexValue
                /// stop at a non-hex character and leave it for the main loop, so "\x41g" yields
                /// 'A' followed by 'g'.
                /// </summary>
                private bool TryGetNextChar(out char ch)
                {
                    bool comply = _pos < _text.Length;
                    ch = '\0';

                    if (comply)
                    {
                        ch = _text[_pos++];
                    }

                    return comply;
                }

                bool TryPeekNextChar(out char ch)
                {
                    bool comply = _pos < _text.Length;
                    ch = '\0';

                    if (comply)
                    {
                        ch = _text[_pos];
                    }

                    return comply;
                }

                private void ParseEscapeSequence()
                {
                    char ch;

                    // A body ending in a lone backslash, such as the body abc\ taken from "abc\",
                    // has nothing after the escape and is rejected here.
                    if (!TryGetNextChar(out ch)) 
                    {
                        throw new ArgumentException("Missing escape sequence.");
                    }

                    switch (ch)
                    {
                        // These three escapes stand for the character itself, so \" gives a quote
                        // and \\ gives one backslash.
                        case '\'':
                        case '\\':
                        case '\"':
                            Append(ch);
                            break;

                        case '0':
                            Append('\0');
                            break;

                        case 'a':
                            Append('\a');
                            break;

                        case 'b':
                            Append('\b');
                            break;

                        case 'f':
                            Append('\f');
                            break;

                        case 'n':
                            Append('\n');
                            break;

                        case 'r':
                            Append('\r');
                            break;

                        case 't':
                            Append('\t');
                            break;

                        case 'v':
                            Append('\v');
                            break;

                        // \U needs exactly eight hex digits and may produce two chars.
                        case 'U':
                            ParseUnicodeEscapeSequenceForSurrogatePairs();
                            break;

                        case 'u':
                            ParseUnicodeEscapeSequence();
                            break;

                        // \x takes one to four hex digits greedily, so "\x41FF" becomes the single
                        // char U+41FF, not 'A' followed by "FF".
                        case 'x':
                            ParseVariableLengthUnicodeEscapeSequence();
                            break;

                        default:
                            throw new ArgumentException("Unrecognized escape sequence.");
                    }
                }

                private void ParseUnicodeEscapeSequence()
                {
                    char ch = (char)GetHexValue(4, 4);
                    Append(ch);
                }

                private void ParseVariableLengthUnicodeEscapeSequence()
                {
                    char ch = (char)GetHexValue(1, 4);
                    Append(ch);
                }

                private void ParseUnicodeEscapeSequenceForSurrogatePairs()
                {
                    uint unicodeValue = GetHexValue(8, 8);

                    // Code points from 0x10000 up do not fit in one char and are split into a
                    // UTF-16 surrogate pair.
                    if (unicodeValue >= 0x10000)
                    {
                        // Worked example for U+1F600: 0x1F600 - 0x10000 = 0xF600; the high ten
                        // bits 0x3D OR 0xD800 give 0xD83D, and the low ten bits 0x200 OR 0xDC00
                        // give 0xDE00.
                        unicodeValue -= 0x10000;
                        uint highSurrogate = (unicodeValue >> 10) & 0x3FF;
                        uint lowSurrogate = unicodeValue & 0x3FF;
                        highSurrogate |= 0xD800;
                        lowSurrogate |= 0xDC00;

                        char high = (char)highSurrogate;
                        char low = (char)lowSurrogate;

                        if (!Char.IsSurrogatePair(high, low))
                        {
                            throw new ArgumentException("Unrecognized escape sequence.");
                        }

                        Append(high);
                        Append(low);
                    }
                    else
                    {
                        // Below 0x10000 the value fits in one char as it is.
                        char ch = (char)unicodeValue;
                        Append(ch);
                    }
                }

                private uint GetHexValue(int minLength, int maxLength)
                {
                    // Reads at most maxLength hex digits, stopping at the first other character,
                    // and fails if fewer than minLength are found.
                    StringBuilder buffer = new StringBuilder(maxLength);

                    for (int i = 0; i < maxLength; i++)
                    {
                        char peek;

                        if (TryPeekNextChar(out peek))
                        {
                            // Lower-casing lets A-F pass the range test, and the lower-case digits
                            // in the buffer still parse as hex.
                            peek = Char.ToLower(peek);

                            if (Char.IsDigit(peek) || (peek >= 'a' && peek <= 'f')) 
                            {
                                char pop;
                                TryGetNextChar(out pop);
                                buffer.Append(peek);
                            }
                            else if (i < minLength)
                            {
                                // A non-hex character before the minimum count is reached gives
                                // "Unrecognized"; running out of text at the same point gives
                                // "Missing" below.
                                throw new ArgumentException("Unrecognized escape sequence.");
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if (i < minLength)
                        {
                            throw new ArgumentException("Missing escape sequence.");
                        }
                        else 
                        {
                            break;
                        }
                    }

                    uint unicodeValue;

                    // At most eight hex digits are read, so the value always fits in a uint.
                    // Char.IsDigit also accepts non-ASCII decimal digits, which HexNumber parsing
                    // refuses, so such input ends here with an exception.
                    if (!UInt32.TryParse(
                        buffer.ToString(),
                        NumberStyles.HexNumber,
                        CultureInfo.CurrentCulture,
                        out unicodeValue))
                    {
                        throw new ArgumentException("Unrecognized escape sequence.");
                    }

                    return unicodeValue;
                }
            }
            #endregion
        }

        /// <summary>
        /// Parser class for Microsoft Visual C# verbatim string literals.
        /// </summary>
        private static class VerbatimStringParser
        {
            #region Public Methods

            /// <summary>
            /// Every quote in a verbatim body must be immediately followed by a second quote, and
            /// the pair becomes one quote: a""b gives a"b, a"b throws "Unrecognized", and a body
            /// ending in a single quote throws "Missing". Backslashes are copied unchanged.
            /// </summary>
            public static string Parse(string text)
            {
                StringBuilder result = new StringBuilder(text.Length);

                for (int i = 0; i < text.Length; i++)
                {
                    char ch = text[i];

                    if (ch == '\"')
                    {
                        if (++i >= text.Length)
                        {
                            throw new ArgumentException("Missing escape sequence.");
                        }

                        if (text[i] != '\"')
                        {
                            throw new ArgumentException("Unrecognized escape sequence.");
                        }

                        result.Append('\"');
                    }
                    else
                    {
                        result.Append(ch);
                    }
                }

                return result.ToString();
            }
            #endregion
        }
        #endregion
        #region Static Methods

        /// <summary>
        /// Evaluates a Microsoft Visual C# string literal.
        /// </summary>
        /// <param name="stringLiteral">Object containing the Microsoft Visual C# string literal.</param>
        /// <returns>
        /// A <see cref="string"/> representation of the string literal definition.
        /// </returns>
        public static string ParseStringLiteral(string stringLiteral)
        {
            string literal = null;

            // Regex.IsMatch throws ArgumentNullException for a null input. For example, "a\tb"
            // takes this branch and gets a real tab, while @"C:\x" takes the next branch and keeps
            // its backslash.
            if (RegularRegex.IsMatch(stringLiteral))
            {
                literal = RegularStringParser.Parse(RegularRegex.Match(stringLiteral).Groups[1].Value);
            }

            if (VerbatimRegex.IsMatch(stringLiteral))
            {
                literal = VerbatimStringParser.Parse(VerbatimRegex.Match(stringLiteral).Groups[1].Value);
            }

            // Null means neither pattern matched. An empty literal "" still yields an empty
            // string, not null, so it is accepted.
            if (literal == null)
            {
                throw new ArgumentException("Unrecognized string literal format.");
            }

            return literal;
        }

        /// <summary>
        /// Evaluates a Microsoft Visual Basic .NET string literal.
        /// </summary>
        /// <param name="stringLiteral">Object containing the Microsoft Visual Basic .NET string literal.</param>
        /// <returns>
        /// A <see cref="string"/> representation of the string literal definition.
        /// </returns>
        public static string ParseVisualBasicStringLiteral(string stringLiteral)
        {
            string literal = null;

            if (RegularRegex.IsMatch(stringLiteral))
            {
                // A Visual Basic literal uses the quoted form but only the doubled-quote rule, so
                // "say ""hi""" gives say "hi" and a backslash stays a backslash.
                literal = VerbatimStringParser.Parse(RegularRegex.Match(stringLiteral).Groups[1].Value);
            }

            if (literal == null)
            {
                throw new ArgumentException("Unrecognized string literal format.");
            }

            return literal;
        }
        #endregion
    }
}
