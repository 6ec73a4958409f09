namespace Tekla.Technology.Scripting
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Finds the full names of framework assemblies given by their short names.
    /// </summary>
    internal static class AssemblyNameLookup
    {
        /// <summary>
        /// Returns the full name of the framework assembly named "Name" or "Name.dll", or <c>null</c> when there is none.
        /// </summary>
        public static string Find(string reference)
        {
            string simpleName = string.Equals(Path.GetExtension(reference), ".dll", StringComparison.OrdinalIgnoreCase)
                ? Path.GetFileNameWithoutExtension(reference)
                : reference;
            string path = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), simpleName + ".dll");

            return File.Exists(path) ? AssemblyName.GetAssemblyName(path).FullName : null;
        }
    }
}
