using System;
using System.Collections.Generic;
using GarlaDor.DialogInternal;

namespace GarlaDor.Dialog
{
    /// <summary>The dialogs' shared settings, as the host hands them, and the plug-in dialogs the host opens and closes.</summary>
    public static class Dialogs
    {
        private static PluginLoader loader;
        private static readonly Dictionary<string, PluginDialogHandler> openDialogs = new Dictionary<string, PluginDialogHandler>();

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

        /// <summary>Loads the dialog plug-ins of the plug-in, extension and package folders; answers the load errors.</summary>
        public static List<string> LoadPluginDialogs()
        {
            loader = new PluginLoader(new Localization());
            loader.LoadDialogPlugins();
            return loader.Errors;
        }

        /// <summary>
        /// Opens the loaded plug-in dialog of the given full type name, localized, on the calling
        /// thread; answers the dialog (a form or window), or null when no such dialog is loaded.
        /// </summary>
        public static object OpenPluginDialog(string dialogName)
        {
            if (loader == null || !loader.PluginDialogs.TryGetValue(dialogName, out Type type))
                return null;
            PluginDialogHandler handler = new PluginDialogHandler(type);
            handler.InitializePluginDialog();
            handler.Localize();
            handler.Show();
            openDialogs[dialogName] = handler;
            return handler.Dialog;
        }

        /// <summary>Closes the plug-in dialog opened by OpenPluginDialog.</summary>
        public static void ClosePluginDialog(string dialogName)
        {
            if (openDialogs.TryGetValue(dialogName, out PluginDialogHandler handler))
            {
                handler.CloseDialog();
                openDialogs.Remove(dialogName);
            }
        }
    }
}
