/*
 * Client-side implementations of the three overlay-model interfaces that turn each call into a
 * message to the matching host. A call writes a request header holding the object id, a cached
 * member token and the signature text. The tagged arguments follow, and then the response header
 * and any result are read back. The event proxy hands add and remove to EventRemotingProxy.
 * Incoming event invocations arrive through InvokePrivateMemberCore and are passed to the local
 * delegate. Each factory creates its proxy from a setup.
 */
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Proxies
{
internal class IInternalOverlayModelEventsRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents {
	private static readonly string _signature0001 = "OnOverlayModelCollectionChangedEvent(System.String,GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction);void;GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents";
	/// <summary>
	/// Starts at 0 and is overwritten from every response header, so after the first call the
	/// host's token for this member is reused; the signature is sent every time.
	/// </summary>
	private int _memberToken0001;
	public IInternalOverlayModelEventsRemotingProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) : base(setup) {
	}
	void GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents.OnOverlayModelCollectionChangedEvent(System.String arg0, GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction arg1) {
		using (Brimeto.Remoting.IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0001, _signature0001);
			Brimeto.Remoting.FormatSpecifier formats0;
			formats0 = Brimeto.Remoting.FormatSpecifier.String;
			c.SerializeControlData(ref formats0);
			c.SerializeString(arg0);
			formats0 = Brimeto.Remoting.FormatSpecifier.UnmanagedStructure;
			c.SerializeControlData(ref formats0);
			// The enum is sent as an unmanaged value behind the UnmanagedStructure tag, which the
			// host's DeserializeAny accepts.
			c.SerializeUnmanaged<GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction>(ref arg1);
			c.Flush();
			// For a void member, only the header is read back.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
		}
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Proxies
{
internal sealed class IInternalOverlayModelEventsRemotingProxyFactory : Brimeto.Remoting.Proxies.IRemotingProxyFactory {
	public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) {
		return new IInternalOverlayModelEventsRemotingProxy(setup);
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Proxies
{
internal class IOverlayModelEventHandlerRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, GarlaDor.Model.Internal.OverlayModel.IOverlayModelEventHandler {
	private static readonly string _signature0001 = "SubscribeEvent(System.String,GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents);System.Boolean;GarlaDor.Model.Internal.OverlayModel.IOverlayModelEventHandler";
	private static readonly string _signature0002 = "UnsubscribeEvent(System.String,GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents);System.Boolean;GarlaDor.Model.Internal.OverlayModel.IOverlayModelEventHandler";
	private int _memberToken0001;
	private int _memberToken0002;
	public IOverlayModelEventHandlerRemotingProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) : base(setup) {
	}
	System.Boolean GarlaDor.Model.Internal.OverlayModel.IOverlayModelEventHandler.SubscribeEvent(System.String arg0, GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents arg1) {
		using (Brimeto.Remoting.IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0001, _signature0001);
			Brimeto.Remoting.FormatSpecifier formats0;
			formats0 = Brimeto.Remoting.FormatSpecifier.String;
			c.SerializeControlData(ref formats0);
			c.SerializeString(arg0);
			// The listener goes with a Reference tag, which is what the host's DeserializeAny
			// reads for the second argument.
			formats0 = Brimeto.Remoting.FormatSpecifier.Reference;
			c.SerializeControlData(ref formats0);
			c.SerializeObject<GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents>(ref arg1);
			c.Flush();
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
			System.Boolean results0;
			// The result comes after the response header, in the ValueUnmanagedStructure form the
			// host writes.
			c.DeserializeAny<System.Boolean>(out results0);
			return results0;
		}
	}
	System.Boolean GarlaDor.Model.Internal.OverlayModel.IOverlayModelEventHandler.UnsubscribeEvent(System.String arg0, GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents arg1) {
		using (Brimeto.Remoting.IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0002, _signature0002);
			Brimeto.Remoting.FormatSpecifier formats0;
			formats0 = Brimeto.Remoting.FormatSpecifier.String;
			c.SerializeControlData(ref formats0);
			c.SerializeString(arg0);
			formats0 = Brimeto.Remoting.FormatSpecifier.Reference;
			c.SerializeControlData(ref formats0);
			c.SerializeObject<GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents>(ref arg1);
			c.Flush();
			// Unsubscribe keeps its own token field, since the host knows it as member 2.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0002);
			System.Boolean results0;
			c.DeserializeAny<System.Boolean>(out results0);
			return results0;
		}
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Proxies
{
internal sealed class IOverlayModelEventHandlerRemotingProxyFactory : Brimeto.Remoting.Proxies.IRemotingProxyFactory {
	public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) {
		return new IOverlayModelEventHandlerRemotingProxy(setup);
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Proxies
{
internal class IOverlayModelEventsRemotingProxy : Brimeto.Remoting.Proxies.EventRemotingProxy, GarlaDor.Model.Internal.OverlayModel.IOverlayModelEvents {
	/// <summary>
	/// Must equal the host's handler id and the case label in InvokePrivateMemberCore below.
	/// </summary>
	private static readonly int _eventHandlerId0001 = 1;
	private static readonly string _signature0001 = "OverlayModelCollectionChanged`add;GarlaDor.Model.Internal.OverlayModel.OverlayModelEvents+OverlayModelCollectionChangedDelegate(System.String,GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction);GarlaDor.Model.Internal.OverlayModel.IOverlayModelEvents";
	private static readonly string _signature0002 = "OverlayModelCollectionChanged`remove;GarlaDor.Model.Internal.OverlayModel.OverlayModelEvents+OverlayModelCollectionChangedDelegate(System.String,GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction);GarlaDor.Model.Internal.OverlayModel.IOverlayModelEvents";
	private int _memberToken0001;
	private int _memberToken0002;
	public IOverlayModelEventsRemotingProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) : base(setup) {
	}
	event GarlaDor.Model.Internal.OverlayModel.OverlayModelEvents.OverlayModelCollectionChangedDelegate GarlaDor.Model.Internal.OverlayModel.IOverlayModelEvents.OverlayModelCollectionChanged {
		add {
			// add and remove carry separate signatures and token fields because the host treats
			// them as members 1 and 2.
			this.AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001);
		}
		remove {
			this.RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002);
		}
	}
	/// <summary>
	/// Arguments are read before the try, so only exceptions from the local handler are sent back
	/// in the response header.
	/// </summary>
	private void OnEvent_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		Brimeto.Remoting.FormatSpecifier formats0;
		formats0 = Brimeto.Remoting.FormatSpecifier.String;
		c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(formats0);
		System.String args0;
		c.DeserializeString(out args0);
		GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction args1;
		c.DeserializeAny<GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction>(out args1);
		try {
			(this.GetEventHandler(memberToken) as OverlayModelEvents.OverlayModelCollectionChangedDelegate)?.Invoke(args0, args1);
		} catch (System.Exception e) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken);
		c.Flush();
	}
	protected override void InvokePrivateMemberCore(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		switch (memberToken) {
		case 1:
			this.OnEvent_0001(c, memberToken);
			break;
		default:
			// Tokens other than 1 are left to EventRemotingProxy.
			base.InvokePrivateMemberCore(c, memberToken);
			break;
		}
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Proxies
{
internal sealed class IOverlayModelEventsRemotingProxyFactory : Brimeto.Remoting.Proxies.IRemotingProxyFactory {
	public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) {
		return new IOverlayModelEventsRemotingProxy(setup);
	}
}
}
