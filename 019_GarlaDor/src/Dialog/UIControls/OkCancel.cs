using System;
using System.Windows.Forms;

namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// The OK and Cancel buttons at the bottom of a form: OK raises OkClicked, Cancel closes the form.
    /// </summary>
    internal class OkCancel : UserControl
    {
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        /// <summary>Lays out the two buttons at the left and right edges.</summary>
        public OkCancel()
        {
            okButton.Name = "okButton";
            okButton.Text = "albl_OK";
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            okButton.SetBounds(6, 4, 75, 23);
            okButton.Click += (sender, e) => OkClicked?.Invoke(this, e);
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "albl_Cancel";
            cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancelButton.SetBounds(Width - 81, 4, 75, 23);
            cancelButton.Click += (sender, e) => FindForm()?.Close();
            Controls.Add(okButton);
            Controls.Add(cancelButton);
        }

        /// <summary>Raised when the OK button is clicked.</summary>
        public event EventHandler OkClicked;
    }
}
