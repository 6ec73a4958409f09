/*
 * Runs the dialog jobs from their start against a freshly installed DialogFake. Install hands the
 * fake to the dialog assembly, so each test starts with empty values, definitions and calls and a
 * new model folder. Form tests register attributes through InitializeForm. They read standard or
 * named files from the model's attributes folder, then push values to the host with modify, apply
 * or save. The fake's Values, Definitions and Calls show what crossed to the host. The storage,
 * localization and attribute-type tests check the same paths without a full dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarlaDor.Datatype;
using GarlaDor.DialogInternal;
using Xunit;

namespace GarlaDor.Dialog.Tests
{
    /// <summary>The dialog jobs, each from its start, with the host's side answered by DialogFake.</summary>
    public sealed class DialogJobTests
    {
        /// <summary>
        /// Writes the dialog's standard file as "standard." followed by the form's full type name
        /// and ".xml", inside the config root the loader requires. It goes in the attributes
        /// folder, where the fake's ExportFindAttributeFile looks up names.
        /// </summary>
        private static string StandardFile(DialogFake fake, Type form, string content)
        {
            string path = Path.Combine(fake.ModelFolder, "attributes", "standard." + form.FullName + ".xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><config>" + content + "</config>");
            return path;
        }

        [DisplayFact]
        public void PluginDialogRegistersLoadsStandardFileAndAppliesItsValues()
        {
            Display.Ensure();
            DialogFake fake = DialogFake.Install();
            // The file sets length to 1500 and its toggle, sel:length, to False, so the form is
            // expected to show the value with the checkbox cleared.
            StandardFile(fake, typeof(ApplyForm), "<attribute name=\"length\">1500</attribute><attribute name=\"sel:length\">False</attribute>");

            // As the dialog handler opens a WinForms plug-in dialog (the handler itself also names
            // the WPF window types, which Mono cannot load).
            ApplyForm form = new ApplyForm();
            // The storage is given before InitializeForm, which registers the attributes and loads
            // the standard file through it.
            form.SetModelDataStorage(new DialogDataStorage());
            form.InitializeForm();

            // Exactly one definition is registered: length, with its sel:length toggle, value and
            // field type 1, and the form's full name as the dialog.
            dotdiaAttributeDefinition_t definition = Assert.Single(fake.Definitions);
            Assert.Equal(("length", "sel:length", 1, 1, typeof(ApplyForm).FullName),
                (definition.name, definition.toggleName, definition.valueType, definition.fieldType, definition.dialogName));
            // The loaded 1500 is shown with two decimals, matching the fake's UnitDecimals default
            // of 2.
            Assert.Equal("1500.00", form.Length.Text);
            Assert.False(form.LengthSelected.Checked);
            Assert.Equal(dotdiaAttributeDataType_e.Double, fake.Values["length"].type);
            Assert.Equal(1500, fake.Values["length"].doubleValue);
            // Loading the standard file ends with the applied values stored for this dialog's
            // name.
            Assert.Contains("applied " + typeof(ApplyForm).FullName, fake.Calls);

            // PressModify sends the edited text to the host as a double, and the modify callback
            // is the last call recorded.
            form.Length.Text = "2000";
            form.PressModify();
            Assert.Equal(2000, fake.Values["length"].doubleValue);
            Assert.Equal("modify", fake.Calls.Last());

            // A second dialog of the type (the handler's temporary load) reads the values the host
            // holds instead of registering again.
            using (ApplyForm temporary = new ApplyForm())
            {
                // A dialog with temporary storage reads the 2000 the host holds. Definitions stays
                // at one entry, so no second registration happened.
                temporary.SetTemporaryDataStorage(new DialogDataStorage());
                temporary.InitializeForm();
                Assert.Equal(2000, ((Distance)temporary.GetAttributeManager()["length"].Value).Millimeters);
                Assert.Single(fake.Definitions);
            }
            // The first form is not in a using block, so it is disposed here after the temporary
            // one.
            form.Dispose();
        }

        [DisplayFact]
        public void AttributeFileIsSavedToTheModelAndLoadedBack()
        {
            Display.Ensure();
            DialogFake fake = DialogFake.Install();
            using (SaveLoadForm form = new SaveLoadForm())
            {
                form.SetModelDataStorage(new DialogDataStorage());
                form.InitializeForm();

                // The three controls get values that differ from those set later, so LoadValues
                // can be seen restoring each one.
                form.Length.Text = "2500";
                form.LengthSelected.Checked = true;
                form.Kind.SelectedIndex = 2;
                form.SaveValues("mine");
                // A named save goes to "name.<form full type name>.xml" in the model's attributes
                // folder, and the value is written without unit decimals.
                string path = Path.Combine(fake.ModelFolder, "attributes", "mine." + typeof(SaveLoadForm).FullName + ".xml");
                Assert.Contains("<attribute name=\"length\">2500</attribute>", File.ReadAllText(path));
                // Applying stores the values with the host, which is what the reopened form below
                // reads.
                form.PressApply();

                form.Length.Text = "1";
                form.LengthSelected.Checked = false;
                form.Kind.SelectedIndex = 0;
                Assert.True(form.LoadValues("mine"));
                Assert.Equal("2500", form.Length.Text);
                Assert.True(form.LengthSelected.Checked);
                Assert.Equal(2, form.Kind.SelectedIndex);
                // The fake finds no file for this name, so LoadValues reports false.
                Assert.False(form.LoadValues("missing"));
            }

            // Reopened, the dialog shows the applied values again.
            using (SaveLoadForm form = new SaveLoadForm())
            {
                // This form is initialized without SetModelDataStorage and still shows Kind 2,
                // which the apply above stored with the host.
                form.InitializeForm();
                Assert.Equal(2, form.Kind.SelectedIndex);
            }
        }

        [Fact]
        public void DialogValuesAreSetAndReadBackThroughTheHost()
        {
            // Storage is used with no form: SetVariable writes through to the fake's Values under
            // the attribute name.
            DialogFake fake = DialogFake.Install();
            DialogDataStorage storage = new DialogDataStorage();

            storage.SetVariable("length", new Distance(10));
            Assert.Equal(10, fake.Values["length"].doubleValue);

            // The user changes the value in the host's dialog.
            fake.Values["length"] = new dotdiaAttributeValue_t { type = dotdiaAttributeDataType_e.Double, doubleValue = 20 };
            // After the host-side change, GetVariable returns the host's 20 rather than the 10 set
            // earlier.
            Assert.Equal(new Distance(20).Millimeters, ((Distance)storage.GetVariable("length")).Millimeters);
            // The fake returns 0 for a name it never stored, and the storage gives null.
            Assert.Null(storage.GetVariable("never set"));
        }

        [Fact]
        public void LocalizationTranslatesFromItsFileByLanguage()
        {
            string file = Path.Combine(Path.GetTempPath(), "DialogTests-" + Guid.NewGuid().ToString("N") + ".ail");
            // Each entry line is a key, a language code and the text, separated by tabs. The line
            // starting with "#" holds no translation.
            File.WriteAllLines(file, new[] { "# dialog strings", "albl_Save\tfin\tTallenna", "albl_Save\tdeu\tSpeichern" });

            Localization localization = new Localization(file, "fin");
            Assert.Equal("Tallenna", localization.GetText("albl_Save"));
            // A key missing from the file comes back unchanged, as does every key once Language is
            // "NONE".
            Assert.Equal("albl_Unknown", localization.GetText("albl_Unknown"));
            localization.Language = "NONE";
            Assert.Equal("albl_Save", localization.GetText("albl_Save"));
        }

        [DisplayFact]
        public void LocalizeTranslatesTheTextsOfAFormsControls()
        {
            Display.Ensure();
            string file = Path.Combine(Path.GetTempPath(), "DialogTests-" + Guid.NewGuid().ToString("N") + ".ail");
            File.WriteAllLines(file, new[] { "albl_Save\tdeu\tSpeichern" });
            Localization localization = new Localization(file, "deu");
            using (Form form = new Form())
            {
                Label label = new Label { Text = "albl_Save" };
                form.Controls.Add(label);
                // Each control's current text is used as the lookup key, so a label reading
                // albl_Save gets the German text.
                localization.Localize(form);
                Assert.Equal("Speichern", label.Text);

                // With no language the texts stay as they are.
                Label plain = new Label { Text = "Save as" };
                // Added after the first Localize and translated with no language, this label keeps
                // its text.
                form.Controls.Add(plain);
                localization.Language = "NONE";
                localization.Localize(form);
                Assert.Equal("Save as", plain.Text);
            }
        }

        [DisplayFact]
        public void AttributeTypeIsLoadedFromTheDatatypeAssemblyByName()
        {
            Display.Ensure();
            using (TextBox box = new TextBox { Name = "box" })
            {
                // The extender gives the box an attribute name and a lowercase type name,
                // "distance", which DialogTag resolves to the Distance type. The tag prints as
                // value:name(full type name).
                StructuresExtender extender = new StructuresExtender();
                extender.SetAttributeName(box, "length");
                extender.SetAttributeTypeName(box, "distance");
                DialogTag tag = DialogTag.Create(box, extender);
                Assert.Equal(typeof(Distance), tag.Type);
                Assert.Equal("value:length(GarlaDor.Datatype.Distance)", tag.ToString());
            }
        }
    }
}
