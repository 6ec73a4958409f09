/*
 * Remotable contract with a single Sync call that takes and returns nothing.
 */
namespace GarlaDor.ModelInternal
{
	using Brimeto.Remoting;

	[RemotingService(typeof(ISyncWrapperMarshaler))]
	public interface ISyncWrapper
	{
		void Sync();
	}
}
