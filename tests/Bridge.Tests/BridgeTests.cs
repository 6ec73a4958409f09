/*
 * Tests the bridge program by calling Program.Main with command-line arguments and checking its
 * exit code, its JSON output and what the host recorded. Each test sets a new host as the model
 * API's instance and works in its own temporary folder, which is deleted afterwards. Setting a
 * null instance plays the application not running. The last test runs the built program in its own
 * process against a model channel published by the test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using Brimeto.Remoting;
using GarlaDor.ModelInternal;
using Xunit;

namespace OpenBIM.Bridge.Tests
{
    /// <summary>
    /// The program's jobs from Main, with the host's side of the model interface played by a fake
    /// in this process (a null interface is the application not running).
    /// </summary>
    public sealed class BridgeTests : IDisposable
    {
        private readonly FakeHost host = new FakeHost();
        /// <summary>
        /// A unique folder per test, so tests running in parallel do not share files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bridge-" + Guid.NewGuid().ToString("N"));

        public BridgeTests()
        {
            Directory.CreateDirectory(folder);
            // Makes the model API in this process talk to this host instead of a remote
            // application.
            CDelegateSetter.SetInstanceForUnitTesting(host);
        }

        public void Dispose()
        {
            // Recursive delete, which also removes the output and input files the test wrote.
            Directory.Delete(folder, true);
        }

        private string WriteJson(string json)
        {
            // Always the same path; each call overwrites the earlier input.
            string path = Path.Combine(folder, "model.json");
            File.WriteAllText(path, json);
            return path;
        }

        [Fact]
        public void ExtractWritesTheModelAsJson()
        {
            string output = Path.Combine(folder, "out.json");

            // Exit code 0 means the extract finished without recording any error.
            Assert.Equal(0, Program.Main(new[] { "--action", "extract", "--output", output }));

            ModelExportData data = JsonSerializer.Deserialize<ModelExportData>(File.ReadAllText(output));
            Assert.Equal("Connected", data.ConnectionStatus);
            Assert.Equal("Bridge", data.ProjectInfo.Name);
            StructuralObject beam = Assert.Single(data.StructuralObjects);
            Assert.Equal("Beam", beam.ObjectType);
            Assert.Equal("HEA200", beam.Profile);
            Assert.Equal(6000, beam.Length);
            Assert.Equal(2, beam.Phase);
            Assert.Equal("B/1", beam.PartMark);
            // The bolt group, weld and cut plane are each checked by one field against what the
            // host serves.
            Assert.Equal(7, Assert.Single(data.BoltGroups).PartToBoltToId);
            Assert.Equal(100, data.BoltGroups[0].Positions[0].X);
            Assert.Equal(7, Assert.Single(data.Welds).MainPartId);
            Assert.Equal(5000, Assert.Single(data.CutPlanes).Origin.X);
            Assert.Empty(data.Errors);
        }

        [Fact]
        public void UpdateMetadataModifiesProjectInfoThenStampsBranding()
        {
            // Only the designer and the second extra field are given on the command line.
            Assert.Equal(0, Program.Main(new[] { "--action", "update-metadata", "--designer", "Ana", "--info2", "rev B" }));

            // The first modify carries the given fields; the second sets a fixed branding
            // designer, and the two commits come in that order.
            Assert.Equal("Ana", host.ModifiedProjectInfos[0].aDesigner);
            Assert.Equal("rev B", host.ModifiedProjectInfos[0].aExtra2);
            Assert.Equal("CALRELIO OpenBIM Engine", host.ModifiedProjectInfos[1].aDesigner);
            Assert.Equal(new[] { "OpenBIM metadata update", "OpenBIM branding stamp applied" }, host.Commits);
        }

        [Fact]
        public void ImportStopsAtTheLicenceCheckBeforeTheHost()
        {
            string input = WriteJson("{\"StructuralObjects\":[{\"Id\":1,\"ObjectType\":\"Beam\",\"StartPoint\":{\"X\":0,\"Y\":0,\"Z\":0},\"EndPoint\":{\"X\":6000,\"Y\":0,\"Z\":0}}]}");

            var error = new StringWriter();
            TextWriter console = Console.Error;
            // Standard error is captured to read the refusal message and is restored in finally,
            // so a failed assert does not leave later tests writing into this writer.
            Console.SetError(error);
            try
            {
                Assert.Equal(1, Program.Main(new[] { "--action", "import", "--input", input }));
            }
            finally
            {
                Console.SetError(console);
            }

            // The import stops at the module check: no part is created and nothing is committed.
            Assert.Contains("module configuration does not allow", error.ToString());
            Assert.False(host.PartCreated);
            Assert.Empty(host.Commits);
        }

        [Fact]
        public void RunPluginCallsTheStaticRun()
        {
            // Runs is static and shared, so it is reset to make the count belong to this test
            // alone.
            SamplePlugin.Runs = 0;

            // The class is named by its full name, and the plug-in is loaded from the test
            // assembly's own file.
            Assert.Equal(0, Program.Main(new[] { "--action", "run-plugin", "--dll", typeof(SamplePlugin).Assembly.Location, "--class", typeof(SamplePlugin).FullName }));
            Assert.Equal(1, SamplePlugin.Runs);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(1, "--action", "export")]
        [InlineData(-1, "--action", "extract", "--output")]
        [InlineData(1, "--action", "import", "--input", "missing.json")]
        [InlineData(1, "--action", "run-plugin", "--dll", "plugin.dll")]
        [InlineData(1, "--action", "update-metadata")]
        public void ArgumentErrorsGiveTheirExitCodes(int exitCode, params string[] args)
        {
            // Cases: no arguments, an unknown action, --output with no value (the only one that
            // gives -1), an input file that does not exist, run-plugin without --class, and
            // update-metadata with nothing to set.
            Assert.Equal(exitCode, Program.Main(args));
            // None of these argument errors reaches a commit.
            Assert.Empty(host.Commits);
        }

        [Fact]
        public void WithoutTheApplicationExtractReportsDisconnectedAndOthersFail()
        {
            // A null instance means the application is not there.
            CDelegateSetter.SetInstanceForUnitTesting(null);
            string output = Path.Combine(folder, "out.json");
            string input = WriteJson("{\"StructuralObjects\":[]}");

            // Extract still writes its file and reports Disconnected with exit code 2, while the
            // other actions fail with 1.
            Assert.Equal(2, Program.Main(new[] { "--action", "extract", "--output", output }));
            ModelExportData data = JsonSerializer.Deserialize<ModelExportData>(File.ReadAllText(output));
            Assert.Equal("Disconnected", data.ConnectionStatus);
            Assert.Null(data.ProjectInfo);
            Assert.Equal(new[] { "Failed to connect to GarlaDor." }, data.Errors);
            Assert.Equal(1, Program.Main(new[] { "--action", "update-metadata", "--designer", "Ana" }));
            Assert.Equal(1, Program.Main(new[] { "--action", "import", "--input", input }));
        }

        [Fact]
        public void ExtractKeepsGoingPastAFailingObjectAndExitsWithTwo()
        {
            // An object type the extractor selects but the model API cannot build.
            host.BoltArrayType = GarlaDor.Model.ModelObject.ModelObjectEnum.UNKNOWN;
            string output = Path.Combine(folder, "out.json");

            // One object that cannot be built is recorded as an error while the others are still
            // extracted, and the exit code is 2 instead of 0.
            Assert.Equal(2, Program.Main(new[] { "--action", "extract", "--output", output }));

            ModelExportData data = JsonSerializer.Deserialize<ModelExportData>(File.ReadAllText(output));
            Assert.Single(data.StructuralObjects);
            Assert.Empty(data.BoltGroups);
            Assert.StartsWith("Error extracting object", Assert.Single(data.Errors));
        }

        [Fact]
        public void ImportRejectsJsonWithoutObjectsBeforeTheModel()
        {
            var importer = new TeklaModelImporter();

            // A null object list and malformed JSON both return false, with no commit made.
            Assert.False(importer.ImportFromJson(WriteJson("{\"StructuralObjects\":null}"), new GarlaDor.Model.Model()));
            Assert.False(importer.ImportFromJson(WriteJson("{ not json"), new GarlaDor.Model.Model()));
            Assert.Empty(host.Commits);
        }

        [Fact]
        public void RunPluginFailsForMissingClassAndThrowingRun()
        {
            string dll = typeof(SamplePlugin).Assembly.Location;
            var runner = new TeklaPluginRunner();

            // The short class name is not found; the full name is required.
            Assert.False(runner.LoadAndExecutePlugin(dll, "SamplePlugin"));
            // ThrowingPlugin's Run is an instance method that throws, so it fails too.
            Assert.False(runner.LoadAndExecutePlugin(dll, typeof(ThrowingPlugin).FullName));
            Assert.False(runner.LoadAndExecutePlugin(Path.Combine(folder, "none.dll"), typeof(SamplePlugin).FullName));
        }

        [Fact]
        public void ProgramExtractsOverTheModelChannelOnceTheApplicationServesIt()
        {
            // The channel the program connects to: model assembly, product, session, file version.
            string session = "BridgeTests-" + Guid.NewGuid().ToString("N");
            // The version part of the channel name is the file version of the model assembly.
            string version = FileVersionInfo.GetVersionInfo(typeof(GarlaDor.Identifier).Assembly.Location).FileVersion;
            string channel = "GarlaDor.Model-GarlaDor-" + session + ":" + version;

            // Before anything is published, the child process cannot connect and reports
            // Disconnected with exit code 2.
            Assert.Contains("\"ConnectionStatus\": \"Disconnected\"", RunProgram(session, 2));
            using (RemotingService service = RemotingService.Create(channel, false))
            {
                // The factory gives each connection a new host with its own state.
                service.Publish<ICDelegate>(() => new FakeHost());

                string stdout = RunProgram(session, 0);
                Assert.Contains("\"ConnectionStatus\": \"Connected\"", stdout);
                Assert.Contains("\"Profile\": \"HEA200\"", stdout);
                Assert.Contains("\"Standard\": \"8.8XOX\"", stdout);
            }
        }

        /// <summary>Runs the built program's extract in its own process; returns its output.</summary>
        private static string RunProgram(string session, int exitCode)
        {
            // The build output, not the test runner's shadow copy (its neighbours are not copied).
            string exe = new Uri(typeof(Program).Assembly.CodeBase).LocalPath;
            // The program is run through mono, with the executable path quoted so that spaces in
            // the path survive.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" --action extract")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // The session name in the environment is the session part of the channel name, so the
            // child connects to the channel this test publishes.
            start.EnvironmentVariables["SESSIONNAME"] = session;

            using (Process process = Process.Start(start))
            {
                // Standard output is read to the end before waiting for exit, so the child cannot
                // block on a full pipe while the test waits for it.
                string stdout = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(exitCode, process.ExitCode);
                return stdout;
            }
        }
    }

    /// <summary>
    /// A plug-in with a static Run that counts how often it is called.
    /// </summary>
    public static class SamplePlugin
    {
        public static int Runs;

        public static void Run()
        {
            Runs++;
        }
    }

    /// <summary>
    /// Run here is an instance method and throws, so running this plug-in must fail.
    /// </summary>
    public class ThrowingPlugin
    {
        public void Run()
        {
            throw new InvalidOperationException("plug-in failed");
        }
    }
}
