using System.Windows;

namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// Helpers of the WPF dialog controls.
    /// </summary>
    internal static class WpfControlUtil
    {
        /// <summary>The window that holds the control, or null when it is in none.</summary>
        public static Window GetParentWindow(DependencyObject control)
        {
            return Window.GetWindow(control);
        }
    }
}
