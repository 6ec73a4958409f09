/*
 * Loads an assembly from a file path and invokes a public method named Run on a named type inside
 * it, creating an instance first when Run is not static. If the file, type or method cannot be
 * found, or if anything throws, the method returns false and writes a message to standard error.
 */
using System;
using System.IO;
using System.Reflection;

namespace OpenBIM.Bridge
{
    public class TeklaPluginRunner
    {
        public bool LoadAndExecutePlugin(string dllPath, string className)
        {
            try
            {
                if (!File.Exists(dllPath))
                {
                    Console.Error.WriteLine($"Plugin DLL not found at: {dllPath}");
                    return false;
                }

                var assembly = Assembly.LoadFrom(dllPath);
                // className must be the type's full name, including its namespace; otherwise
                // GetType returns null rather than throwing.
                var type = assembly.GetType(className);
                if (type == null)
                {
                    Console.Error.WriteLine($"Class {className} not found in {dllPath}.");
                    return false;
                }

                // Find a static or instance method named "Run"
                var method = type.GetMethod("Run", BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                // If the type has several public Run overloads, GetMethod throws
                // AmbiguousMatchException, and the catch turns that into false.
                if (method == null)
                {
                    Console.Error.WriteLine($"Run() method not found in class {className}.");
                    return false;
                }

                object instance = null;
                if (!method.IsStatic)
                {
                    // An instance Run needs a public parameterless constructor; without one,
                    // CreateInstance throws and the catch returns false.
                    instance = Activator.CreateInstance(type);
                }

                // Passing null arguments means Run must take no parameters, and its return value
                // is discarded. Exceptions thrown inside Run arrive wrapped in
                // TargetInvocationException, so the logged message is the wrapper's, not the inner
                // exception's.
                method.Invoke(instance, null);
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"Error executing plugin {className}: {ex.Message}");
                return false;
            }
        }
    }
}
