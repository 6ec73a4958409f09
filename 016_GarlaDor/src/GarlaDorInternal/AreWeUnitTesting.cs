namespace GarlaDor.GarlaDorInternal
{
	/// <summary>
	/// DO NOT USE! This functionality is intended only for Tekla internal use.
	/// Class for checking whether GarlaDor is currently running in
	/// background due to unit testing or end-to-end testing inside Tekla.
	/// You can set this to TRUE from test startup code to signal to
	/// toolkit extensions that testing code is executed.
	/// This setting should not be changed at any other time.
	/// </summary>
	public static class AreWeUnitTesting
	{
		/// <summary>
		/// This is a process-wide static. It is false by default and is meant to be set once, from
		/// test startup code.
		/// </summary>
		public static bool Value { get; set; }
	}
}
