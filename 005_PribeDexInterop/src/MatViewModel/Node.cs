/*
 * Base view node: each read of Status calls the virtual EvaluateStatus first, and the base version
 * sets an empty status.
 */
namespace PribeDex.Interop.MatViewModel
{
	#region Usings


	#endregion

	public class Node
	{
		public const string StatusNoPair = "nopair";
		public const string StatusWongPair = "wrongpair";

		protected Observed<string> status = new Observed<string>();
		public Observed<string> Status
		{
			get
			{
				EvaluateStatus();
				return status;
			}
		}

		public virtual void EvaluateStatus()
		{
			status.Value = string.Empty;
		}
	}
}
