/*
 * Runs the host program in separate processes and checks its behaviour end to end. BaseHostTests
 * writes clash-check and component options and reads them back, inserts a grid and finds it again
 * by its GUID, and compiles and runs a small client that registers events, expecting a clean exit.
 * PluginHost is a class fixture. It compiles the demo plug-ins into a new model folder's
 * data/extensions folder, writes options.ini pointing at the host and data folders, makes sure a
 * display exists, and starts a host process through HostFixture. PluginHostTests sends that host
 * one-line dialog and run requests, then reads the files the demo plug-ins write next to their
 * assembly.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarlaDor;
using GarlaDor.Internal;
using GarlaDor.Model;
using Microsoft.CSharp;
using Xunit;

namespace Host.Tests
{
    /// <summary>The base assembly's options and identifiers by GUID, and a client's exit, through the shared host.</summary>
    [Collection("Host")]
    public class BaseHostTests
    {
        [Fact]
        public void OptionsAreKeptAndAnIdentifierIsFoundByItsGuid()
        {
            // Each options object is written, then read back into a freshly constructed one by
            // ref, so the assertions pass only if the values were kept between the two calls.
            Assert.True(GarlaDorSettings.SetOptions(new ClashCheckOptions { BoltHeadDiameter = 24, NutThickness = 9 }));
            var clash = new ClashCheckOptions();
            Assert.True(GarlaDorSettings.GetOptions(ref clash));
            Assert.Equal((24.0, 9.0), (clash.BoltHeadDiameter, clash.NutThickness));
            Assert.True(GarlaDorSettings.SetOptions(new ComponentOptions { PlateProfileName = "PL", FoldedPlateProfileName = "BPL", BoltStandard = "8.8XOX" }));
            var component = new ComponentOptions();
            Assert.True(GarlaDorSettings.GetOptions(ref component));
            Assert.Equal("8.8XOX", component.BoltStandard);

            // Grid coordinates and labels are space-separated strings: here two X lines, labelled
            // A and B, at 0 and 4000.
            var grid = new Grid { CoordinateX = "0.00 4000.00", LabelX = "A B" };
            Assert.True(grid.Insert());
            // The GUID assigned on insert is turned into text and back into an Identifier; it must
            // resolve to the same numeric ID, while a newly generated GUID must not resolve at
            // all.
            var byGuid = new Identifier(grid.Identifier.GUID.ToString());
            Assert.True(byGuid.IsValid());
            Assert.Equal(grid.Identifier.ID, byGuid.ID);
            Assert.False(new Identifier(Guid.NewGuid().ToString()).IsValid());
        }

        [Fact]
        public void AClientThatRegisteredEventsExitsCleanly()
        {
            // The client is built as an executable that references only GarlaDor.dll, which
            // Compile takes from the host folder; its Main registers events and returns, so the
            // process should end straight away.
            string client = PluginHost.Compile("class Client { static void Main() { new GarlaDor.GarlaDorInternal.Events().Register(); } }", ".exe", "GarlaDor.dll");
            // The client is started with the same executable that runs this test process, with its
            // path quoted so that a temporary path containing spaces stays one argument; only
            // standard error is redirected because only it is inspected.
            var start = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + client + "\"") { UseShellExecute = false, RedirectStandardError = true };
            // MONO_PATH adds the host folder to the assembly search path, so the client finds
            // GarlaDor.dll and its dependencies without copying them next to it.
            start.EnvironmentVariables["MONO_PATH"] = PluginHost.HostFolder;
            using (Process process = Process.Start(start))
            {
                // Standard error is read to its end before waiting, so a child that writes a lot
                // to it cannot block on a full pipe while the test waits for it to exit.
                string errors = process.StandardError.ReadToEnd();
                // A client still running after 20000 ms fails the test here instead of hanging it.
                Assert.True(process.WaitForExit(20000));
                // The collected error text is the failure message, so any exception text from the
                // client appears in the test output.
                Assert.True(process.ExitCode == 0 && !errors.Contains("Exception"), errors);
            }
        }
    }

    /// <summary>
    /// A host of its own on a model folder whose extensions folder holds the demo plug-ins (compiled
    /// here): a model plug-in with its dialog, a drawing plug-in and one with two public
    /// constructors; the dialog is opened under Xvfb.
    /// </summary>
    public sealed class PluginHost : IDisposable
    {
        /// <summary>
        /// Folder of the host program's assembly; CodeBase is a file URI, so it goes through
        /// Uri.LocalPath to become a plain path. Compile looks here first for references, and the
        /// client's search path and options.ini use it.
        /// </summary>
        public static readonly string HostFolder = Path.GetDirectoryName(new Uri(typeof(GarlaDorHost.Program).Assembly.CodeBase).LocalPath);

        /// <summary>
        /// Source of the demo plug-ins, compiled by the constructor. Beam receives BeamData in its
        /// constructor and writes its fields plus the second picked point's X, space-separated, to
        /// a .beam file beside its own assembly. BeamForm binds each control to the same attribute
        /// names as BeamData, with a type name, and applies when its apply button is clicked. Mark
        /// writes the view ID of its first input to a .mark file. Twice has two public
        /// constructors.
        /// </summary>
        private const string Demo = @"
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GarlaDor.Dialog;
using GarlaDor.Dialog.UIControls;
using GarlaDor.Geometry3d;
using GarlaDor.Plugins;

public class BeamData
{
    [StructuresField(""length"")] public double Length;
    [StructuresField(""name"")] public string Name;
    [StructuresField(""count"")] public int Count;
    [StructuresField(""tall"")] public int Tall;
    [StructuresField(""bolt"")] public string Bolt;
    [StructuresField(""boltsize"")] public double BoltSize;
}

[Plugin(""Demo.Beam"")]
[PluginUserInterface(""BeamForm"")]
public class Beam : PluginBase
{
    private readonly BeamData data;
    public Beam(BeamData data) { this.data = data; }
    public override List<InputDefinition> DefineInput() { return null; }
    public override bool Run(List<InputDefinition> input)
    {
        Point end = (Point)((ArrayList)input[0].GetInput())[1];
        File.WriteAllText(Path.ChangeExtension(GetType().Assembly.Location, ""beam""), string.Join("" "", data.Length, data.Name, data.Count, data.Tall, data.Bolt, data.BoltSize, end.X));
        return true;
    }
}

public class BeamForm : PluginFormBase
{
    public BeamForm()
    {
        TextBox length = new TextBox { Name = ""length"" }, name = new TextBox { Name = ""name"" }, count = new TextBox { Name = ""count"" };
        CheckBox tall = new CheckBox { Name = ""tall"" };
        BoltCatalogSize boltSize = new BoltCatalogSize { Name = ""boltsize"" };
        BoltCatalogStandard bolt = new BoltCatalogStandard { Name = ""bolt"", LinkedBoltCatalogSize = boltSize };
        Button apply = new Button { Name = ""apply"" };
        apply.Click += delegate { Apply(); };
        structuresExtender.SetAttributeName(length, ""length"");
        structuresExtender.SetAttributeTypeName(length, ""Distance"");
        structuresExtender.SetAttributeName(name, ""name"");
        structuresExtender.SetAttributeTypeName(name, ""String"");
        structuresExtender.SetAttributeName(count, ""count"");
        structuresExtender.SetAttributeTypeName(count, ""Integer"");
        structuresExtender.SetAttributeName(tall, ""tall"");
        structuresExtender.SetAttributeTypeName(tall, ""Boolean"");
        structuresExtender.SetAttributeName(bolt, ""bolt"");
        structuresExtender.SetAttributeTypeName(bolt, ""String"");
        structuresExtender.SetAttributeName(boltSize, ""boltsize"");
        structuresExtender.SetAttributeTypeName(boltSize, ""Distance"");
        Controls.AddRange(new Control[] { length, name, count, tall, bolt, boltSize, apply });
    }
}

[Plugin(""Demo.Mark"")]
public class Mark : DrawingPluginBase
{
    public Mark() { }
    public override List<InputDefinition> DefineInput() { return null; }
    public override bool Run(List<InputDefinition> input)
    {
        File.WriteAllText(Path.ChangeExtension(GetType().Assembly.Location, ""mark""), input[0].ViewId.ID.ToString());
        return true;
    }
}

[Plugin(""Demo.Twice"")]
public class Twice : PluginBase
{
    public Twice() { }
    public Twice(BeamData data) { }
    public override List<InputDefinition> DefineInput() { return null; }
    public override bool Run(List<InputDefinition> input) { return true; }
}";

        /// <summary>
        /// Host process, started last in the constructor and stopped in Dispose; Request talks to
        /// it through its redirected standard input and output.
        /// </summary>
        private readonly Process host;

        /// <summary>
        /// Each fixture gets its own GUID-named model folder, so separate runs never share plug-in
        /// files or their outputs.
        /// </summary>
        public PluginHost()
        {
            ModelFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-plugins-" + Guid.NewGuid().ToString("N"))).FullName;
            // The demo assembly must sit in data/extensions, under the data folder that XSDATADIR
            // in options.ini points at.
            string extensions = Directory.CreateDirectory(Path.Combine(ModelFolder, "data", "extensions")).FullName;
            PluginAssembly = Path.Combine(extensions, "Demo.dll");
            // Compiled to a temporary path and copied as Demo.dll, so the .beam and .mark files
            // the plug-ins derive from their assembly location land next to PluginAssembly, where
            // the tests read them.
            File.Copy(Compile(Demo, ".dll", "GarlaDor.dll", "GarlaDor.Plugins.dll", "GarlaDor.Dialog.dll", "GarlaDor.Datatype.dll", "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll"), PluginAssembly);
            File.WriteAllLines(Path.Combine(ModelFolder, "options.ini"), new[] { "XSBIN=" + HostFolder, "XSDATADIR=" + Path.Combine(ModelFolder, "data") });
            // DISPLAY is set in this process's environment before the host starts, so a host that
            // inherits that environment can open the dialog.
            StartDisplay();
            host = HostFixture.Start(ModelFolder, "PluginHostTests" + Guid.NewGuid().ToString("N"));
        }

        public string ModelFolder { get; }

        public string PluginAssembly { get; }

        /// <summary>Sends a request line and answers the host's answer line.</summary>
        public string Request(string line)
        {
            host.StandardInput.WriteLine(line);
            return host.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            HostFixture.Stop(host);
        }

        /// <summary>Compiles the source against the host's assemblies into a temporary file of the given extension.</summary>
        public static string Compile(string source, string extension, params string[] references)
        {
            // Each reference is taken from the host folder when a file of that name exists there,
            // and is otherwise passed by name, so framework assemblies such as System.dll still
            // resolve.
            var options = new CompilerParameters(references.Select(name => File.Exists(Path.Combine(HostFolder, name)) ? Path.Combine(HostFolder, name) : name).ToArray())
            {
                // Only the .exe extension produces an executable; any other gives a library, and
                // the GUID in the output name keeps repeated compiles from overwriting each other.
                GenerateExecutable = extension == ".exe",
                OutputAssembly = Path.Combine(Path.GetTempPath(), "garlador-demo-" + Guid.NewGuid().ToString("N") + extension),
            };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            // Any compiler error fails the calling test at once, with all errors joined one per
            // line as the message.
            Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<CompilerError>()));
            return options.OutputAssembly;
        }

        /// <summary>Starts an Xvfb display for the host's dialogs, ended with this test process, unless DISPLAY is set.</summary>
        private static void StartDisplay()
        {
            // A display that is already set is reused, and no Xvfb is started.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                return;
            }
            // Xvfb takes a free display and writes its number once it accepts clients.
            int self = Process.GetCurrentProcess().Id;
            // -displayfd 3 with 3>&1 sends the display number to the shell's standard output,
            // which this process reads, while Xvfb's own output goes to /dev/null. The loop checks
            // once a second and kills Xvfb once this test process, found by its PID, or Xvfb
            // itself has gone.
            string script = "/usr/bin/Xvfb -displayfd 3 -screen 0 1024x768x24 -nolisten tcp 3>&1 >/dev/null 2>&1 & x=$!; "
                + "while kill -0 " + self + " 2>/dev/null && kill -0 $x 2>/dev/null; do sleep 1; done; kill $x 2>/dev/null";
            // The script is handed to sh -c inside double quotes; it contains none of its own.
            Process display = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until Xvfb reports its number, e.g. 1 gives DISPLAY=:1; having it
            // set also makes any later call return early instead of starting a second display.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display.StandardOutput.ReadLine());
        }
    }

    /// <summary>The application's stand-in discovers, registers and runs the demo plug-ins and opens their dialogs.</summary>
    public class PluginHostTests : IClassFixture<PluginHost>
    {
        private readonly PluginHost host;

        /// <summary>
        /// xUnit creates one PluginHost for all tests of this class and passes in that same
        /// instance, so they share one host process and model folder.
        /// </summary>
        public PluginHostTests(PluginHost host)
        {
            this.host = host;
        }

        [Fact]
        public void TheModelPluginRunsWithItsPickedInputAndTheValuesAppliedInItsDialog()
        {
            // The bolt lists offer the catalog's bolts: size 24 only once standard 7990 is picked.
            File.WriteAllLines(Path.Combine(host.ModelFolder, "bolts.txt"), new[] { "8.8XOX;20;BOLT;50", "7990;24;BOLT;70" });
            // Read by the host for the dialog request: each name=value line names a BeamForm
            // control and its value, and the last line names its apply button.
            File.WriteAllLines(Path.Combine(host.ModelFolder, "Demo.Beam.dialog"), new[] { "length=2500", "name=B7", "count=3", "tall=True", "bolt=7990", "boltsize=24", "apply" });
            // Two points, (0, 0, 0) and (6000, 0, 0), after their count; the second point's X,
            // 6000, becomes end.X in Beam.Run.
            File.WriteAllText(Path.Combine(host.ModelFolder, "Demo.Beam.input"), "2 0 0 0 6000 0 0");

            // The dialog request comes first, so the values applied there are the ones the run
            // then reads.
            Assert.Equal("dialog Demo.Beam: done", host.Request("dialog Demo.Beam"));
            Assert.Equal("run Demo.Beam: done", host.Request("run Demo.Beam"));
            // The order follows Beam.Run's join: length, name, count, tall, bolt, bolt size, end
            // X; the ticked box comes through as 1 because BeamData.Tall is an int.
            Assert.Equal("2500 B7 3 1 7990 24 6000", File.ReadAllText(Path.ChangeExtension(host.PluginAssembly, "beam")));
        }

        [Fact]
        public void TheDrawingPluginRunsAndAPluginWithTwoPublicConstructorsIsRefused()
        {
            // One point at (10, 20, 0) picked in view 42; Mark writes only that view ID.
            File.WriteAllText(Path.Combine(host.ModelFolder, "Demo.Mark.input"), "1 10 20 0 view 42");

            Assert.Equal("run Demo.Mark: done", host.Request("run Demo.Mark"));
            Assert.Equal("42", File.ReadAllText(Path.ChangeExtension(host.PluginAssembly, "mark")));
            // Twice has two public constructors, and the host answers refused instead of running
            // it.
            Assert.Equal("run Demo.Twice: refused", host.Request("run Demo.Twice"));
        }
    }
}
