using System;
using System.Diagnostics;
using Xunit;

namespace Host.Tests
{
    /// <summary>The console program, started as a user would, on the model that the host stand-in has open.</summary>
    [Collection("Host")]
    public class BridgeProgramTests
    {
        [Fact]
        public void BridgeUpdatesTheMetadataAndExtractsTheOpenModel()
        {
            Assert.Equal(0, Run("--action update-metadata --info1 X", out _));
            Assert.Equal(0, Run("--action extract", out string json));
            Assert.Contains("\"ConnectionStatus\": \"Connected\"", json);
            Assert.Contains("\"Designer\": \"CALRELIO OpenBIM Engine\"", json);
            Assert.Contains("\"StructuralObjects\": []", json);
        }

        private static int Run(string arguments, out string stdout)
        {
            // The build output, not the test runner's shadow copy; SESSIONNAME is the fixture's.
            string exe = new Uri(typeof(OpenBIM.Bridge.Program).Assembly.CodeBase).LocalPath;
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                stdout = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
