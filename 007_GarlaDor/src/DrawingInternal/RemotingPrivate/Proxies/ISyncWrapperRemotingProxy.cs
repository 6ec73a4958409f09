/*
 * Forwards ISyncWrapper.Sync to the remote object as an InvokeMember command with no arguments,
 * and returns only after reading the response header.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
  internal class ISyncWrapperRemotingProxy :
    RemotingProxy,
    ISyncWrapper
  {
    /// <summary>
    /// Starts at 0 and is overwritten by the token in each response header, which the next Sync
    /// call then sends.
    /// </summary>
    private int _memberToken0001;
    public ISyncWrapperRemotingProxy(RemotingProxySetup setup)
      : base(setup)
    {
    }
    private static string _signature0001 = $"Sync();void;{typeof (global::GarlaDor.DrawingInternal.ISyncWrapper).FullName}";

    void global::GarlaDor.DrawingInternal.ISyncWrapper.Sync()
    {
      using (IRemoteConnection c = NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0001, _signature0001);
        c.Flush();
        InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
      }
    }
  }

  internal sealed class ISyncWrapperRemotingProxyFactory : IRemotingProxyFactory
  {
    public object CreateProxy(RemotingProxySetup setup)
    {
      return new ISyncWrapperRemotingProxy(setup);
    }
  }
}
