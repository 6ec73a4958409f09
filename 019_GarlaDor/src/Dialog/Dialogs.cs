using GarlaDor.DialogInternal;

namespace GarlaDor.Dialog
{
    /// <summary>The dialogs' shared settings, as the host hands them.</summary>
    public static class Dialogs
    {
        /// <summary>
        /// Sets the dialogs' language (the "language" setting): the one given, or when that is
        /// empty the host's dialog language.
        /// </summary>
        public static void SetSettings(string language)
        {
            if (string.IsNullOrEmpty(language))
            {
                dotdiaSettings_t settings = new dotdiaSettings_t();
                if (DelegateProxy.Delegate.ExportGetSettings(ref settings) == 0)
                    return;
                language = settings.Language;
            }
            GarlaDor.Datatype.Settings.SetValue("language", language);
        }
    }
}
