using GarlaDor.DialogInternal;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Shows the application's help.
    /// </summary>
    internal static class HelpViewer
    {
        /// <summary>Asks the application to show the help topic; true when it did.</summary>
        public static bool DisplayHelpTopic(string topic)
        {
            return DelegateProxy.Delegate.DisplayHtmlHelpTopic(topic);
        }
    }
}
