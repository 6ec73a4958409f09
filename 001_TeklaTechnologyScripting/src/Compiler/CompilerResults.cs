using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tekla.Technology.Scripting.Compiler
{
    /// <summary>
    /// Encapsulates the result of a compilation.
    /// </summary>
    public sealed class CompilerResults : ICompilerResults
    {
        private readonly bool _isCompiled;
        private readonly string _assemblyLocation;
        private readonly ICollection<AssemblyReferenceInfo> _referencedAssemblies;
        private readonly ICollection<string> _generatedFiles;
        private readonly ICollection<ICompilerError> _errors;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompilerResults"/> class.
        /// </summary>
        /// <param name="isCompiled">Indicates whether something was actually compiled; false if there was nothing to do because the target assembly was up to date.</param>
        /// <param name="pathToAssembly">The path to the compiled assembly.</param>
        /// <param name="generatedFiles">The generated files.</param>
        /// <param name="referencedAssemblies">The assemblies that are referenced during this compilation.</param>
        /// <param name="errors">The compiler error collection.</param>
        public CompilerResults(bool isCompiled, string pathToAssembly, string[] generatedFiles, AssemblyReferenceInfo[] referencedAssemblies, CompilerErrorCollection errors)
        {
            // IsCompiled is false when the build was skipped. In that case no files are listed as
            // generated and there are no errors.
            _isCompiled = isCompiled;
            _assemblyLocation = pathToAssembly;
            // The arrays are cloned so that later changes by the caller to the arrays it passed in
            // do not affect this result.
            _generatedFiles = generatedFiles != null ? (string[])generatedFiles.Clone() : new string[0];
            _referencedAssemblies = referencedAssemblies != null ? (AssemblyReferenceInfo[])referencedAssemblies.Clone() : new AssemblyReferenceInfo[0];
            // Null inputs become empty collections, so callers never need null checks. Warnings
            // and errors share one collection and are told apart by IsWarning.
            _errors = errors != null ? errors.Cast<System.CodeDom.Compiler.CompilerError>().Select(error => (ICompilerError)new CompilerError(error)).ToList() : (ICollection<ICompilerError>)new ICompilerError[0];
        }

        /// <summary>
        /// Gets a value that indicates whether any actual compilation was made. It is false when there was nothing to compile
        /// because the target assembly is up to date.
        /// </summary>
        public bool IsCompiled
        {
            get { return _isCompiled; }
        }

        /// <summary>
        /// Gets the path to the compiled assembly.
        /// </summary>
        public string AssemblyLocation
        {
            get { return _assemblyLocation; }
        }

        /// <summary>
        /// Gets the collection of assemblies that were referenced during this compilation.
        /// </summary>
        public IEnumerable<AssemblyReferenceInfo> ReferencedAssemblies
        {
            get { return _referencedAssemblies; }
        }

        /// <summary>
        /// Gets a value indicating whether there was any errors during the compilation.
        /// </summary>
        public bool HasErrors
        {
            // Warnings alone never count as errors.
            get { return _errors.Any(item => !item.IsWarning); }
        }

        /// <summary>
        /// Gets a value indicating whether there was any warning messages at least.
        /// </summary>
        public bool HasWarnings
        {
            get { return _errors.Any(item => item.IsWarning); }
        }

        /// <summary>
        /// Gets the collection of errors that are produced during the compilation.
        /// </summary>
        public ICollection<ICompilerError> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// Gets the generated files during the compilation.
        /// </summary>
        public ICollection<string> GeneratedFiles
        {
            get { return _generatedFiles; }
        }

        /// <summary>
        /// Deletes the generated files.
        /// </summary>
        /// <exception cref="AggregateException">Some of the generated files could not be deleted.</exception>
        public void DeleteGeneratedFiles()
        {
            // Tries every file even after a failure and reports all the failures together. Files
            // that are already gone are not treated as failures.
            var exceptions = new List<Exception>();

            foreach (var fileName in _generatedFiles)
            {
                try
                {
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                }
                catch (Exception e)
                {
                    exceptions.Add(e);
                }
            }

            if (exceptions.Count > 0)
                throw new AggregateException("Some temporary files could not be deleted.", exceptions);
        }
    }
}
