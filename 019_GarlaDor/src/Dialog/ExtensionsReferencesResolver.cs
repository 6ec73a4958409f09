using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Finds the assembly a plug-in dialog references: one already loaded with that name, else
    /// "&lt;name&gt;.dll" in an extensions folder or the application's binary folder.
    /// </summary>
    internal static class ExtensionsReferencesResolver
    {
        public static Assembly ResolveAssembly(string fullName)
        {
            AssemblyName name = new AssemblyName(fullName);
            Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name.Name);
            if (loaded != null)
                return loaded;

            foreach (string folder in GarlaDor.Internal.Plugins.GetExtensionsDirectories().Concat(new[] { StructuresInstallation.BinFolder }))
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    continue;
                string path = Directory.GetFiles(folder, name.Name + ".dll", SearchOption.AllDirectories).FirstOrDefault();
                if (path != null && AssemblyName.GetAssemblyName(path).Name == name.Name)
                    return Assembly.LoadFrom(path);
            }
            return null;
        }
    }
}
