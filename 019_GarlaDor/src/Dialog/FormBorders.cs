using DotNetKit;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace GarlaDor.Dialog
{
	/// <summary>
	/// Persists each dialog's client size and location in per-user settings and restores them
	/// later, moving a dialog back to the primary screen when it would lie outside the virtual
	/// screen.
	/// </summary>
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
			// Minimized, maximized or hidden forms are skipped so their bounds never overwrite the
			// last normal placement.
			if (form.Visible && form.WindowState == FormWindowState.Normal)
			{
				IAppSettingsHelper registryKey = FormBorders.GetRegistryKey(form);
				// ClientSize is stored rather than Size, so the restored dialog keeps its content
				// area even if border thickness differs.
				registryKey.SetValue("width", form.ClientSize.Width);
				registryKey.SetValue("height", form.ClientSize.Height);
				registryKey.SetValue("x", form.Location.X);
				registryKey.SetValue("y", form.Location.Y);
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
				// WPF Width, Height, Left and Top are device-independent units, unlike the pixel
				// values stored for forms.
				registryKey.SetValue("width", window.Width);
				registryKey.SetValue("height", window.Height);
				registryKey.SetValue("x", window.Left);
				registryKey.SetValue("y", window.Top);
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
			// Runs even when nothing was stored, so a dialog whose default placement lies
			// off-screen is still re-centred.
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
			int value = DialogRegistry.GetValue("width", 0);
			int value2 = DialogRegistry.GetValue("height", 0);
			int value3 = DialogRegistry.GetValue("x", 0);
			int value4 = DialogRegistry.GetValue("y", 0);
			// Zero width and height together mean nothing was stored; a fixed-border form keeps
			// its designed size.
			bool flag = value != 0 || value2 != 0;
			if (flag)
			{
				FormBorderStyle formBorderStyle = form.FormBorderStyle;
				flag = (formBorderStyle == FormBorderStyle.Sizable || formBorderStyle == FormBorderStyle.SizableToolWindow);
			}
			if (flag)
			{
				form.ClientSize = new System.Drawing.Size(value, value2);
			}
			// A stored location of exactly (0, 0) is treated as absent and left to the form's own
			// start position.
			if (value3 != 0 || value4 != 0)
			{
				// Without Manual the form's StartPosition would override the restored Location
				// when it is shown.
				form.StartPosition = FormStartPosition.Manual;
				form.Location = new System.Drawing.Point(value3, value4);
			}
		}
		private static void RestorePosition(Window window, IAppSettingsHelper DialogRegistry)
		{
			int value = DialogRegistry.GetValue("width", 0);
			int value2 = DialogRegistry.GetValue("height", 0);
			int value3 = DialogRegistry.GetValue("x", 0);
			int value4 = DialogRegistry.GetValue("y", 0);
			if ((value != 0 || value2 != 0) && window.ResizeMode != System.Windows.ResizeMode.NoResize)
			{
				window.Width = (double)value;
				window.Height = (double)value2;
			}
			if (value3 != 0 || value4 != 0)
			{
				// Manual startup location is needed, or WPF recentres the window and ignores Left
				// and Top.
				window.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
				window.Left = (double)value3;
				window.Top = (double)value4;
			}
		}
		private static void FixPosition(Window window)
		{
			double primaryScreenHeight = SystemParameters.PrimaryScreenHeight;
			double primaryScreenWidth = SystemParameters.PrimaryScreenWidth;
			window.Left = (primaryScreenWidth - window.Width) / 2.0;
			window.Top = (primaryScreenHeight - window.Height) / 2.0;
		}
		private static void FixPosition(Form form)
		{
			System.Drawing.Size primaryMonitorMaximizedWindowSize = SystemInformation.PrimaryMonitorSize;
			// For a 1920x1080 primary monitor and an 800x600 form the location becomes (560, 240).
			form.Location = new System.Drawing.Point((primaryMonitorMaximizedWindowSize.Width - form.Width) / 2, (primaryMonitorMaximizedWindowSize.Height - form.Height) / 2);
		}
		private static bool IsOnActiveDisplays(Window window)
		{
			// The rectangle is inset 2 units on each side, so a window just touching or slightly
			// overhanging a screen edge still counts as on-screen; sizes below 4 are not shrunk.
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
			// Settings are keyed by the dialog's namespace and type name, so all instances of one
			// dialog class share one stored placement.
			return new AppUserSettingsFile(FormBorders.STRUCTURES_REGISTRY_PATH, "Dialogs\\" + formOrWindow.GetType().Namespace + "\\" + formOrWindow.GetType().Name);
		}
	}
}
