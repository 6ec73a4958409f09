/*
 * Checks that LaunchTool finds an executable by name under the extension folder named in the
 * fixture's options.ini, starts it with the given argument, and writes a .config copy next to it.
 * It also checks that a name not found there throws.
 */
using System.IO;
using System.Threading;
using GarlaDor.Extensions;
using Xunit;

namespace Host.Tests
{
    [Collection("Host")]
    public class ExtensionToolTests
    {
        private readonly HostFixture host;

        public ExtensionToolTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void LaunchToolStartsTheToolFoundInTheExtensionFoldersWithItsConfiguration()
        {
            string folder = Directory.CreateDirectory(Path.Combine(host.ModelFolder, "extensions", "Tool")).FullName;
            // The tool lives in a subfolder of "extensions", the folder that
            // XS_EXTENSION_DIRECTORY names in options.ini.
            string tool = Path.Combine(folder, "launched-tool.sh");
            string output = Path.Combine(host.ModelFolder, "launched.txt");
            // The script writes its first argument to a file, which shows the argument arrived.
            File.WriteAllText(tool, "#!/bin/sh\necho \"$1\" > \"" + output + "\"\n");
            File.WriteAllText(Path.Combine(folder, "app.config"), "<configuration />");
            // The script can only be started once it is made executable.
            System.Diagnostics.Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();

            ExtensionStarterHelper.LaunchTool("launched-tool.sh", "hello");

            // LaunchTool returns without waiting for the tool, so the test polls for at most 50 ×
            // 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(output); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal("hello", File.ReadAllText(output).Trim());
            // The app.config written beside the tool shows up again as "launched-tool.sh.config".
            Assert.True(File.Exists(tool + ".config"));
        }

        [Fact]
        public void LaunchToolOfANameNotInTheExtensionFoldersThrows()
        {
            Assert.Throws<System.ComponentModel.Win32Exception>(() => ExtensionStarterHelper.LaunchTool("no-such-tool.exe"));
        }
    }
}
