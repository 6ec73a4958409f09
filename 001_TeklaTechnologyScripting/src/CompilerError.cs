namespace Tekla.Technology.Scripting
{
    using System;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Represents a compiler error or warning.
    /// </summary>
    [Serializable]
    public sealed class CompilerError
    {
        /// <summary>
        /// A copy of the CodeDOM error so that instances can be serialized and passed across
        /// remoting boundaries without the CodeDOM type.
        /// </summary>
        private bool _isWarning;
        private int _line;
        private int _column;
        private string _errorNumber;
        private string _errorText;
        private string _fileName;
        private string _toString;

        internal CompilerError(System.CodeDom.Compiler.CompilerError compilerError)
        {
            // A null argument raises NullReferenceException, not ArgumentNullException; callers
            // catching one type won't see the other.
            if (compilerError == null)
                throw new NullReferenceException();

            _isWarning = compilerError.IsWarning;
            _line = compilerError.Line;
            _column = compilerError.Column;
            _errorNumber = compilerError.ErrorNumber;
            _errorText = compilerError.ErrorText;
            _fileName = compilerError.FileName;
            // The text is captured once here, so ToString returns the CodeDOM formatting as of
            // construction.
            _toString = compilerError.ToString();
        }

        /// <summary>
        /// Gets whether the warning.
        /// </summary>
        public bool IsWarning
        {
            get { return _isWarning; }
        }

        /// <summary>
        /// Gets the line that the error occurred.
        /// </summary>
        public int Line
        {
            get { return _line; }
        }

        /// <summary>
        /// Gets the column that the error occurred.
        /// </summary>
        public int Column
        {
            get { return _column; }
        }

        /// <summary>
        /// Gets the error number.
        /// </summary>
        public string ErrorNumber
        {
            get { return _errorNumber; }
        }

        /// <summary>
        /// Gets the error text.
        /// </summary>
        public string ErrorText
        {
            get { return _errorText; }
        }

        /// <summary>
        /// Gets the name of the file where the error occurred.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// Returns the string value of the error information.
        /// </summary>
        /// <returns>The error information value.</returns>
        public override string ToString()
        {
            return _toString;
        }
    }
}
