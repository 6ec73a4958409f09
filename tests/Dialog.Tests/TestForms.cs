using System.Windows.Forms;

namespace GarlaDor.Dialog.Tests
{
    /// <summary>
    /// A plug-in dialog as a plug-in writes one: a length field (a Distance attribute) with its
    /// selection check box. Each test uses its own subclass, since dialogs register once per type.
    /// </summary>
    public class LengthForm : PluginFormBase
    {
        public readonly TextBox Length = new TextBox();
        public readonly CheckBox LengthSelected = new CheckBox();

        public LengthForm()
        {
            structuresExtender.SetAttributeName(Length, "length");
            structuresExtender.SetAttributeTypeName(Length, "Distance");
            structuresExtender.SetAttributeName(LengthSelected, "length");
            structuresExtender.SetIsFilter(LengthSelected, true);
            Controls.Add(LengthSelected);
            Controls.Add(Length);
        }

        public void PressApply() => Apply();

        public void PressModify() => Modify();
    }

    public class ApplyForm : LengthForm { }

    /// <summary>Adds a combo bound by its SelectedIndex to an Integer attribute.</summary>
    public class SaveLoadForm : LengthForm
    {
        public readonly ComboBox Kind = new ComboBox();

        public SaveLoadForm()
        {
            Kind.Items.AddRange(new object[] { "a", "b", "c" });
            structuresExtender.SetAttributeName(Kind, "kind");
            structuresExtender.SetAttributeTypeName(Kind, "Integer");
            structuresExtender.SetBindPropertyName(Kind, "SelectedIndex");
            Controls.Add(Kind);
        }
    }
}
