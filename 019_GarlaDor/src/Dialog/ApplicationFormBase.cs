/*
 * A WinForms dialog base with a fixed client size that stays out of the taskbar. It reads the
 * shared dialog storage on initialization and writes it back under the concrete type's full name
 * on apply.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using GarlaDor.Datatype;

namespace GarlaDor.Dialog
{
	public class ApplicationFormBase : FormBase
	{
		public ApplicationFormBase()
		{
			InitializeComponent();
			InitializeForm();
			// WinForms raises Shown only on first display, so the window state is reset once, when
			// the form first appears.
			Shown += ApplicationFormBase_Shown;
		}

		private void InitializeComponent()
		{
			base.ClientSize = new System.Drawing.Size(292, 266);
			base.Name = "ApplicationFormBase";
			base.Text = "ApplicationFormBase";
			ResumeLayout(false);
			base.ShowInTaskbar = false;
		}

		internal sealed override void DoLoad()
		{
			base.OnLoad(EventArgs.Empty);
		}

		internal sealed override void DoInitializeForm()
		{
			ReadFromDataStorage(_dialogDataStorage);
		}

		private void ApplicationFormBase_Shown(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Normal;
		}

		protected sealed override void Apply()
		{
			WriteToDataStorage(_dialogDataStorage, GetType().FullName);
		}
	}
}
