// Stand-in for the CAD application's plug-in dialog side (part 019's entry points): dialog definitions and values kept by dialog name, the applied values handed to the plug-in, attribute files in the model folder; and a user at a plug-in's dialog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GarlaDor.Dialog;
using GarlaDor.DialogInternal;
using GarlaDor.Internal;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        /// <summary>The log of what only the application does (Get and Modify of the selected objects).</summary>
        private const string DialogLogFile = "dialogs.log";

        /// <summary>Decimals of the units the dialogs show.</summary>
        private const int UnitDecimals = 2;

        /// <summary>
        /// By dialog name: its attribute definitions, its current values and the values last
        /// applied (which its plug-in runs with). Values go to the dialog set active last.
        /// </summary>
        private readonly Dictionary<string, List<dotdiaAttributeDefinition_t>> dialogDefinitions = new Dictionary<string, List<dotdiaAttributeDefinition_t>>();
        private readonly Dictionary<string, Dictionary<string, dotdiaAttributeValue_t>> dialogValues = new Dictionary<string, Dictionary<string, dotdiaAttributeValue_t>>();
        private readonly Dictionary<string, Dictionary<string, dotdiaAttributeValue_t>> appliedValues = new Dictionary<string, Dictionary<string, dotdiaAttributeValue_t>>();
        private string activeDialog = string.Empty;

        /// <summary>The application's main window (hidden), which owns the dialogs, and its user interface thread.</summary>
        private Form mainFrame;
        private int mainFrameHandle;

        partial void RegisterDialogs()
        {
            Register("dotExportSetActiveDialog", (name, unused) =>
            {
                activeDialog = Marshal.PtrToStringAnsi(name);
                return 1;
            });
            Register("dotExportRegisterDialog", (name, unused) =>
            {
                dialogDefinitions[Marshal.PtrToStringAnsi(name)] = new List<dotdiaAttributeDefinition_t>();
                return 1;
            });
            Register("dotExportAddAttribute", Struct((ref dotdiaAttributeDefinition_t definition) =>
            {
                if (!dialogDefinitions.TryGetValue(definition.dialogName, out List<dotdiaAttributeDefinition_t> definitions))
                {
                    return 0;
                }
                definitions.Add(definition);
                return 1;
            }));
            Register("dotExportSetDialogToggles", (toggles, unused) => 1);
            Register("dotExportSetDialogValue", (name, value) =>
            {
                DialogValues(activeDialog)[Marshal.PtrToStringAnsi(name)] = Marshal.PtrToStructure<dotdiaAttributeValue_t>(value);
                return 1;
            });
            Register("dotExportGetDialogValue", (name, value) =>
            {
                if (!DialogValues(activeDialog).TryGetValue(Marshal.PtrToStringAnsi(name), out dotdiaAttributeValue_t stored))
                {
                    return 0;
                }
                Marshal.StructureToPtr(stored, value, false);
                return 1;
            });
            Register("dotExportStoreAppliedValues", (name, unused) =>
            {
                string dialog = Marshal.PtrToStringAnsi(name);
                appliedValues[dialog] = new Dictionary<string, dotdiaAttributeValue_t>(DialogValues(dialog));
                return 1;
            });
            // Get and Modify act on the objects selected in the model: the application's part.
            Register("dotExportGetCB", (unused, unused2) => LogDialog("get " + activeDialog));
            Register("dotExportModifyCB", (unused, unused2) => LogDialog("modify " + activeDialog));
            Register("dotExportFindAttributeFile", (name, path) =>
            {
                string file = Path.Combine(ModelFolder, "attributes", Marshal.PtrToStringAnsi(name));
                if (!File.Exists(file))
                {
                    return 0;
                }
                Marshal.WriteIntPtr(path, Marshal.StringToCoTaskMemAnsi(file));
                return 1;
            });
            Register("dotExportGetModelPath", (path, unused) =>
            {
                Marshal.WriteIntPtr(path, Marshal.StringToCoTaskMemAnsi(ModelFolder));
                return 1;
            });
            Register("dotExportGetUnitDecimals", (unitType, unused) => UnitDecimals);
            Register("dotExportGetMainFrameHandle", (handle, unused) =>
            {
                Marshal.WriteInt32(handle, mainFrameHandle);
                return mainFrame == null ? 0 : 1;
            });
        }

        /// <summary>The main window, made at first need on a user interface thread that then runs its message loop.</summary>
        private Form MainFrame()
        {
            if (mainFrame == null)
            {
                var made = new ManualResetEvent(false);
                var user = new Thread(() =>
                {
                    var frame = new Form { Text = "GarlaDorHost" };
                    mainFrameHandle = frame.Handle.ToInt32();
                    mainFrame = frame;
                    made.Set();
                    System.Windows.Forms.Application.Run();
                }) { IsBackground = true };
                user.SetApartmentState(ApartmentState.STA);
                user.Start();
                made.WaitOne();
            }
            return mainFrame;
        }

        /// <summary>Loads the dialog plug-ins, as the application does at start.</summary>
        private void StartDialogs()
        {
            foreach (string error in Dialogs.LoadPluginDialogs())
            {
                LogDialog(error);
            }
        }

        /// <summary>The values last applied in the dialog, by attribute name.</summary>
        private IEnumerable<KeyValuePair<string, dotdiaAttributeValue_t>> AppliedValues(string dialog)
        {
            return dialog != null && appliedValues.TryGetValue(dialog, out Dictionary<string, dotdiaAttributeValue_t> values) ? values : Enumerable.Empty<KeyValuePair<string, dotdiaAttributeValue_t>>();
        }

        private Dictionary<string, dotdiaAttributeValue_t> DialogValues(string dialog)
        {
            if (!dialogValues.TryGetValue(dialog, out Dictionary<string, dotdiaAttributeValue_t> values))
            {
                dialogValues[dialog] = values = new Dictionary<string, dotdiaAttributeValue_t>();
            }
            return values;
        }

        private int LogDialog(string line)
        {
            File.AppendAllText(Path.Combine(ModelFolder, DialogLogFile), line + Environment.NewLine);
            return 1;
        }

        /// <summary>
        /// A user at the plug-in's dialog (the dialog its definition names): the dialog is opened
        /// as the application opens it, on the main window's user interface thread; the model folder's
        /// NAME.dialog says what the user does, a line each: "CONTROL=TEXT" types the text into the
        /// control (a check box takes True or False; of a list, the item of that text is picked),
        /// "CONTROL" clicks it (e.g. the dialog's Apply button); then the dialog is closed. Answers done, or not found (no such dialog loaded).
        /// </summary>
        private string RunDialog(string plugin)
        {
            if (!pluginDefinitions.TryGetValue(plugin, out dotPluginDefinition_t definition))
            {
                return "not found";
            }
            string actionsFile = Path.Combine(ModelFolder, plugin + ".dialog");
            string[] actions = File.Exists(actionsFile) ? File.ReadAllLines(actionsFile) : new string[0];
            string result = null;
            MainFrame().Invoke((Action)(() =>
            {
                try
                {
                    if (!(Dialogs.OpenPluginDialog(definition.UIDescription) is Form form))
                    {
                        result = "not found";
                        return;
                    }
                    foreach (string action in actions.Where(action => action.Trim().Length > 0))
                    {
                        string[] parts = action.Split(new[] { '=' }, 2);
                        Control control = form.Controls.Find(parts[0].Trim(), true).First();
                        if (parts.Length == 1)
                        {
                            (control as Button)?.PerformClick();
                        }
                        else if (control is CheckBox box)
                        {
                            box.Checked = bool.Parse(parts[1]);
                        }
                        else if (control is ComboBox list && list.FindStringExact(parts[1]) >= 0)
                        {
                            list.SelectedIndex = list.FindStringExact(parts[1]);
                        }
                        else
                        {
                            control.Text = parts[1];
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                    Dialogs.ClosePluginDialog(definition.UIDescription);
                    result = "done";
                }
                catch (Exception e)
                {
                    result = "failed: " + e.Message;
                }
            }));
            return result;
        }
    }
}
