/*
 * Lets the designer pick a property name from a drop-down. EditValue lists the sorted names of the
 * edited control's public properties that can be both read and written, shows them in a
 * FilteredListBox through the editor service, and returns the one chosen. GetEditStyle asks for
 * the drop-down only when an instance is being edited.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Designer drop-down for BindPropertyName: offers the public read-write properties of the
    /// control being edited, in the FilteredListBox that AttributeTypeNameEditor also uses.
    /// </summary>
    public class BindPropertyNameEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Control control = context?.Instance as Control;
            IWindowsFormsEditorService editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without a Control instance or the editor service, the incoming value comes back
            // unchanged.
            if (control != null && editorService != null)
            {
                FilteredListBox listBox = new FilteredListBox();
                // Choosing an item closes the drop-down, which lets DropDownControl return.
                listBox.ItemSelectionDone += (sender, e) => editorService.CloseDropDown();
                listBox.Items = control.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).Select(p => p.Name).OrderBy(n => n).ToArray();
                listBox.SelectedItem = value as string;
                editorService.DropDownControl(listBox);
                value = listBox.SelectedItem;
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return context?.Instance != null ? UITypeEditorEditStyle.DropDown : base.GetEditStyle(context);
        }
    }
}
