using System;

namespace Tekla.Technology.Scripting.Compiler
{
    /// <summary>
    /// Represents an attribute that could be applied to the assembly in order to reference other dynamically compiled assemblies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ReferenceAttribute : Attribute
    {
        private readonly string _assembly;

        public ReferenceAttribute(string assembly)
        {
            _assembly = assembly;
        }

        public string Assembly
        {
            get { return _assembly; }
        }
    }
}
