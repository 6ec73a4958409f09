/*
 * A WPF window base with fixed dimensions that stays out of the taskbar and restores normal state
 * once its content renders. The constructor applies any stored "language" setting to both
 * localization objects. Dialog storage is read on initialization and written back under the
 * concrete type's full name on apply.
 */
using System;
using System.Windows;
using GarlaDor.Datatype;

namespace GarlaDor.Dialog
{
	public class ApplicationWindowBase : WindowBase
	{
		public ApplicationWindowBase()
		{
			InitializeComponent();
			InitializeWindow();
			Dialogs.SetSettings("");
			if (GarlaDor.Datatype.Settings.TryGetValue("language", out var value))
			{
				// If the stored value is not a string, `as` yields null.
				base.Localization.Language = value as string;
				base.LocExtension.WindowLocalization.CurrentLocalization.Language = base.Localization.Language;
			}
			base.ContentRendered += ApplicationWindowBase_Shown;
		}

		/// <summary>
		/// True when the dialog interface of a running application can be reached.
		/// </summary>
		public bool GetConnectionStatus()
		{
			try
			{
				return GarlaDor.DialogInternal.DelegateProxy.Delegate != null;
			}
			catch (Exception)
			{
				// Any failure while reaching the delegate is reported as not connected instead of
				// being thrown.
				return false;
			}
		}

		public void InitializeDataStorage(object ViewModel)
		{
			base.DataContext = ViewModel;
			InitializeDataStorage();
		}

		private void InitializeComponent()
		{
			base.Width = 292.0;
			base.Height = 266.0;
			base.Name = "ApplicationWindowBase";
			base.ShowInTaskbar = false;
		}

		internal sealed override void DoLoad()
		{
			base.OnInitialized(EventArgs.Empty);
		}

		internal sealed override void DoInitializeWindow()
		{
			ReadFromDataStorage(_dialogDataStorage);
		}

		private void ApplicationWindowBase_Shown(object sender, EventArgs e)
		{
			base.WindowState = WindowState.Normal;
		}

		protected sealed override void Apply()
		{
			WriteToDataStorage(_dialogDataStorage, GetType().FullName);
		}
	}
}
