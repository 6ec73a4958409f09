// Stand-in for the CAD application's plug-in side (part 020's entry points): it registers the plug-ins of the extension folders at start, keeps their definitions, input and attribute values, and runs one when asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using GarlaDor.DialogInternal;
using GarlaDor.Internal;
using Plugins = GarlaDor.Internal.Plugins;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        /// <summary>Items in one dotPluginInput_t (its arrays' length) and in one dotPluginAttributes*_t.</summary>
        private const int InputItems = 99, AttributeItems = 10;

        /// <summary>The registered plug-ins by name, and which of them are drawing plug-ins.</summary>
        private readonly Dictionary<string, dotPluginDefinition_t> pluginDefinitions = new Dictionary<string, dotPluginDefinition_t>();
        private readonly HashSet<string> drawingPlugins = new HashSet<string>();

        /// <summary>The running plug-in: its name, its identifier and its input, one definition an InputSequence.</summary>
        private readonly List<PluginInput> pluginInput = new List<PluginInput>();
        private string runningPlugin;
        private int pluginId;
        private readonly Dictionary<int, string> connectionCodes = new Dictionary<int, string>();

        /// <summary>
        /// Registration, input (kept per InputSequence, whether the plug-in sends it or the user's
        /// picks give it), the running plug-in's identifier and attributes (the values last applied
        /// in its dialog, ten a call). Plug-in results are answered as done.
        /// </summary>
        partial void RegisterPlugins()
        {
            RegisterSettings();
            Register("dotExportAddPlugin", (definition, connectionType) => AddPlugin(definition, false));
            Register("dotDrawingExportAddPlugin", (definition, unused) => AddPlugin(definition, true));
            Register("dotExportSetInput", Struct<dotPluginInput_t>(SetInput));
            Register("dotDrawingExportSetPluginInput", Struct<dotPluginInput_t>(SetInput));
            Register("dotExportGetInput", Struct<dotPluginInput_t>(GetInput));
            Register("dotDrawingExportGetPluginInput", Struct<dotPluginInput_t>(GetInput));
            // The ends of input and of a run, and the client that defines input: nothing to keep.
            Register("dotExportSignalInputEnded", (unused, unused2) => 1);
            Register("dotDrawingExportCurrentDefineInputClientId", (client, unused) => 1);
            Register("dotDrawingExportDefineInputCompleted", (client, unused) => 1);
            Register("dotDrawingExportPluginRunCompleted", (client, unused) => 1);
            Register("dotExportGetPluginId", (unused, unused2) => pluginId);
            Register("dotExportGetPluginName", Struct((ref dotPluginName_t name) =>
            {
                name.Name = runningPlugin;
                return runningPlugin == null ? 0 : 1;
            }));
            Register("dotExportGetPluginBaseDirectory", Struct((ref dotPluginBaseDirectory_t directory) =>
            {
                directory.PluginBaseDirectory = Plugins.GetPluginBaseDirectory();
                return 1;
            }));
            Register("dotExportSetPluginResult", (result, unused) => 1);
            Register("dotExportExecutePluginResult", (result, unused) => 1);
            // A connection's code, kept by its identifier.
            Register("dotExportSetConnectionCode", Struct((ref dotConnectionCode_t code) =>
            {
                connectionCodes[code.ID] = code.Code;
                return 1;
            }));
            Register("dotExportGetConnectionCode", Struct((ref dotConnectionCode_t code) => connectionCodes.TryGetValue(code.ID, out code.Code) ? 1 : 0));
            Register("dotExportGetPluginIntAttributes", Struct(Attributes<dotPluginAttributesInt_t>(dotdiaAttributeDataType_e.Integer,
                (attributes, i, value) => ((int[])typeof(dotPluginAttributesInt_t).GetField("Values").GetValue(attributes))[i] = value.intValue)));
            Register("dotExportGetPluginDoubleAttributes", Struct(Attributes<dotPluginAttributesDouble_t>(dotdiaAttributeDataType_e.Double,
                (attributes, i, value) => ((double[])typeof(dotPluginAttributesDouble_t).GetField("Values").GetValue(attributes))[i] = value.doubleValue)));
            Register("dotExportGetPluginStringAttributes", Struct(Attributes<dotPluginAttributesString_t>(dotdiaAttributeDataType_e.String,
                (attributes, i, value) => typeof(dotPluginAttributesString_t).GetField("aValue" + i).SetValue(attributes, value.stringValue))));
        }

        /// <summary>
        /// As the application does once its host side serves: the plug-in part gets its delegate in
        /// this process (see UseDelegateInProcess), the plug-ins of the plug-in and extension folders
        /// are found and registered, and the dialog plug-ins are loaded.
        /// </summary>
        partial void StartPlugins()
        {
            UseDelegateInProcess(typeof(GarlaDor.PluginsInternal.Remoter).Assembly, "GarlaDor.PluginsInternal");
            Plugins.Run("UseDefaultAppDomain");
            StartDialogs();
        }

        /// <summary>"run NAME" runs the plug-in; "dialog NAME" opens its dialog (Dialogs.cs).</summary>
        partial void RunRequest(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            if (words.Length == 2 && words[0] == "run")
            {
                Console.WriteLine("run " + words[1] + ": " + RunPlugin(words[1]));
            }
            else if (words.Length == 2 && words[0] == "dialog")
            {
                Console.WriteLine("dialog " + words[1] + ": " + RunDialog(words[1]));
            }
        }

        /// <summary>
        /// In the application's own process the API's parts call the application directly
        /// (RemotingProxyHelper.IsTsProcess knows that process by its name, which the stand-in's
        /// is not), so calls that a part queues to the synchronization thread reach the
        /// application from there. The part is given the object its Remoter publishes, as there.
        /// </summary>
        private static void UseDelegateInProcess(Assembly part, string nameSpace)
        {
            object published = Activator.CreateInstance(part.GetType(nameSpace + ".CDelegate"), true);
            part.GetType(nameSpace + ".DelegateProxy").GetProperty("Delegate", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, published);
        }

        /// <summary>Keeps the plug-in's definition by its name; answers how many are registered.</summary>
        private int AddPlugin(IntPtr pointer, bool drawing)
        {
            dotPluginDefinition_t definition = Marshal.PtrToStructure<dotPluginDefinition_t>(pointer);
            pluginDefinitions[definition.Name] = definition;
            if (drawing)
            {
                drawingPlugins.Add(definition.Name);
            }
            return pluginDefinitions.Count;
        }

        /// <summary>
        /// Runs the plug-in as the application does: creates it (with its attributes), lets it
        /// define its input, takes the user's picks from NAME.input in the model folder when that
        /// file is there, and runs it. Answers done, failed (its run answered false) or refused
        /// (it could not be created).
        /// </summary>
        private string RunPlugin(string name)
        {
            pluginInput.Clear();
            runningPlugin = name;
            pluginId = ++model.LastId;
            try
            {
                if (!Plugins.InstantiateAndSetAsCurrentPlugin(name, null))
                {
                    return "refused";
                }
                Plugins.DefinePluginInput(false);
                string picks = Path.Combine(ModelFolder, name + ".input");
                if (File.Exists(picks))
                {
                    pluginInput.Clear();
                    pluginInput.AddRange(File.ReadAllLines(picks).Where(line => line.Trim().Length > 0).Select(line => PluginInput.Parse(line, drawingPlugins.Contains(name))));
                }
                bool done = Plugins.RunCurrent();
                Plugins.ResetCurrentPlugin();
                return done ? "done" : "failed";
            }
            finally
            {
                runningPlugin = null;
            }
        }

        /// <summary>Keeps one input definition, or the next part of one sent in parts (MoreObjectsLeft).</summary>
        private int SetInput(ref dotPluginInput_t input)
        {
            if (input.AllInputSet == 1)
            {
                return 1;
            }
            if (input.InputSequence >= pluginInput.Count)
            {
                pluginInput.Add(new PluginInput { Type = input.Type, ViewId = input.ViewId });
            }
            PluginInput kept = pluginInput[Math.Min(input.InputSequence, pluginInput.Count - 1)];
            for (int i = 0; i < input.NumItems; i++)
            {
                kept.Items.Add(new PluginInputItem { Id = input.IDs[i], X = input.aPointX[i], Y = input.aPointY[i], Z = input.aPointZ[i] });
            }
            return 1;
        }

        /// <summary>
        /// The kept definition of the InputSequence asked for (from 1); one longer than a struct
        /// holds goes in parts from nObjectToStart, MoreObjectsLeft telling that more follow.
        /// </summary>
        private int GetInput(ref dotPluginInput_t input)
        {
            if (input.InputSequence < 1 || input.InputSequence > pluginInput.Count)
            {
                return 0;
            }
            PluginInput kept = pluginInput[input.InputSequence - 1];
            int start = kept.Items.Count > InputItems ? input.nObjectToStart : 0;
            List<PluginInputItem> page = kept.Items.Skip(start).Take(InputItems).ToList();
            for (int i = 0; i < page.Count; i++)
            {
                input.IDs[i] = page[i].Id;
                input.aPointX[i] = page[i].X;
                input.aPointY[i] = page[i].Y;
                input.aPointZ[i] = page[i].Z;
            }
            input.Type = kept.Type;
            input.ViewId = kept.ViewId;
            input.NumItems = page.Count;
            input.MoreObjectsLeft = start + page.Count < kept.Items.Count ? 1 : 0;
            return 1;
        }

        /// <summary>
        /// The running plug-in's attribute values of one type, ten from nObjectToStart: those last
        /// applied in its dialog (the dialog its definition names).
        /// </summary>
        private StructHandler<T> Attributes<T>(dotdiaAttributeDataType_e type, Action<object, int, dotdiaAttributeValue_t> setValue)
        {
            return (ref T attributes) =>
            {
                object boxed = attributes;
                List<KeyValuePair<string, dotdiaAttributeValue_t>> values = runningPlugin != null && pluginDefinitions.TryGetValue(runningPlugin, out dotPluginDefinition_t definition)
                    ? AppliedValues(definition.UIDescription).Where(value => value.Value.type == type).ToList()
                    : new List<KeyValuePair<string, dotdiaAttributeValue_t>>();
                int start = (int)typeof(T).GetField("nObjectToStart").GetValue(boxed);
                List<KeyValuePair<string, dotdiaAttributeValue_t>> page = values.Skip(start).Take(AttributeItems).ToList();
                for (int i = 0; i < page.Count; i++)
                {
                    typeof(T).GetField("aName" + i).SetValue(boxed, page[i].Key);
                    setValue(boxed, i, page[i].Value);
                }
                typeof(T).GetField("NumItems").SetValue(boxed, page.Count);
                typeof(T).GetField("MoreObjectsLeft").SetValue(boxed, start + page.Count < values.Count ? 1 : 0);
                attributes = (T)boxed;
                return 1;
            };
        }

        /// <summary>One input definition: its type, its view (drawing plug-ins) and its objects or points.</summary>
        private sealed class PluginInput
        {
            public int Type;
            public int ViewId;
            public readonly List<PluginInputItem> Items = new List<PluginInputItem>();

            /// <summary>
            /// A line of the picks file: the plug-in's input type number, then the object
            /// identifiers (object types) or X Y Z of each point, and for a drawing plug-in
            /// "view ID" at the end.
            /// </summary>
            public static PluginInput Parse(string line, bool drawing)
            {
                List<string> words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ToList();
                var input = new PluginInput { Type = int.Parse(words[0], CultureInfo.InvariantCulture) };
                int view = words.IndexOf("view");
                if (view > 0)
                {
                    input.ViewId = int.Parse(words[view + 1], CultureInfo.InvariantCulture);
                    words.RemoveRange(view, 2);
                }
                bool objects = drawing ? input.Type == 5 : input.Type >= 4;
                double[] numbers = words.Skip(1).Select(word => double.Parse(word, CultureInfo.InvariantCulture)).ToArray();
                for (int i = 0; i < numbers.Length; i += objects ? 1 : 3)
                {
                    input.Items.Add(objects ? new PluginInputItem { Id = (int)numbers[i] } : new PluginInputItem { X = numbers[i], Y = numbers[i + 1], Z = numbers[i + 2] });
                }
                return input;
            }
        }

        private struct PluginInputItem
        {
            public int Id;
            public double X, Y, Z;
        }
    }
}
