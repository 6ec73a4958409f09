namespace GarlaDor.ModelInternal
{
	using System;

	/// <summary>
	/// Unlike its neighbours, this interface carries no RemotingService attribute, so no marshaler
	/// is named for it.
	/// </summary>
	public interface IPropertySetDialogFeature
	{
		/// <summary>
		/// Opens the dialog program for given property set.
		/// </summary>
		/// <param name="propertySetConfigurationName">Name of the iPset configuration</param>
		void OpenDialog(string propertySetConfigurationName);

		/// <summary>
		/// Raised when the dialog is closed.
		/// </summary>
		event System.EventHandler DialogClosed;
	}
}
