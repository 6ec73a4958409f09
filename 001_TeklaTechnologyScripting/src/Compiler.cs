/*
 * Builds a .NET assembly on disk from C# or Visual Basic code held either as strings in Sources or
 * as files in SourceFiles, never both. Compile validates those inputs and then builds
 * CompilerParameters. Their reference list merges default framework assemblies, the References
 * collection and assembly-level Compiler.Reference declarations found by scanning the source text.
 * Everything is then handed to the CodeDom provider for the chosen language. References are
 * resolved to locations through one AssemblyResolver kept for the compiler's lifetime and
 * deduplicated by that location. The outcome is wrapped in this namespace's CompilerResults
 * together with the output assembly path and, when debugging is on, its .pdb path.
 */
namespace Tekla.Technology.Scripting
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.CodeDom.Compiler;
    using System.Text.RegularExpressions;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Compiles a string or file containing code
    /// </summary>
    public sealed class Compiler
    {
        /// <summary>
        /// Constructor for compiler, specifying a language.
        /// </summary>
        public Compiler(Languages language)
            : this()
        {
            // Runs after the parameterless constructor, so the collections and resolver already
            // exist when the language is set.
            _language = language;
        }

        private CompilerResults _compilerResults = null;
        private StringCollection _sources = null;
        private StringCollection _sourceFiles = null;
        private StringCollection _references = null;
        private string _outputFile = null;
        private string _options = null;
        /// <summary>
        /// default(Languages) is 0, which matches neither CSharp (1) nor VisualBasic (2), so a
        /// compiler built without a language throws "Unsupported language." from Compile until
        /// Language is set.
        /// </summary>
        private Languages _language = default(Languages);
        private bool _compileForDebug = false;

        private AssemblyResolver _resolver = null;

        /// <summary>
        /// Constructor for compiler.
        /// </summary>
        public Compiler()
        {
            _sources = new StringCollection();
            _sourceFiles = new StringCollection();
            _references = new StringCollection();
            // The resolver is made once here and reused for every reference resolved in
            // GetAllReferences.
            _resolver = new AssemblyResolver(null, null);
        }

        /// <summary>
        /// Gets the source strings that compiler will process.
        /// </summary>
        public StringCollection Sources
        {
            get { return _sources; }
        }

        /// <summary>
        /// Gets the source files that compiler will process.
        /// </summary>
        public StringCollection SourceFiles
        {
            get { return _sourceFiles; }
        }

        /// <summary>
        /// Gets or sets the path of the assembly file that compiler will generate.
        /// </summary>
        public string OutputAssemblyName
        {
            get { return _outputFile; }
            // A relative path is resolved against the current directory at the moment of setting,
            // not when Compile runs; a null value throws from Path.GetFullPath.
            set { _outputFile = Path.GetFullPath(value); }
        }

        /// <summary>
        /// Gets the references that compiler will use as referenced assemblies.
        /// </summary>
        public StringCollection References
        {
            get { return _references; }
        }

        /// <summary>
        /// Gets or sets options string that compiler will pass as is to underline compiler.
        /// </summary>
        public string Options
        {
            get
            {
                return _options;
            }

            set
            {
                // While this stays null, GetCompilerParameters leaves the CodeDom default options
                // in place.
                _options = value;
            }
        }

        /// <summary>
        /// Gets or sets the language that the compiler will process.
        /// </summary>
        public Languages Language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// Gets or sets whether to compile with debug information (Sources property can not be used as source).
        /// </summary>
        public bool DebugSupport
        {
            get { return _compileForDebug; }
            // Only checked when Compile runs, so it may be set in any order relative to Sources;
            // true while Sources holds strings then makes Compile throw.
            set { _compileForDebug = value; }
        }

        /// <summary>
        /// Compiles the source string set in Sources or File set in SourceFiles.
        /// </summary>
        public CompilerResults Compile()
        {
            // Cleared first so a call that throws leaves no result from an earlier compile behind.
            _compilerResults = null;

            // Validation runs before GetCompilerParameters, so misuse is reported before any
            // source file is opened to look for reference attributes.
            CheckSourceProperties();

            CompilerParameters compilerParameters = GetCompilerParameters();

            List<string> compiledFiles = new List<string>();
            // Lists the files this compile writes; with no OutputAssemblyName the path is a temp
            // file such as tmp1A2B.tmp, and the debug symbols path then becomes tmp1A2B.pdb.
            compiledFiles.Add(compilerParameters.OutputAssembly);
            if (_compileForDebug)
            {
                compiledFiles.Add(Path.ChangeExtension(compilerParameters.OutputAssembly, ".pdb"));
            }

            System.CodeDom.Compiler.CompilerResults compilerResults = null;
            CodeDomProvider codeDomProvider = GetCodeDomProvider();
            // CheckSourceProperties has already ensured exactly one of the two collections is
            // non-empty, so this test also picks the kind of input.
            if (_sourceFiles.Count > 0)
            {
                string[] sources = new string[_sourceFiles.Count];
                for (int i = 0; i < sources.Length; i++)
                {
                    // Each path is made absolute against the current directory before being passed
                    // to the provider.
                    sources[i] = Path.GetFullPath(_sourceFiles[i]);
                }

                compilerResults = codeDomProvider.CompileAssemblyFromFile(compilerParameters, sources);
            }
            else
            {
                string[] sources = new string[_sources.Count];
                _sources.CopyTo(sources, 0);
                compilerResults = codeDomProvider.CompileAssemblyFromSource(compilerParameters, sources);
            }

            // The CodeDom results are wrapped with the list of produced files in this namespace's
            // CompilerResults; the CodeDom type is spelled out in full above because the two share
            // a name.
            _compilerResults = new CompilerResults(compilerResults, compiledFiles.ToArray());

            return _compilerResults;
        }

        /// <summary>
        /// Parses reference list string and returns an array of references (assembly names).
        /// </summary>
        /// <param name="referenceList">The source strings, which contain the reference definitions.</param>
        /// <returns>A string array of referenced assemblies.</returns>
        public static string[] ParseReferences(string referenceList)
        {
            // Commas and semicolons both separate and empty pieces are dropped, so "a;;b,c" gives
            // "a", "b", "c"; pieces are not trimmed, so a space after a separator stays in the
            // name.
            char[] separators = new char[] { ',', ';' };
            return referenceList.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        private void CheckSourceProperties()
        {
            // The checks run in this order, so input with both collections filled reports the
            // concurrency error even when debug is also on.
            if (_sources.Count > 0 && _sourceFiles.Count > 0)
            {
                throw (new InvalidOperationException("Sources and SourceFiles properties may not be used concurrently."));
            }

            if (_sources.Count > 0 && _compileForDebug)
            {
                throw (new InvalidOperationException("Debug is not supported when using Sources property"));
            }

            if (_sources.Count == 0 && _sourceFiles.Count == 0)
            {
                throw (new InvalidOperationException("No source specified"));
            }
        }

        private CodeDomProvider GetCodeDomProvider()
        {
            CodeDomProvider codeDomProvider = null;

            switch (_language)
            {
                case Languages.CSharp:
                    codeDomProvider = new Microsoft.CSharp.CSharpCodeProvider();
                    break;

                case Languages.VisualBasic:
                    codeDomProvider = new Microsoft.VisualBasic.VBCodeProvider();
                    break;

                default:
                    throw (new InvalidOperationException("Unsupported language."));
            }

            return codeDomProvider;
        }

        private IEnumerable<string> GetDefaultReferences()
        {
            // Every language gets these two; the iterator is lazy, so for an unsupported language
            // the exception only surfaces after GetAllReferences has already consumed both.
            yield return "System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            yield return "System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            switch (_language)
            {
                case Languages.CSharp:
                    break;

                case Languages.VisualBasic:
                    yield return "Microsoft.VisualBasic, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
                    break;

                default:
                    throw (new InvalidOperationException("Unsupported language."));
            }
        }

        private sealed class ReferenceParser
        {
            /// <summary>
            /// Matches a line that starts, after optional whitespace, with [assembly:
            /// Compiler.Reference("...")], optionally namespace-qualified and with or without the
            /// Attribute suffix; group 1 captures the string literal with its quotes and an
            /// optional @ verbatim prefix.
            /// </summary>
            private static readonly string CSharpAssemblyReferenceRegexPattern = @"^\s*\[\s*assembly:\s*(?:" + Regex.Escape(typeof(Compiler).Namespace) + @"\.)?Compiler\.Reference(?:Attribute)?\(\s*(@?"".*?"")\s*\)\s*\]";
            /// <summary>
            /// Same shape in Visual Basic syntax, &lt;Assembly: Compiler.Reference("...")&gt;; its
            /// Regex below is case-insensitive, while the C# one is not.
            /// </summary>
            private static readonly string VisualBasicAssemblyReferenceRegexPattern = "^\\s*<\\s*Assembly:\\s*(?:" + Regex.Escape(typeof(Compiler).Namespace) + @"\.)?Compiler\.Reference(?:Attribute)?\(\s*("".*?"")\s*\)\s*>";

            /// <summary>
            /// Multiline makes ^ match at every line start, so a declaration is found on any line
            /// of the source, not just the first.
            /// </summary>
            private static readonly Regex CSharpAssemblyReferenceAttributeRegex = new Regex(CSharpAssemblyReferenceRegexPattern, RegexOptions.Multiline | RegexOptions.Compiled);
            private static readonly Regex VisualBasicAssemblyReferenceAttributeRegex = new Regex(VisualBasicAssemblyReferenceRegexPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

            public static IEnumerable<string> Parse(Languages language, string source)
            {
                switch (language)
                {
                    case Languages.CSharp:
                        var csharpAttribMatches = CSharpAssemblyReferenceAttributeRegex.Matches(source);
                        foreach (Match match in csharpAttribMatches)
                        {
                            // The captured literal, quotes included, is turned into the assembly
                            // name it denotes.
                            string assemblyReference = StringParser.ParseStringLiteral(match.Groups[1].Value);
                            yield return assemblyReference;
                        }

                        break;

                    case Languages.VisualBasic:
                        var vbAttribMatches = VisualBasicAssemblyReferenceAttributeRegex.Matches(source);
                        foreach (Match match in vbAttribMatches)
                        {
                            // Visual Basic literals have no @ prefix and double embedded quotes
                            // the way C# verbatim strings do, so an @ is prepended before the
                            // literal is parsed.
                            string assemblyReference = StringParser.ParseStringLiteral("@" + match.Groups[1].Value);
                            yield return assemblyReference;
                        }

                        break;

                    default:
                        throw (new InvalidOperationException("Unsupported language."));
                }
            }
        }

        /// <summary>
        /// Declares an assembly reference.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
        public sealed class ReferenceAttribute : Attribute
        {
            /// <summary>
            /// Compiler reads these declarations from source text through ReferenceParser, not from
            /// compiled metadata; the attribute type exists so that source using it still compiles.
            /// </summary>
            private string _assembly;

            /// <summary>
            /// Initializes a new instance of the class.
            /// </summary>
            /// <param name="assembly">The assembly to reference.</param>
            public ReferenceAttribute(string assembly)
            {
                _assembly = assembly;
            }

            /// <summary>
            /// Gets the assembly being referenced.
            /// </summary>
            public string Assembly
            {
                get { return _assembly; }
            }
        }

        /// <summary>
        /// Yields lazily: each source file is opened and read in full only when GetAllReferences
        /// reaches it, and its reader is disposed once its matches have been returned.
        /// </summary>
        private IEnumerable<string> GetAttributeReferences()
        {
            foreach (string source in _sources)
            {
                var attribReferences = ReferenceParser.Parse(_language, source);

                foreach (string attribReference in attribReferences)
                {
                    yield return attribReference;
                }
            }

            foreach (string sourcefile in _sourceFiles)
            {
                using (var stream = new StreamReader(sourcefile))
                {
                    var attribReferences = ReferenceParser.Parse(_language, stream.ReadToEnd());

                    foreach (string attribReference in attribReferences)
                    {
                        yield return attribReference;
                    }
                }
            }
        }

        private string[] GetAllReferences()
        {
            // Order is defaults, then References, then attribute declarations; an entry whose
            // resolved location equals an earlier one is skipped, so an attribute resolving to the
            // same location as a default adds nothing.
            List<string> references = new List<string>();

            foreach (string defaultReference in GetDefaultReferences())
            {
                string reference = defaultReference;
                string resolvedLocation = _resolver.ResolveLocation(reference);

                if (!references.Contains(resolvedLocation))
                {
                    references.Add(resolvedLocation);
                }
            }

            // Reference parameters follow.
            foreach (string reference in _references)
            {
                // Find supplies a replacement name when it knows the given one; otherwise the name
                // goes to the resolver unchanged.
                string shorthand = AssemblyNameLookup.Find(reference) ?? reference;
                string resolvedLocation = _resolver.ResolveLocation(shorthand);

                if (!references.Contains(resolvedLocation))
                {
                    references.Add(resolvedLocation);
                }
            }

            // References defined via attributes follow.
            foreach (string reference in GetAttributeReferences())
            {
                // Looked up like the parameters: a bare "X.dll" would otherwise be loaded from the current folder.
                string resolvedLocation = _resolver.ResolveLocation(AssemblyNameLookup.Find(reference) ?? reference);

                if (!references.Contains(resolvedLocation))
                {
                    references.Add(resolvedLocation);
                }
            }

            return references.ToArray();
        }

        private CompilerParameters GetCompilerParameters()
        {
            // Building the reference list here also reads every source file, because attribute
            // references are gathered during this call.
            CompilerParameters compilerParameters = new CompilerParameters(GetAllReferences());

            if (_options != null)
            {
                compilerParameters.CompilerOptions = _options;
            }

            compilerParameters.IncludeDebugInformation = _compileForDebug;
            compilerParameters.GenerateExecutable = false;
            // The assembly is written to OutputAssembly on disk rather than kept only in memory,
            // which is why Compile records the output and pdb paths.
            compilerParameters.GenerateInMemory = false;

            if (_outputFile != null)
            {
                compilerParameters.OutputAssembly = _outputFile;
            }
            else
            {
                // GetTempFileName creates an empty file and returns its path, so the compiler
                // output is written over a file that already exists.
                compilerParameters.OutputAssembly = System.IO.Path.GetTempFileName();
            }

            return compilerParameters;
        }

        /// <summary>
        /// Defines the supported languages.
        /// </summary>
        public enum Languages
        {
            /// <summary>
            /// These two values are the only ones the switch statements in this class accept; any
            /// other value throws.
            /// </summary>
            CSharp = 0x1,
            VisualBasic = 0x2,
        }
    }
}
