using System;
using GarlaDor.RemotingHelper;

namespace GarlaDor.DrawingInternal
{
	/// <summary>
	/// When calling methods like IApplication.Command(string command) that can call callbacks,
	/// then the className in callback can not be the class that derives MarshalByRefObject
	/// since it does not have a type related to the caller process.
	/// Use this class to workaround that kind of issue.
	/// </summary>
	public sealed class SyncWrapper : MarshalByRefObject, ISyncWrapper
	{
		/// <summary>
		/// A plain class to name in host callbacks; it only forwards to Synchronize.Sync.
		/// </summary>
		public void Sync()
		{
			Synchronize.Sync();
		}
	}
}
