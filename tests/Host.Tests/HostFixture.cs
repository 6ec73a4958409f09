using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Host.Tests
{
    /// <summary>
    /// Starts the application stand-in (GarlaDorHost.exe) on a temporary model folder, on a channel
    /// of this run's own (the channel name carries the session name), and stops it at the end.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        public static readonly string LongOption = new string('a', 80) + ";" + new string('b', 30);

        private readonly Process host;

        public HostFixture()
        {
            Environment.SetEnvironmentVariable("SESSIONNAME", "HostTests" + Guid.NewGuid().ToString("N"));
            ModelFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-model-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllLines(Path.Combine(ModelFolder, "options.ini"), new[] { "XS_DRAWING_STATUS=3", "XS_MACRO_DIRECTORY=" + LongOption, "XS_EXTENSION_DIRECTORY=" + Path.Combine(ModelFolder, "extensions"), "XSBIN=" + PluginHost.HostFolder });
            Directory.CreateDirectory(Path.Combine(ModelFolder, "attributes"));

            host = Start(ModelFolder);
        }

        public string ModelFolder { get; }

        public void Dispose()
        {
            Stop(host);
            Directory.Delete(ModelFolder, true);
        }

        /// <summary>Starts a host on the model folder, on the channel of the given session name (this run's when none).</summary>
        public static Process Start(string modelFolder, string session = null)
        {
            // The assembly may run from a shadow copy; the program starts from where it was built.
            string program = new Uri(typeof(GarlaDorHost.Program).Assembly.CodeBase).LocalPath;
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? Process.GetCurrentProcess().MainModule.FileName : program, (mono ? "\"" + program + "\" " : "") + "\"" + modelFolder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            if (session != null)
            {
                start.EnvironmentVariables["SESSIONNAME"] = session;
            }
            var host = Process.Start(start);
            Assert.Equal("ready", host.StandardOutput.ReadLine());
            return host;
        }

        public static void Stop(Process host)
        {
            host.StandardInput.Close();
            if (!host.WaitForExit(10000))
            {
                host.Kill();
            }
            host.Dispose();
        }
    }

    [CollectionDefinition("Host")]
    public sealed class HostCollection : ICollectionFixture<HostFixture>
    {
    }
}
