/*
 * A WPF binding to the entry "[name]" on the window localization singleton, one-way; if getting
 * that instance throws, the designer localization becomes the source instead.
 */
using System;
using System.Windows.Data;

namespace GarlaDor.Dialog
{
    public class LocExtension : Binding
    {
        internal WindowLocalization WindowLocalization
        {
            get { return WindowLocalization.Instance; }
        }

        public LocExtension(String name) : base("[" + name + "]")
        {
            Mode = BindingMode.OneWay;
            try
            {
                Source = WindowLocalization.Instance;
            }
            catch (Exception)
            {
                Source = DesignerWindowLocalization.Instance;
            }
        }
    }
}
