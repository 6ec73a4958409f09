/*
 * Compiles C# or Visual Basic sources into an assembly file through a CodeDom provider, and skips
 * the work when the existing output is still current. Derived classes supply the compile call, a
 * hash of the sources, the latest source write time and any references declared in the sources.
 * The base class merges those references with default assemblies and with the names in
 * ReferencedAssemblies, resolves their locations, and caches that list and a checksum built over
 * references, sources and embedded resources. Editing either public collection drops both caches.
 * Before a real compile, old output and PDB files are deleted, or renamed to .deleteme files if
 * locked, and a background task later tries to remove those leftovers.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace Tekla.Technology.Scripting.Compiler
{
    public abstract class CompilerBase
    {
        /// <summary>
        /// A reference declared in source: a file or assembly name, and an optional directory that
        /// is passed to the resolver as a hint.
        /// </summary>
        protected struct AttributeReference
        {
            private readonly string _fileOrAssemblyName;
            private readonly string _directoryHint;

            public AttributeReference(string fileOrAssemblyName, string directoryHint = null)
            {
                _fileOrAssemblyName = fileOrAssemblyName;
                _directoryHint = directoryHint;
            }

            public string FileOrAssemblyName
            {
                get { return _fileOrAssemblyName; }
            }

            public string DirectoryHint
            {
                get { return _directoryHint; }
            }
        }

        protected sealed class ReferenceParser
        {
            private static readonly string CSharpPragmaReferenceRegexPattern = @"^\s*#pragma\s+reference\s+(@?"".*?"")";
            /// <summary>
            /// The namespace prefix is optional and is escaped so its dots match literally, and
            /// both Reference and ReferenceAttribute match, so [assembly: Reference(@"x.dll")] is
            /// found.
            /// </summary>
            private static readonly string CSharpAttributeReferenceRegexPattern = String.Concat(@"^\s*\[\s*assembly:\s*(?:", Regex.Escape(typeof(ReferenceParser).Namespace), @"\.)?Reference(?:Attribute)?\(\s*(@?"".*?"")\s*\)\s*\]");
            /// <summary>
            /// The Visual Basic form uses angle brackets and has no verbatim prefix, and because
            /// Visual Basic keywords ignore case, this pattern is case-insensitive.
            /// </summary>
            private static readonly string VisualBasicAttributeReferenceRegexPattern = String.Concat(@"^\s*<\s*Assembly:\s*(?:", Regex.Escape(typeof(ReferenceParser).Namespace), @"\.)?Reference(?:Attribute)?\(\s*("".*?"")\s*\)\s*>");

            /// <summary>
            /// Multiline makes ^ match at the start of every line, so directives are found anywhere
            /// in the file, but only when they begin their line.
            /// </summary>
            private static readonly Regex CSharpPragmaReferenceRegex = new Regex(CSharpPragmaReferenceRegexPattern, RegexOptions.Multiline);
            private static readonly Regex CSharpAttributeReferenceAttributeRegex = new Regex(CSharpAttributeReferenceRegexPattern, RegexOptions.Multiline);
            private static readonly Regex VisualBasicAttributeReferenceAttributeRegex = new Regex(VisualBasicAttributeReferenceRegexPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            public static IEnumerable<string> Parse(Language language, string source)
            {
                return ParseAttributeReferences(language, source)
                    .Concat(ParsePragmaReferences(language, source));
            }

            private static IEnumerable<string> ParsePragmaReferences(Language language, string source)
            {
                return language == Language.CSharp
                    ? (from Match match in CSharpPragmaReferenceRegex.Matches(source) select StringParser.ParseStringLiteral(match.Groups[1].Value))
                    : new string[0];
            }

            private static IEnumerable<string> ParseAttributeReferences(Language language, string source)
            {
                switch (language)
                {
                    case Language.CSharp:
                        return from Match match in CSharpAttributeReferenceAttributeRegex.Matches(source) select StringParser.ParseStringLiteral(match.Groups[1].Value);

                    case Language.VisualBasic:
                        return from Match match in VisualBasicAttributeReferenceAttributeRegex.Matches(source) select StringParser.ParseVisualBasicStringLiteral(match.Groups[1].Value);

                    default:
                        throw new InvalidOperationException("Unsupported language.");
                }
            }
        }

        /// <summary>
        /// A lazily computed value: the first read of Value runs the delegate, and later reads
        /// return the stored result until Invalidate forces a recompute.
        /// </summary>
        private struct Cacheable<T>
        {
            private readonly Func<T> _computeValue;
            private T _value;
            private bool _isValid;

            public Cacheable(Func<T> computeValue)
            {
                _computeValue = computeValue;
                _value = default(T);
                _isValid = false;
            }

            public T Value
            {
                get
                {
                    if (!_isValid)
                    {
                        _value = _computeValue();
                        _isValid = true;
                    }

                    return _value;
                }
            }

            public void Invalidate()
            {
                _isValid = false;
            }
        }

        private readonly AssemblyResolver _resolver;
        private readonly ObservableCollection<string> _referencedAssemblies = new ObservableCollection<string>();
        private readonly ObservableCollection<EmbeddedResourceInfo> _embeddedResources = new ObservableCollection<EmbeddedResourceInfo>();
        /// <summary>
        /// These two fields are not readonly because Cacheable is a struct; on a readonly field,
        /// Value and Invalidate would change a copy and the cache would never keep its value.
        /// </summary>
        private Cacheable<byte[]> _checksumCache;
        private Cacheable<AssemblyReferenceInfo[]> _assemblyReferencesCache;

        protected CompilerBase(Language language, AppDomainSettings settings)
        {
            _assemblyReferencesCache = new Cacheable<AssemblyReferenceInfo[]>(ResolveAssemblyReferences);
            _checksumCache = new Cacheable<byte[]>(ComputeChecksum);
            _resolver = new AssemblyResolver(settings);
            // Any add, remove or clear on either collection drops both caches, since references
            // and resources both feed the resolved list and the checksum.
            _referencedAssemblies.CollectionChanged += (sender, args) => InvalidateCaches();
            _embeddedResources.CollectionChanged += (sender, args) => InvalidateCaches();

            Language = language;
        }

        public ICollection<string> ReferencedAssemblies
        {
            get { return _referencedAssemblies; }
        }

        public ICollection<EmbeddedResourceInfo> EmbeddedResources
        {
            get { return _embeddedResources; }
        }

        public string OutputAssembly { get; set; }

        public string Options { get; set; }

        public Language Language { get; private set; }

        public bool IncludeDebugInformation { get; set; }

        public bool EmbedChecksum { get; set; }

        public bool CompileOnlyIfNecessary { get; set; }

        public AssemblyReferenceInfo[] ResolvedAssemblyReferences
        {
            get { return _assemblyReferencesCache.Value; }
        }

        private byte[] Checksum
        {
            get { return _checksumCache.Value; }
        }

        public ICompilerResults Compile()
        {
            // When nothing needs compiling, the result has IsCompiled false, no generated files
            // and no errors, but it still carries the resolved references, which may be computed
            // at this point.
            return IsCompilationNeeded() ? CompileForReal() : new CompilerResults(false, OutputAssembly, null, ResolvedAssemblyReferences, null);
        }

        public bool IsCompilationNeeded()
        {
            // Evaluated left to right with short-circuiting, so the checksum is only computed when
            // the earlier tests pass. Example: CompileOnlyIfNecessary is true, the output exists,
            // EmbedChecksum is false, and every source and resource is older than the output, so
            // the result is false.
            return !CompileOnlyIfNecessary || OutputAssembly == null || !File.Exists(OutputAssembly) || EmbedChecksum && !ChecksumHelper.IsChecksumEqualInFile(Checksum, OutputAssembly) || GetLastSourceWriteTimeUtc() > File.GetLastWriteTimeUtc(OutputAssembly) || GetLastEmbeddedResourceWriteTimeUtc() > File.GetLastWriteTimeUtc(OutputAssembly);
        }

        protected IEnumerable<string> ParseReferences(string source)
        {
            return ReferenceParser.Parse(Language, source);
        }

        protected void InvalidateCaches()
        {
            _assemblyReferencesCache.Invalidate();
            _checksumCache.Invalidate();
        }

        private static string GetFileModificationTimeString(string fileName)
        {
            // A null location, or a file this domain may not read, adds an empty string, so the
            // checksum can still be formed without throwing.
            if (fileName == null || !HasFileReadPermission(fileName))
                return String.Empty;

            // The sortable "s" format stops at whole seconds, so two writes within the same second
            // produce the same string.
            return File.GetLastWriteTimeUtc(fileName).ToString("s");
        }

        [SecuritySafeCritical]
        private static bool HasFileReadPermission(string fileName)
        {
            // Tests whether read access to this one file lies within the permissions granted to
            // the current AppDomain, without demanding it.
            var requested = new PermissionSet(PermissionState.None);
            requested.AddPermission(new System.Security.Permissions.FileIOPermission(System.Security.Permissions.FileIOPermissionAccess.Read, fileName));

            var startupAppDomainPermissionSet = AppDomain.CurrentDomain.PermissionSet;
            return requested.IsSubsetOf(startupAppDomainPermissionSet);
        }

        private static void RemoveOldBuildFiles(IEnumerable<string> fileNames)
        {
            // Collects the paths that could not be deleted but were renamed, so that their
            // directories can be swept later.
            var locationsOfLockedFiles = new List<string>();
            foreach (var fileName in fileNames.Where(File.Exists))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (IOException) // Our file is locked by some other process. Rename it.
                {
                    // By renaming it we can remove the file "conflict" in behalf of the future builds
                    RenameObsoleteFile(fileName);
                    locationsOfLockedFiles.Add(fileName);
                }
                catch (UnauthorizedAccessException)
                {
                    RenameObsoleteFile(fileName);
                    locationsOfLockedFiles.Add(fileName);
                }
                catch
                {
                    // Swallow any other exceptions such as SecurityException when trying to delete file
                }
            }

            if (locationsOfLockedFiles.Count > 0)
                ClearObsoleteFilesAsync(locationsOfLockedFiles.Select(Path.GetDirectoryName).Distinct().ToArray());
        }

        // The idea is to clean the directory from files that could no longer be deleted.
        // Put this task to the background and try to clean all the temporary obsolete files
        private static Task ClearObsoleteFilesAsync(IEnumerable<string> directories)
        {
            // Runs in the background, and a failed delete is ignored; each item in the loop is a
            // file path, not a directory.
            return Task.Factory.StartNew(() =>
                {
                    foreach (var directory in directories.Select(Path.GetFullPath).Distinct()
                                                         .SelectMany(Directory.GetFiles)
                                                         .Where(fileName => fileName.EndsWith(".deleteme") && Path.GetFileName(fileName).StartsWith(".")).ToArray())
                    {
                        try
                        {
                            File.Delete(directory);
                        }
                        catch
                        {
                            // Swallow any exceptions
                        }
                    }
                });
        }

        // Rename the file in form of .X.deleteme
        // where X is the lowest hexadecimal index for which no such file exists yet
        // (i.e. for 0 index the name would be .0.deleteme and for 255 - .ff.deleteme)
        private static void RenameObsoleteFile(string location)
        {
            var fullPath = Path.GetFullPath(location);
            var directoryPath = Path.GetDirectoryName(fullPath);
            var destinationFormat = ".{0:x}.deleteme";
            // Probes indexes in order and takes the first free name; for example, if .0.deleteme
            // and .1.deleteme exist, the file becomes .2.deleteme. The result is null only if
            // every candidate exists.
            var destination = Enumerable.Range(0, int.MaxValue)
                                        .Select(i => Path.Combine(directoryPath, String.Format(destinationFormat, i)))
                                        .FirstOrDefault(candidate => !File.Exists(candidate));

            if (destination == null)
                throw new InvalidOperationException(String.Format("Cannot rename obsolete file: '{0}'.", fullPath));

            // The file stays in the same directory under a new name, which frees the original name
            // for the new build.
            File.Move(location, destination);
        }

        private static bool TryResolveSimpleNameToReferencedAssembly(string simpleName, out string fullName)
        {
            // Takes the full name from the assemblies this library itself references, so the
            // defaults match the framework it was built against; if no reference has that simple
            // name, the result is null.
            fullName = (from AssemblyName reference in typeof(CompilerBase).Assembly.GetReferencedAssemblies()
                        where reference.Name == simpleName
                        select reference.FullName)
                .FirstOrDefault();
            return fullName != null;
        }

        private byte[] ComputeChecksum()
        {
            // Sorting by full name makes the checksum independent of the order in which references
            // were listed or resolved.
            var assemblies = ResolvedAssemblyReferences.OrderBy(item => item.FullName).ToArray();
            var assemblyReferencesHashAccumulator = string.Join(";", assemblies.Select(item => item.FullName));
            var lastWriteTimesAccumulator = string.Join(";", assemblies.Select(item => item.Location).Select(GetFileModificationTimeString));

            var assemblyReferencesHash = ChecksumHelper.ComputeHashForString(assemblyReferencesHashAccumulator);
            var assemblyLastModificationTimesHash = ChecksumHelper.ComputeHashForString(lastWriteTimesAccumulator);
            var sourceCodeHash = ComputeHashForSources();
            var embeddedResourceHash = ChecksumHelper.ComputeHashForFiles(_embeddedResources.Select(resource => resource.FileName));
            // The hash of the reference names becomes the key of a keyed hash over the hashes of
            // write times, sources and embedded resources joined together, so a change in any of
            // these yields a different checksum.
            var keyMaterialHash = assemblyLastModificationTimesHash
                .Concat(sourceCodeHash)
                .Concat(embeddedResourceHash)
                .ToArray();
            return ChecksumHelper.ComputeKeyedHash(assemblyReferencesHash, keyMaterialHash);
        }

        private CompilerResults CompileForReal()
        {
            string checksumFileLocation = null;
            var assemblyLocations = ResolvedAssemblyReferences.Select(item => item.Location).ToArray();
            // With no OutputAssembly, a temporary file name is used; GetTempFileName creates an
            // empty file there, and RemoveOldBuildFiles deletes it before compiling.
            var fullOutputAssemblyName = Path.GetFullPath(OutputAssembly ?? Path.GetTempFileName());
            var options = new CompilerParameters(assemblyLocations)
            {
                CompilerOptions = Options,
                IncludeDebugInformation = IncludeDebugInformation,
                GenerateExecutable = false,
                GenerateInMemory = false,
                OutputAssembly = fullOutputAssemblyName
            };

            // Each resource becomes "file" or "file,identifier", and identical strings are passed
            // only once.
            var embeddedResources = _embeddedResources.Select(resource => resource.Reference).Distinct();
            options.EmbeddedResources.AddRange(embeddedResources.ToArray());

            // These are the files reported as generated and cleared out before the build; the PDB
            // sits next to the output and shares its name.
            var generatedFiles = new List<string> { options.OutputAssembly };

            if (IncludeDebugInformation)
            {
                generatedFiles.Add(Path.ChangeExtension(options.OutputAssembly, ".pdb"));
            }

            // Clearing old files first lets the compiler write its output even when a previous
            // copy is locked, because locked copies are moved aside.
            RemoveOldBuildFiles(generatedFiles);

            try
            {
                if (EmbedChecksum)
                {
                    // The checksum goes into a Win32 resource built from a temporary file, which
                    // the finally block deletes whether the compile succeeds or throws.
                    checksumFileLocation = Path.GetTempFileName();
                    ChecksumHelper.WriteChecksumXmlToWin32Resource(checksumFileLocation, Checksum);
                    options.Win32Resource = checksumFileLocation;
                }

                var provider = GetCodeDomProvider();
                var results = Compile(provider, options);
                // IsCompiled is true even when the compiler reported errors; callers check the
                // Errors collection of the result.
                return new CompilerResults(true, options.OutputAssembly, generatedFiles.ToArray(), ResolvedAssemblyReferences, results.Errors);
            }
            finally
            {
                if (checksumFileLocation != null)
                    File.Delete(checksumFileLocation);
            }
        }

        private AssemblyReferenceInfo[] ResolveAssemblyReferences()
        {
            // When AssemblyNameLookup.Find returns a value, that value replaces the entry;
            // otherwise the entry is passed on as given.
            var referencedAssemblies = _referencedAssemblies.Select(reference => AssemblyNameLookup.Find(reference) ?? reference);
            var defaultReferences = GetDefaultReferences().Concat(referencedAssemblies)
                .Select(item => _resolver.ResolveLocation(item, null))
                .ToArray();
            var attributeReferences = GetAttributeReferences()
                .Select(item => _resolver.ResolveLocation(item.FileOrAssemblyName, item.DirectoryHint))
                .ToArray();
            // Distinct uses the equality of AssemblyReferenceInfo, and the final sort by full name
            // gives a stable order for the checksum and the compiler parameters.
            return defaultReferences.Concat(attributeReferences)
                .Distinct()
                .OrderBy(item => item.FullName)
                .ToArray();
        }

        /// <summary>
        /// System and System.Core are yielded only if this library references them, and Visual
        /// Basic also gets its runtime library. Because this is an iterator, an unsupported
        /// language throws only when the sequence is enumerated.
        /// </summary>
        private IEnumerable<string> GetDefaultReferences()
        {
            string systemAssembly;
            if (TryResolveSimpleNameToReferencedAssembly("System", out systemAssembly))
                yield return systemAssembly;

            string systemCoreAssembly;
            if (TryResolveSimpleNameToReferencedAssembly("System.Core", out systemCoreAssembly))
                yield return systemCoreAssembly;

            switch (Language)
            {
                case Language.CSharp:
                    break;
                case Language.VisualBasic:
                    yield return "Microsoft.VisualBasic, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
                    break;
                default:
                    throw new InvalidOperationException("Unsupported language.");
            }
        }

        private CodeDomProvider GetCodeDomProvider()
        {
            switch (Language)
            {
                case Language.CSharp:
                    return new CSharpCodeProvider();
                case Language.VisualBasic:
                    return new VBCodeProvider();
                default:
                    throw new InvalidOperationException("Unsupported language.");
            }
        }

        protected abstract System.CodeDom.Compiler.CompilerResults Compile(CodeDomProvider provider, CompilerParameters options);

        /// <summary>
        /// The result becomes part of the checksum's key material, so it must change whenever the
        /// source contents change.
        /// </summary>
        protected abstract byte[] ComputeHashForSources();

        /// <summary>
        /// Compared with the output's write time; a later value forces compilation when
        /// CompileOnlyIfNecessary is set.
        /// </summary>
        protected abstract DateTime GetLastSourceWriteTimeUtc();

        private DateTime GetLastEmbeddedResourceWriteTimeUtc()
        {
            // With no resources, this returns DateTime.MinValue, so resources never force a
            // rebuild on timestamps alone.
            return _embeddedResources.Count > 0 ? _embeddedResources.Max(resource => File.GetLastWriteTimeUtc(resource.FileName)) : DateTime.MinValue;
        }

        /// <summary>
        /// Each result is resolved with its directory hint and merged into
        /// ResolvedAssemblyReferences.
        /// </summary>
        protected abstract IEnumerable<AttributeReference> GetAttributeReferences();
    }
}
