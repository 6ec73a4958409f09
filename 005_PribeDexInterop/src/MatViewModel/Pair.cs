/*
 * Map row that pairs a source name with a library material. Status is 'nopair' when SecondName is
 * blank, 'wrongpair' when the callback cannot find SecondGuid, and empty otherwise.
 */
namespace PribeDex.Interop.MatViewModel
{
	#region Usings


	#endregion

	public class Pair : Node
	{
		// Properties
		public Observed<string> FirstName { get; set; }
		public Observed<string> SecondName { get; set; }
		public string SecondGuid;

		/// <summary>
		/// The owner supplies this callback, so every check reads whatever library is loaded at
		/// that moment.
		/// </summary>
		public delegate bool IsGuidExists(string guid);
		private IsGuidExists isGuidExists;

		// Constructor
		public Pair(IsGuidExists isGuidExists)
		{
			FirstName = new Observed<string>();
			SecondName = new Observed<string>();
			this.isGuidExists = isGuidExists;
		}

		public override void EvaluateStatus()
		{
			if (string.IsNullOrWhiteSpace(SecondName.Value))
			{
				status.Value = StatusNoPair;
				return;
			}
			if (!isGuidExists(SecondGuid))
			{
				status.Value = StatusWongPair;
				return;
			}
			status.Value = string.Empty;
		}
	}
}
