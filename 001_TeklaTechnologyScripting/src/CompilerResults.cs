using System;
using System.IO;

namespace Tekla.Technology.Scripting
{
  /// <summary>
  /// Provides access to compiler output.
  /// </summary>
  [Serializable]
  public sealed class CompilerResults
  {
    /// <summary>
    /// Every field is filled once in the constructor, so a deserialized copy carries the same
    /// snapshot as the original and needs no access to the CodeDom results object.
    /// </summary>
    private bool _hasErrors;
    private bool _hasWarnings;
    private int _nativeCompilerReturnValue;
    private string[] _output;
    private string _assemblyLocation;
    private string[] _compilerFiles;

    private CompilerError[] _compilerErrors = null;

    #region Constructors

    internal CompilerResults(System.CodeDom.Compiler.CompilerResults compilerResults, string[] compilerFiles)
    {
      // A null argument is rejected before any member is read, so no partly built instance
      // escapes.
      if (compilerResults == null) throw new NullReferenceException();

      _hasErrors = compilerResults.Errors.HasErrors;
      _hasWarnings = compilerResults.Errors.HasWarnings;
      _nativeCompilerReturnValue = compilerResults.NativeCompilerReturnValue;
      _assemblyLocation = compilerResults.PathToAssembly;

      // Each CodeDom error is copied into this assembly's own CompilerError, so the array length
      // always equals Errors.Count and is zero, not null, when nothing was reported.
      _compilerErrors = new CompilerError[compilerResults.Errors.Count];
      for (int i = 0; i < compilerResults.Errors.Count; i++)
      {
        _compilerErrors[i] = new CompilerError(compilerResults.Errors[i]);
      }

      // Output is copied into a fresh array of exactly Output.Count strings, so the result no
      // longer depends on the source collection.
      _output = new string[compilerResults.Output.Count];
      compilerResults.Output.CopyTo(_output, 0);

      // The array is stored as given, so a null here makes DeleteCompilerFiles throw on
      // enumeration.
      _compilerFiles = compilerFiles;
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets a value indicating whether the current results contain compile errors.
    /// </summary>
    /// <value><see langword="true"/> if the current results has compile errors; otherwise, <see langword="false"/>.</value>
    public bool HasErrors
    {
      get { return _hasErrors; }
    }

    /// <summary>
    /// Gets a value indicating whether the current results contain compile warnings.
    /// </summary>
    /// <value><see langword="true"/> if the current results contain warnings; otherwise, <see langword="false"/>.</value>
    public bool HasWarnings
    {
      get { return _hasWarnings; }
    }

    /// <summary>
    /// Gets a <see cref="CompilerError"/> array containing any compile errors, if any occurred.
    /// </summary>
    /// <value>A <see cref="CompilerError"/> array.</value>
    public CompilerError[] Errors
    {
      get { return _compilerErrors; }
    }

    /// <summary>
    /// Gets the raw compiler output.
    /// </summary>
    /// <value>The raw compiler output.</value>
    public string[] Output
    {
      get { return _output; }
    }

    /// <summary>
    /// Gets the filename of the generated compiled assembly, if any.
    /// </summary>
    /// <value>The filename of the assembly, which may have been automatically generated.</value>
    public string AssemblyLocation
    {
      get { return _assemblyLocation; }
    }

    /// <summary>
    /// Gets the compiler's return value.
    /// </summary>
    /// <value>The value returned by the compiler after compilation.</value>
    public int NativeCompilerReturnValue
    {
      get { return _nativeCompilerReturnValue; }
    }

    /// <summary>
    /// Gets the list of compiler files in use.
    /// </summary>
    /// <returns>The list of compiler files in use.</returns>
    public string[] CompilerFiles
    {
      get { return _compilerFiles; }
    }

    #endregion

    /// <summary>
    /// Deletes the temporary files created when compiling.
    /// </summary>
    public void DeleteCompilerFiles()
    {
      Exception exception = null;
      // Every listed file is attempted even if an earlier delete fails, because each failure is
      // caught and only the last one is kept.
      foreach(string fileName in _compilerFiles)
      {
        try
        {
          File.Delete(fileName);
        }
        catch (Exception e)
        {
          exception = e;
        }
      }
    }
  }
}
