using System;
using System.Windows.Forms;
using GarlaDor.Dialog.UIControls;

namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// Control for setting attribute values as a RadioButton components
    /// </summary>
    public class BindableRadioButton : System.Windows.Forms.RadioButton
    {
        /// <summary>
        /// FormBase object found from control hierarchy.
        /// Form containing BindableRadioButons will be FormBase derived
        /// </summary>
        private FormBase _FormBase;

        /// <summary>
        /// Checked value, in design mode defaults to False
        /// Set the form to BindableRadioButton for the value to be used from file.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new bool Checked
        {
            // Hides the base Checked so that setting it from code also writes the value into the
            // form's attributes, not only into the control.
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                SetAttributeValue(value);
            }
        }

        /// <summary>
        /// OnCreateControl overriden for FormBase Control lookup
        /// </summary>
        protected override void OnCreateControl()
        {
            // The lookup is skipped in the designer, where no FormBase host exists and throwing
            // would break the design surface.
            if (!DesignMode)
            {
                // Find System.Windows.Form instance from Control hierarhy
                if (Parent != null)
                {
                    // Walks up through nested containers such as panels and group boxes until the
                    // first FormBase ancestor is reached.
                    Control ParentControl = Parent;
                    while (ParentControl != null)
                    {
                        if (ParentControl is FormBase)
                        {
                            _FormBase = ParentControl as FormBase;
                            break;
                        }
                        ParentControl = ParentControl.Parent;
                    }
                }

                // A missing FormBase is treated as a setup error, because without it no checked
                // state could ever be stored.
                if (_FormBase == null)
                {
                    throw new Exception("The parents hierarchy of the BindableRadioButton must contain a form derived from FormBase");
                }
            }
            base.OnCreateControl();
        }
        /// <summary>
        /// OnCheckedChanged event handler, stores the control value if is the parentform bindable
        /// </summary>
        /// <param name="EventArgs"></param>
        protected override void OnCheckedChanged(EventArgs EventArgs)
        {
            // Fires for both the newly checked and the newly unchecked button of a group, so each
            // one stores its own state.
            SetAttributeValue(base.Checked);
            base.OnCheckedChanged(EventArgs);
        }
        /// <summary>
        /// When clicked the onclick event handler can save the value position in mouse up event
        /// even the if the value of radio button is already set as checked.
        /// </summary>
        /// <param name="EventArgs"></param>
        protected override void OnClick(EventArgs EventArgs)
        {
            // Clicking an already checked button raises no CheckedChanged, so true is stored here
            // as well.
            SetAttributeValue(true);
            base.OnClick(EventArgs);
        }
        /// <summary>
        /// Setting the attribute file value.
        /// </summary>
        /// <param name="Value"></param>
        private void SetAttributeValue(bool Value)
        {
            // Calls made before OnCreateControl has found the form do nothing, so values set
            // during form construction are not stored.
            if ((_FormBase != null) && !DesignMode)
            {
                _FormBase.SetAttributeValue(this, Value);
            }
        }
    }
}
