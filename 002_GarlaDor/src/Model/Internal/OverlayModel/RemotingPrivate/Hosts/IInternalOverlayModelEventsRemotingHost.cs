/*
 * Receives remote calls for three overlay-model interfaces and runs them against the real object.
 * Each host maps a member token to a handler. The handler reads the arguments in the order the
 * matching proxy wrote them, calls the real object, and then writes a response header. That header
 * carries the exception if anything threw, and is followed by any return value. The event host
 * also keeps a set of remote delegates added and removed by callers, and forwards each raised
 * event to all of them. Each factory simply builds its host from a setup.
 */
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Hosts
{
internal class IInternalOverlayModelEventsRemotingHost : Brimeto.Remoting.Proxies.RemotingHost {
	/// <summary>
	/// InvokeMemberCore follows this array's order, so token 1 is the first entry; the text joins
	/// the member and parameter types, return type and declaring interface with ';', matching the
	/// proxy's signature string.
	/// </summary>
	protected override string[] Signatures { get; } = {
		@"OnOverlayModelCollectionChangedEvent(System.String,GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction);void;GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents"
	};
	public IInternalOverlayModelEventsRemotingHost(Brimeto.Remoting.Proxies.RemotingHostSetup setup) : base(setup) {
	}
	private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		try {
			Brimeto.Remoting.FormatSpecifier formats0;
			formats0 = Brimeto.Remoting.FormatSpecifier.String;
			// The first argument must carry the String tag; the enum after it is read with
			// DeserializeAny, matching the UnmanagedStructure tag the proxy writes.
			c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(formats0);
			System.String args0;
			c.DeserializeString(out args0);
			GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction args1;
			c.DeserializeAny<GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction>(out args1);
			((IInternalOverlayModelEvents)this.RealObject).OnOverlayModelCollectionChangedEvent(args0, args1);
		} catch (System.Exception e) {
			// Exceptions from reading arguments or from the listener go back in the response
			// header instead of escaping, and the early return skips the success header.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		// A void member sends only the header on success.
		Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken);
		c.Flush();
	}
	protected override void InvokeMemberCore(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		switch (memberToken) {
		case 1:
			this.Invoke_0001(c, memberToken);
			break;
		default:
			// Tokens other than 1 have no member on this interface.
			throw new System.InvalidOperationException("Target member not found.");
		}
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Hosts
{
internal sealed class IInternalOverlayModelEventsRemotingHostFactory : Brimeto.Remoting.Proxies.IRemotingHostFactory {
	public Brimeto.Remoting.Proxies.IRemotingHost CreateProxy(Brimeto.Remoting.Proxies.RemotingHostSetup setup) {
		return new IInternalOverlayModelEventsRemotingHost(setup);
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Hosts
{
internal class IOverlayModelEventHandlerRemotingHost : Brimeto.Remoting.Proxies.RemotingHost {
	protected override string[] Signatures { get; } = {
		@"SubscribeEvent(System.String,GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents);System.Boolean;GarlaDor.Model.Internal.OverlayModel.IOverlayModelEventHandler",
		@"UnsubscribeEvent(System.String,GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents);System.Boolean;GarlaDor.Model.Internal.OverlayModel.IOverlayModelEventHandler"
	};
	public IOverlayModelEventHandlerRemotingHost(Brimeto.Remoting.Proxies.RemotingHostSetup setup) : base(setup) {
	}
	/// <summary>
	/// Same layout as the listener host: the String-tagged name, then the listener read with
	/// DeserializeAny against the Reference tag the proxy writes.
	/// </summary>
	private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		System.Boolean results0;
		try {
			Brimeto.Remoting.FormatSpecifier formats0;
			formats0 = Brimeto.Remoting.FormatSpecifier.String;
			c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(formats0);
			System.String args0;
			c.DeserializeString(out args0);
			GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents args1;
			c.DeserializeAny<GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents>(out args1);
			results0 = ((IOverlayModelEventHandler)this.RealObject).SubscribeEvent(args0, args1);
		} catch (System.Exception e) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		// results0 is read only once the try has completed, so it is assigned by then; a failure
		// returns early and writes no result.
		Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken);
		Brimeto.Remoting.FormatSpecifier formats1;
		// The bool follows a ValueUnmanagedStructure tag, which the proxy reads back with
		// DeserializeAny<bool>.
		formats1 = Brimeto.Remoting.FormatSpecifier.ValueUnmanagedStructure;
		c.SerializeControlData(ref formats1);
		c.SerializeUnmanaged<System.Boolean>(ref results0);
		c.Flush();
	}
	/// <summary>
	/// Mirrors Invoke_0001 but calls UnsubscribeEvent, the second entry in Signatures.
	/// </summary>
	private void Invoke_0002(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		System.Boolean results0;
		try {
			Brimeto.Remoting.FormatSpecifier formats0;
			formats0 = Brimeto.Remoting.FormatSpecifier.String;
			c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(formats0);
			System.String args0;
			c.DeserializeString(out args0);
			GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents args1;
			c.DeserializeAny<GarlaDor.Model.Internal.OverlayModel.IInternalOverlayModelEvents>(out args1);
			results0 = ((IOverlayModelEventHandler)this.RealObject).UnsubscribeEvent(args0, args1);
		} catch (System.Exception e) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken);
		Brimeto.Remoting.FormatSpecifier formats1;
		formats1 = Brimeto.Remoting.FormatSpecifier.ValueUnmanagedStructure;
		c.SerializeControlData(ref formats1);
		c.SerializeUnmanaged<System.Boolean>(ref results0);
		c.Flush();
	}
	protected override void InvokeMemberCore(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		switch (memberToken) {
		case 1:
			this.Invoke_0001(c, memberToken);
			break;
		case 2:
			this.Invoke_0002(c, memberToken);
			break;
		default:
			throw new System.InvalidOperationException("Target member not found.");
		}
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Hosts
{
internal sealed class IOverlayModelEventHandlerRemotingHostFactory : Brimeto.Remoting.Proxies.IRemotingHostFactory {
	public Brimeto.Remoting.Proxies.IRemotingHost CreateProxy(Brimeto.Remoting.Proxies.RemotingHostSetup setup) {
		return new IOverlayModelEventHandlerRemotingHost(setup);
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Hosts
{
internal class IOverlayModelEventsRemotingHost : Brimeto.Remoting.Proxies.RemotingHost {
	protected override string[] Signatures { get; } = {
		@"OverlayModelCollectionChanged`add;GarlaDor.Model.Internal.OverlayModel.OverlayModelEvents+OverlayModelCollectionChangedDelegate(System.String,GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction);GarlaDor.Model.Internal.OverlayModel.IOverlayModelEvents",
		@"OverlayModelCollectionChanged`remove;GarlaDor.Model.Internal.OverlayModel.OverlayModelEvents+OverlayModelCollectionChangedDelegate(System.String,GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction);GarlaDor.Model.Internal.OverlayModel.IOverlayModelEvents"
	};
	/// <summary>
	/// The one event's handler id; the matching proxy uses the same value.
	/// </summary>
	private static readonly int _eventHandlerId0001 = 1;
	public IOverlayModelEventsRemotingHost(Brimeto.Remoting.Proxies.RemotingHostSetup setup) : base(setup) {
	}
	private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		try {
			Brimeto.Remoting.RemotingEventDelegate args0;
			// The delegate read here stands for the caller's remote handler.
			c.DeserializeAny<Brimeto.Remoting.RemotingEventDelegate>(out args0, null);
			System.Boolean addedNew0;
			// OnEvent_0001 is hooked onto the real event only when AddEventHandler reports a new
			// entry, so several remote handlers share one local subscription.
			this.AddEventHandler(_eventHandlerId0001, args0, out addedNew0);
			if (addedNew0) {
				((IOverlayModelEvents)this.RealObject).OverlayModelCollectionChanged += this.OnEvent_0001;
			}
		} catch (System.Exception e) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken);
		c.Flush();
	}
	private void Invoke_0002(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		try {
			Brimeto.Remoting.RemotingEventDelegate args0;
			c.DeserializeAny<Brimeto.Remoting.RemotingEventDelegate>(out args0, null);
			System.Boolean removedOld0;
			// Unhooking happens only when RemoveEventHandler reports a removal; the delegate read
			// from the wire is disposed either way.
			this.RemoveEventHandler(_eventHandlerId0001, args0, out removedOld0);
			if (removedOld0) {
				((IOverlayModelEvents)this.RealObject).OverlayModelCollectionChanged -= this.OnEvent_0001;
			}
			args0?.Dispose();
		} catch (System.Exception e) {
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken);
		c.Flush();
	}
	private void OnEvent_0001(System.String arg0, GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction arg1) {
		// Each registered remote delegate gets its own connection; arguments are tagged String
		// then UnmanagedStructure, the layout the proxy's OnEvent_0001 reads, and EndInvocation
		// finishes one handler before the next starts.
		foreach (Brimeto.Remoting.RemotingEventDelegate handler in this.GetEventHandlers(_eventHandlerId0001)) {
			using (Brimeto.Remoting.IRemoteConnection c = handler.BeginInvocation()) {
				Brimeto.Remoting.FormatSpecifier formats0;
				formats0 = Brimeto.Remoting.FormatSpecifier.String;
				c.SerializeControlData(ref formats0);
				c.SerializeString(arg0);
				formats0 = Brimeto.Remoting.FormatSpecifier.UnmanagedStructure;
				c.SerializeControlData(ref formats0);
				c.SerializeUnmanaged<GarlaDor.Model.Internal.OverlayModel.OverlayModelCollectionChangesAction>(ref arg1);
				c.Flush();
				handler.EndInvocation(c);
			}
		}
	}
	/// <summary>
	/// Token 1 is the add accessor and 2 the remove accessor, following the Signatures order.
	/// </summary>
	protected override void InvokeMemberCore(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
		switch (memberToken) {
		case 1:
			this.Invoke_0001(c, memberToken);
			break;
		case 2:
			this.Invoke_0002(c, memberToken);
			break;
		default:
			throw new System.InvalidOperationException("Target member not found.");
		}
	}
}
}
namespace GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Hosts
{
internal sealed class IOverlayModelEventsRemotingHostFactory : Brimeto.Remoting.Proxies.IRemotingHostFactory {
	public Brimeto.Remoting.Proxies.IRemotingHost CreateProxy(Brimeto.Remoting.Proxies.RemotingHostSetup setup) {
		return new IOverlayModelEventsRemotingHost(setup);
	}
}
}
