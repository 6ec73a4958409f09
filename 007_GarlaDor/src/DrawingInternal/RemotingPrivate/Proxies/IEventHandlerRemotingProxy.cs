/*
 * Forwards IEventHandler calls over a remoting connection to the object identified by ObjectId.
 * Each of the four explicit implementations opens an InvokeMember command, writes a request header
 * with its cached member token and signature, then sends its single listener argument tagged as
 * Identifier. It then flushes and reads the response header. The response overwrites that member's
 * token field, so the token learned on one call is sent on the next.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
  internal class IEventHandlerRemotingProxy :
    RemotingProxy,
    IEventHandler
  {
    /// <summary>
    /// One cached token per method; each starts at 0 and is replaced by the token returned in the
    /// response header.
    /// </summary>
    private int _memberToken0001;
    private int _memberToken0002;
    private int _memberToken0003;
    private int _memberToken0004;
    public IEventHandlerRemotingProxy(RemotingProxySetup setup)
      : base(setup)
    {
    }
    
    /// <summary>
    /// The signature carries the full parameter type name, which keeps the IUIEvents and IEvents
    /// overloads' signatures distinct.
    /// </summary>
    private static string _signature0001 = $"AddListener({typeof (global::GarlaDor.Drawing.UI.IUIEvents).FullName});void;{typeof (global::GarlaDor.DrawingInternal.IEventHandler).FullName}";

    void global::GarlaDor.DrawingInternal.IEventHandler.AddListener(global::GarlaDor.Drawing.UI.IUIEvents arg0)
    {
      using (IRemoteConnection c = NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0001, _signature0001);
        c.SerializeControlData(FormatSpecifier.Identifier);
        c.SerializeObject(ref arg0);
        c.Flush();
        // The response header is read after Flush, so AddListener returns only once it has been
        // read, and the token it carries is stored for the next call.
        InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
      }
    }

    private static string _signature0002 = $"AddListener({typeof (global::GarlaDor.Drawing.IEvents).FullName});void;{typeof (global::GarlaDor.DrawingInternal.IEventHandler).FullName}";

    void global::GarlaDor.DrawingInternal.IEventHandler.AddListener(global::GarlaDor.Drawing.IEvents arg0)
    {
      using (IRemoteConnection c = NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0002, _signature0002);
        c.SerializeControlData(FormatSpecifier.Identifier);
        c.SerializeObject(ref arg0);
        c.Flush();
        InvokeMemberResponse.DeserializeHeader(c, out _memberToken0002);
      }
    }
    
    private static string _signature0003 = $"RemoveListener({typeof (global::GarlaDor.Drawing.UI.IUIEvents).FullName});void;{typeof (global::GarlaDor.DrawingInternal.IEventHandler).FullName}";

    /// <summary>
    /// Removal mirrors AddListener but uses its own token and signature, so adding and removing the
    /// same listener go through different members.
    /// </summary>
    void global::GarlaDor.DrawingInternal.IEventHandler.RemoveListener(global::GarlaDor.Drawing.UI.IUIEvents arg0)
    {
      using (IRemoteConnection c = NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0003, _signature0003);
        c.SerializeControlData(FormatSpecifier.Identifier);
        c.SerializeObject(ref arg0);
        c.Flush();
        InvokeMemberResponse.DeserializeHeader(c, out _memberToken0003);
      }
    }

    private static string _signature0004 = $"RemoveListener({typeof (global::GarlaDor.Drawing.IEvents).FullName});void;{typeof (global::GarlaDor.DrawingInternal.IEventHandler).FullName}";

    void global::GarlaDor.DrawingInternal.IEventHandler.RemoveListener(global::GarlaDor.Drawing.IEvents arg0)
    {
      using (IRemoteConnection c = NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0004, _signature0004);
        c.SerializeControlData(FormatSpecifier.Identifier);
        c.SerializeObject(ref arg0);
        c.Flush();
        InvokeMemberResponse.DeserializeHeader(c, out _memberToken0004);
      }
    }
  }

  internal sealed class IEventHandlerRemotingProxyFactory : IRemotingProxyFactory
  {
    public object CreateProxy(RemotingProxySetup setup)
    {
      return new IEventHandlerRemotingProxy(setup);
    }
  }
}
