using System;

namespace GarlaDor.GarlaDorInternal
{
	/// <summary>
	/// Both methods forward to DelegateProxy.Delegate, so they work only where that delegate has
	/// been set up.
	/// </summary>
	public sealed class GarlaDorTrackingInfo
	{
		/// <summary>
		/// Returns GUID of the model which is being modified.
		/// The same GUID will be returned for all TS sessions working on an open model.
		/// </summary>
		/// <returns>
		/// GUID for the currently open model or NULL in case no model is open.
		/// </returns>
		public static String GetModelSessionID ()
		{
			// The model ID is shared by every session that has the same model open, while
			// GetSessionID differs for each session.
			return DelegateProxy.Delegate.ExportGetModelSessionID();
		}

		/// <summary>
		/// Returns GUID of the currently active TS session.
		/// Each TS session is assigned with an unique GUID.
		/// </summary>
		public static String GetSessionID()
		{
			return DelegateProxy.Delegate.ExportGetSessionID();
		}
	}
}
