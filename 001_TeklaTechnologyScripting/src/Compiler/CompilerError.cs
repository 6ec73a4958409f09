namespace Tekla.Technology.Scripting.Compiler
{
    /// <summary>
    /// Encapsulates information related to a compiler error.
    /// </summary>
    public sealed class CompilerError : ICompilerError
    {
        private readonly bool _isWarning;
        private readonly int _line;
        private readonly int _column;
        private readonly string _errorNumber;
        private readonly string _errorText;
        private readonly string _fileName;
        private readonly string _toString;

        /// <summary>
        /// Copies every value at construction, so the result does not depend on the CodeDOM error
        /// object staying unchanged afterwards.
        /// </summary>
        internal CompilerError(System.CodeDom.Compiler.CompilerError compilerError)
        {
            if (compilerError == null)
                throw new System.ArgumentNullException("compilerError");

            _isWarning = compilerError.IsWarning;
            _line = compilerError.Line;
            _column = compilerError.Column;
            _errorNumber = compilerError.ErrorNumber;
            _errorText = compilerError.ErrorText;
            _fileName = compilerError.FileName;
            // The text is captured now because ToString of the CodeDOM error combines file,
            // position, number and message in the compiler's own format.
            _toString = compilerError.ToString();
        }

        /// <summary>
        /// Gets a value indicating whether this instance represents a warning rather than an error.
        /// </summary>
        public bool IsWarning
        {
            get { return _isWarning; }
        }

        /// <summary>
        /// Gets the line on which the error has occurred.
        /// </summary>
        public int Line
        {
            get { return _line; }
        }

        /// <summary>
        /// Gets the column on which the error has occurred.
        /// </summary>
        public int Column
        {
            get { return _column; }
        }

        /// <summary>
        /// Gets the unique identifier of the error. This is useful for documentation purposes.
        /// </summary>
        public string ErrorNumber
        {
            get { return _errorNumber; }
        }

        /// <summary>
        /// Gets the description of the current error.
        /// </summary>
        public string ErrorText
        {
            get { return _errorText; }
        }

        /// <summary>
        /// Gets the file name in which the error occurred.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return _toString;
        }
    }
}
