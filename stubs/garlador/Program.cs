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
                foreach (MethodInfo method in Types(Assembly.LoadFrom(file)).SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static)))
                {
                    string name = method.GetCustomAttribute<DotNetKit.CallbackAttribute>()?.Name;
                    if (name != null && name.StartsWith("Run") && name.EndsWith("Proxy"))
                    {
                        method.Invoke(null, new object[] { string.Empty });
                    }
                }
            }
            // The plug-in interface has no such entry: the application publishes it itself.
            GarlaDor.PluginsInternal.Remoter.InitializeSandBox();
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
