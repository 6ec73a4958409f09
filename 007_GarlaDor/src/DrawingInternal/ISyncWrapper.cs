/*
 * Declares a remotable Sync service and a parameterless void delegate.
 */
using Brimeto.Remoting;

namespace GarlaDor.DrawingInternal
{
    public delegate void SyncHandler();
    [RemotingService(typeof(ISyncWrapperMarshaler))]
    public interface ISyncWrapper
    {
        void Sync();
    }
}
