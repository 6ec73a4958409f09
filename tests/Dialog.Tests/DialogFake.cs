using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GarlaDor.DialogInternal;
using GarlaDor.RemotingHelper;
using Xunit;

namespace GarlaDor.Dialog.Tests
{
    /// <summary>
    /// The host's dialog side answering in-process: dialog values kept by name, attribute files
    /// found in and saved to the attributes folder of a model folder, and the calls recorded.
    /// </summary>
    public class DialogFake : GenericDelegateFake<ReturnDefaultStrategy>, ICDelegate
    {
        public readonly string ModelFolder = Path.Combine(Path.GetTempPath(), "DialogTests-" + Guid.NewGuid().ToString("N"));
        public readonly Dictionary<string, dotdiaAttributeValue_t> Values = new Dictionary<string, dotdiaAttributeValue_t>();
        public readonly List<dotdiaAttributeDefinition_t> Definitions = new List<dotdiaAttributeDefinition_t>();
        public readonly List<string> Calls = new List<string>();
        public int UnitDecimals = 2;

        public DialogFake()
        {
            Directory.CreateDirectory(Path.Combine(ModelFolder, "attributes"));
        }

        public override int ExportSetActiveDialog(string Name) { Calls.Add("active " + Name); return 1; }
        public override int ExportRegisterDialog(string Name) { Calls.Add("register " + Name); return 1; }
        public override int ExportAddAttribute(ref dotdiaAttributeDefinition_t Attribute) { Definitions.Add(Attribute); return 1; }
        public override int ExportSetDialogToggles(int ToggleValue) { Calls.Add("toggles " + ToggleValue); return 1; }
        public override int ExportStoreAppliedValues(string dialogName) { Calls.Add("applied " + dialogName); return 1; }
        public override int ExportModifyCB() { Calls.Add("modify"); return 1; }
        public override int ExportGetUnitDecimals(dotdiaUnitTypes_e UnitType) => UnitDecimals;
        public override int ExportGetModelPath(ref string Path) { Path = ModelFolder; return 1; }

        public override int ExportSetDialogValue(string Name, ref dotdiaAttributeValue_t Value)
        {
            Values[Name] = Value;
            return 1;
        }

        public override int ExportGetDialogValue(string Name, ref dotdiaAttributeValue_t Value)
        {
            dotdiaAttributeValue_t stored;
            if (!Values.TryGetValue(Name, out stored))
                return 0;
            Value = stored;
            return 1;
        }

        public override int ExportFindAttributeFile(string pFileName, ref string FullFilePath)
        {
            string path = Path.Combine(ModelFolder, "attributes", pFileName);
            if (!File.Exists(path))
                return 0;
            FullFilePath = path;
            return 1;
        }

        public new bool ProcessValueChangedEvent(IntPtr Handle, string Parameter)
        {
            Calls.Add("changed " + Handle + " " + Parameter);
            return true;
        }

        public new bool FreeDialogOwnerHandle(ref IntPtr Handle)
        {
            Calls.Add("free " + Handle);
            Handle = IntPtr.Zero;
            return true;
        }

        /// <summary>Makes a fake and gives it to the dialog assembly.</summary>
        public static DialogFake Install()
        {
            DialogFake fake = new DialogFake();
            CDelegateSetter.SetInstanceForUnitTesting(fake);
            return fake;
        }
    }

    /// <summary>
    /// WinForms under Mono needs an X display: the one in DISPLAY, or else an Xvfb started for the
    /// test run by Display.Ensure (a watcher ends it when the test process is gone). Without
    /// either, the tests that make controls are skipped.
    /// </summary>
    public sealed class DisplayFactAttribute : FactAttribute
    {
        public DisplayFactAttribute()
        {
            if (!Display.Possible)
                Skip = "Needs an X display (DISPLAY, or Xvfb installed) for WinForms controls under Mono";
        }
    }

    public static class Display
    {
        private static readonly object Gate = new object();
        private static bool started;

        public static bool Possible => Type.GetType("Mono.Runtime") == null
            || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")) || File.Exists("/usr/bin/Xvfb");

        /// <summary>Call before making the first control.</summary>
        public static void Ensure()
        {
            lock (Gate)
            {
                if (started || Type.GetType("Mono.Runtime") == null || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                    return;
                // Xvfb takes a free display and writes its number once it accepts clients.
                int self = Process.GetCurrentProcess().Id;
                string script = "/usr/bin/Xvfb -displayfd 3 -screen 0 1024x768x24 -nolisten tcp 3>&1 >/dev/null 2>&1 & x=$!; "
                    + "while kill -0 " + self + " 2>/dev/null && kill -0 $x 2>/dev/null; do sleep 1; done; kill $x 2>/dev/null";
                Process display = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + display.StandardOutput.ReadLine());
                started = true;
            }
        }
    }
}
