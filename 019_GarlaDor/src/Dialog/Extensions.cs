/*
 * Runs an action on the UI thread of a WinForms form or a WPF window.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace GarlaDor.Dialog
{
	internal static class Extensions
	{
		public static void InvokeInUI(this Form form, Action action)
		{
			if (form.InvokeRequired)
			{
				// The action is queued and the caller does not wait, unlike the direct call made
				// on the UI thread.
				form.BeginInvoke(action);
			}
			else
			{
				action.Invoke();
			}
		}

		public static void InvokeInUI(this Window window, Action action)
		{
			if (!window.Dispatcher.CheckAccess())
			{
				window.Dispatcher.BeginInvoke(action, Array.Empty<object>());
			}
			else
			{
				action.Invoke();
			}
		}
	}
}
