/*
 * Exposes the host application's main frame handle through IWin32Window. The handle comes from the
 * host once, when the static constructor builds the single shared instance. The other two methods
 * pass a name and a window handle to the host, to add or remove an external window.
 */
using System;
using System.Windows.Forms;

namespace GarlaDor.Dialog
{
    public class MainWindow : IWin32Window
    {
        public static readonly MainWindow Frame;
        private readonly IntPtr _handle;

        static MainWindow()
        {
            Frame = new MainWindow();
        }

        private MainWindow()
        {
            int handleInt = 0;
            GarlaDor.DialogInternal.DelegateProxy.Delegate.ExportGetMainFrameHandle(ref handleInt);
            // The host returns the handle as a 32-bit int through the ref argument; it is wrapped
            // into an IntPtr once and never read again.
            IntPtr handle = new IntPtr(handleInt);
            _handle = handle;
        }

        public IntPtr Handle
        {
            get { return _handle; }
        }

        public void AddExternalWindow(String Name, IntPtr Handle)
        {
            GarlaDor.DialogInternal.DelegateProxy.Delegate.ExportAddExternalWindow(Name, Handle);
        }

        public void RemoveExternalWindow(String Name, IntPtr Handle)
        {
            GarlaDor.DialogInternal.DelegateProxy.Delegate.ExportRemoveExternalWindow(Name, Handle);
        }
    }
}
