using System;
using System.Windows;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Shows an error to the user of a dialog.
    /// </summary>
    internal static class ErrorDialog
    {
        /// <summary>How grave the error is.</summary>
        public enum Severity
        {
            ERROR,
        }

        /// <summary>Shows the message with its details in a message box.</summary>
        public static void Show(string message, string details, Severity severity)
        {
            MessageBox.Show(message + Environment.NewLine + details, severity.ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
