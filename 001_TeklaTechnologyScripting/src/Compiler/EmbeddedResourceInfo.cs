/*
 * Names a file to embed in the compiled assembly, with an optional resource identifier, and builds
 * the resource string that the compiler receives.
 */
using System;

namespace Tekla.Technology.Scripting.Compiler
{
    public struct EmbeddedResourceInfo
    {
        private readonly string _identifier;
        private readonly string _fileName;

        public EmbeddedResourceInfo(string fileName, string identifier = null)
        {
            if (fileName == null)
                throw new ArgumentNullException("fileName");

            _fileName = fileName;
            _identifier = identifier;
        }

        public string Identifier
        {
            get { return _identifier; }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        internal string Reference
        {
            // For example, a file "a.txt" with identifier "Res" gives "a.txt,Res"; without an
            // identifier, only "a.txt" is given.
            get { return _identifier != null ? string.Format("{0},{1}", _fileName, _identifier) : _fileName; }
        }
    }
}
