/*
 * Saves and restores the size and screen position of WinForms forms and WPF windows in a settings
 * store, and recenters them on the primary screen when they fall outside the virtual desktop. The
 * Store methods write four values, but only while the window is visible and in its normal state.
 * The Restore methods read the values back, apply the size only to resizable windows and the
 * position only when it is nonzero, then always call CheckScreenPosition. Entries are keyed by the
 * runtime type, so all instances of one class share one entry.
 */
using DotNetKit;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace GarlaDor.Dialog
{
	public static class FormBorders
	{
		private static readonly string STRUCTURES_REGISTRY_PATH = GarlaDorInfo.GetFullTSRegistryKeyText();
		private const string WIDTH_STRING = "width";
		private const string HEIGHT_STRING = "height";
		private const string X_STRING = "x";
		private const string Y_STRING = "y";
		public static void StoreFormSizeAndLocation(Form form)
		{
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			// Maximized or minimized bounds are never saved, so they can't overwrite the normal
			// bounds stored earlier.
			if (form.Visible && form.WindowState == FormWindowState.Normal)
			{
				IAppSettingsHelper registryKey = FormBorders.GetRegistryKey(form);
				// ClientSize is stored rather than Size because RestorePosition assigns
				// ClientSize.
				registryKey.SetValue(WIDTH_STRING, form.ClientSize.Width);
				registryKey.SetValue(HEIGHT_STRING, form.ClientSize.Height);
				registryKey.SetValue(X_STRING, form.Location.X);
				registryKey.SetValue(Y_STRING, form.Location.Y);
			}
		}
		public static void StoreFormSizeAndLocation(Window window)
		{
			if (window == null)
			{
				throw new ArgumentNullException("window");
			}
			if (window.IsVisible && window.WindowState == System.Windows.WindowState.Normal)
			{
				IAppSettingsHelper registryKey = FormBorders.GetRegistryKey(window);
				registryKey.SetValue(WIDTH_STRING, window.Width);
				registryKey.SetValue(HEIGHT_STRING, window.Height);
				registryKey.SetValue(X_STRING, window.Left);
				registryKey.SetValue(Y_STRING, window.Top);
			}
		}
		public static void RestoreFormSizeAndLocation(Form form)
		{
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			IAppSettingsHelper registryKey = FormBorders.GetRegistryKey(form);
			if (registryKey.Exists())
			{
				FormBorders.RestorePosition(form, registryKey);
			}
			// This runs even when nothing was stored, so a form whose designed location is off
			// screen is also recentered.
			FormBorders.CheckScreenPosition(form);
		}
		public static void CheckScreenPosition(Form form)
		{
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			if (FormBorders.IsOnActiveDisplays(form))
			{
				return;
			}
			FormBorders.FixPosition(form);
		}
		public static bool IsOnActiveDisplays(Form form)
		{
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			// The outer bounds must lie wholly inside the virtual screen, which is the bounding
			// rectangle of all monitors. A gap between monitors of different sizes therefore still
			// counts as inside.
			Rectangle rectangle = new Rectangle(form.Location, form.Size);
			return FormBorders.GetVirtualScreenRectInPixel().Contains(rectangle);
		}
		public static void RestoreFormSizeAndLocation(Window window)
		{
			if (window == null)
			{
				throw new ArgumentNullException("window");
			}
			IAppSettingsHelper registryKey = FormBorders.GetRegistryKey(window);
			if (registryKey.Exists())
			{
				FormBorders.RestorePosition(window, registryKey);
			}
			FormBorders.CheckScreenPosition(window);
		}
		public static void CheckScreenPosition(Window window)
		{
			if (window == null)
			{
				throw new ArgumentNullException("window");
			}
			if (FormBorders.IsOnActiveDisplays(window))
			{
				return;
			}
			FormBorders.FixPosition(window);
		}
		private static void RestorePosition(Form form, IAppSettingsHelper DialogRegistry)
		{
			int width = DialogRegistry.GetValue(WIDTH_STRING, 0);
			int height = DialogRegistry.GetValue(HEIGHT_STRING, 0);
			int x = DialogRegistry.GetValue(X_STRING, 0);
			int y = DialogRegistry.GetValue(Y_STRING, 0);
			// Zero is the GetValue default, so a stored size of 0 by 0 is treated as nothing
			// stored.
			bool restoreSize = width != 0 || height != 0;
			if (restoreSize)
			{
				FormBorderStyle formBorderStyle = form.FormBorderStyle;
				// Dialogs with fixed borders keep their designed size.
				restoreSize = (formBorderStyle == FormBorderStyle.Sizable || formBorderStyle == FormBorderStyle.SizableToolWindow);
			}
			if (restoreSize)
			{
				form.ClientSize = new System.Drawing.Size(width, height);
			}
			// A saved position of exactly (0, 0) can't be told apart from a missing one and is not
			// applied.
			if (x != 0 || y != 0)
			{
				// Manual start position is needed so that showing the form does not override the
				// assigned Location.
				form.StartPosition = FormStartPosition.Manual;
				form.Location = new System.Drawing.Point(x, y);
			}
		}
		private static void RestorePosition(Window window, IAppSettingsHelper DialogRegistry)
		{
			int width = DialogRegistry.GetValue(WIDTH_STRING, 0);
			int height = DialogRegistry.GetValue(HEIGHT_STRING, 0);
			int x = DialogRegistry.GetValue(X_STRING, 0);
			int y = DialogRegistry.GetValue(Y_STRING, 0);
			if ((width != 0 || height != 0) && window.ResizeMode != System.Windows.ResizeMode.NoResize)
			{
				window.Width = width;
				window.Height = height;
			}
			if (x != 0 || y != 0)
			{
				window.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
				window.Left = x;
				window.Top = y;
			}
		}
		private static void FixPosition(Window window)
		{
			double primaryScreenHeight = SystemParameters.PrimaryScreenHeight;
			double primaryScreenWidth = SystemParameters.PrimaryScreenWidth;
			// This centers the window on the primary screen. For example, a screen width of 1920
			// and a window width of 800 give Left = 560. A window larger than the screen gets a
			// negative offset.
			window.Left = (primaryScreenWidth - window.Width) / 2.0;
			window.Top = (primaryScreenHeight - window.Height) / 2.0;
		}
		private static void FixPosition(Form form)
		{
			System.Drawing.Size primaryMonitorMaximizedWindowSize = SystemInformation.PrimaryMonitorSize;
			// The size includes the taskbar area, and the integer division truncates.
			form.Location = new System.Drawing.Point((primaryMonitorMaximizedWindowSize.Width - form.Width) / 2, (primaryMonitorMaximizedWindowSize.Height - form.Height) / 2);
		}
		private static bool IsOnActiveDisplays(Window window)
		{
			// The rectangle is shrunk by 2 units on each side, so a window whose edges spill
			// slightly past the virtual screen still passes. For example, Left = -1 and Width =
			// 800 give a test span from 1 to 797. Sizes under 4 are left unshrunk.
			double width = window.Width >= 4.0 ? (window.Width - 4.0) : window.Width;
			double height = window.Height >= 4.0 ? (window.Height - 4.0) : window.Height;
			Rect windowRect = new Rect(window.Left + 2.0, window.Top + 2.0, width, height);
			return FormBorders.GetVirtualScreenRectInInch().Contains(windowRect);
		}
		private static Rect GetVirtualScreenRectInInch()
		{
			return new Rect(SystemParameters.VirtualScreenLeft, SystemParameters.VirtualScreenTop, SystemParameters.VirtualScreenWidth, SystemParameters.VirtualScreenHeight);
		}
		private static System.Drawing.Rectangle GetVirtualScreenRectInPixel()
		{
			return SystemInformation.VirtualScreen;
		}
		private static IAppSettingsHelper GetRegistryKey<T>(T formOrWindow)
		{
			// Only GetType is used, so the key follows the runtime type, as in
			// "Dialogs\namespace\TypeName" under the application path.
			return new AppUserSettingsFile(FormBorders.STRUCTURES_REGISTRY_PATH, "Dialogs\\" + formOrWindow.GetType().Namespace + "\\" + formOrWindow.GetType().Name);
		}
	}
}
