using System.Windows.Forms;

namespace LocalizeForm
{
    /// <summary>
    /// The localization of the dialog controls that have no dialog base to take one from (the
    /// component catalog form, the WPF save/load control): one 019 Localization with the default
    /// dialog strings file, in the language of the settings.
    /// </summary>
    internal static class Localization
    {
        private static readonly GarlaDor.Dialog.Localization SharedLocalization = new GarlaDor.Dialog.Localization(
            GarlaDor.Dialog.Localization.DefaultLocalizationFile, GarlaDor.Datatype.Settings.GetValue("language") as string);

        /// <summary>Localizes the control and its children.</summary>
        public static void Localize(Control control)
        {
            SharedLocalization.Localize(control);
        }

        /// <summary>The translation of the name, or the name itself when it has none.</summary>
        public static string GetText(string name)
        {
            return SharedLocalization.GetText(name);
        }
    }
}
