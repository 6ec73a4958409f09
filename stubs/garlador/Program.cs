// Stand-in for the CAD application's start: opens the model folder, answers the native entry points, starts the API's host side.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GarlaDor.GarlaDorInternal;

namespace GarlaDorHost
{
    /// <summary>
    /// "GarlaDorHost.exe MODELFOLDER": opens the model in the folder, registers the answers to the
    /// native entry points, starts the API's host side as the application does, writes "ready", and
    /// serves, taking a request a line, until standard input closes.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var application = new Application(args[0]);
            application.Register();
            StartHostSide();
            application.Start();
            Console.WriteLine("ready");
            for (string line; (line = Console.In.ReadLine()) != null;)
            {
                application.Request(line);
            }
            Remoter.DisposeService();
            return 0;
        }

        /// <summary>
        /// The base assembly's service starts through its Remoter; every other API assembly next to
        /// this program starts its own through its "Run...Proxy" callback entry, or its Remoter.
        /// </summary>
        private static void StartHostSide()
        {
            if (!Remoter.InitializeSandBox())
            {
                throw new InvalidOperationException("The base assembly's service did not start.");
            }
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            foreach (string file in Directory.GetFiles(folder, "GarlaDor.*.dll"))
            {
                foreach (MethodInfo method in Types(Assembly.LoadFrom(file)).SelectMany(Methods))
                {
                    string name = CallbackName(method);
                    if (name != null && name.StartsWith("Run") && name.EndsWith("Proxy"))
                    {
                        method.Invoke(null, new object[] { string.Empty });
                    }
                }
            }
            // The plug-in and dialog interfaces have no such entry: the application publishes them itself.
            GarlaDor.PluginsInternal.Remoter.InitializeSandBox();
            GarlaDor.DialogInternal.Remoter.InitializeSandBox();
        }

        /// <summary>The type's public static methods; none when the type needs a library this machine lacks (WPF).</summary>
        private static MethodInfo[] Methods(Type type)
        {
            try
            {
                return type.GetMethods(BindingFlags.Public | BindingFlags.Static);
            }
            catch (TypeLoadException)
            {
                return new MethodInfo[0];
            }
        }

        /// <summary>The method's callback entry name; none when its attributes need a library this machine lacks (WPF).</summary>
        private static string CallbackName(MethodInfo method)
        {
            try
            {
                return method.GetCustomAttribute<DotNetKit.CallbackAttribute>()?.Name;
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        /// <summary>The types that load; parts of an API assembly may need libraries this machine lacks.</summary>
        private static Type[] Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(type => type != null).ToArray();
            }
        }
    }
}
