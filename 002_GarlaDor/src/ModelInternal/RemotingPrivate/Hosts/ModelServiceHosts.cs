/*
 * Receiving side of five model interfaces, each host paired with a small factory that builds it
 * from a RemotingHostSetup. A host is given a connection and a member token, reads the arguments
 * from the connection in the order its proxy wrote them, calls the matching member on RealObject,
 * and answers with a response header plus, for members with a result, the serialized value. Token
 * n matches the nth entry of the host's Signatures array, counting from 1. Any exception, an
 * unknown token included, is caught and sent back in the response header instead of escaping the
 * host.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Model;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Proxies.Impl;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    /// <summary>
    /// Receiving side of IEventHandler: reads the requests its proxy writes (same signatures and
    /// argument order) and forwards them to RealObject.
    /// </summary>
    internal class IEventHandlerRemotingHost : RemotingHost
    {
        public IEventHandlerRemotingHost(RemotingHostSetup setup) : base(setup)
        {
        }

        private IEventHandler Target { get { return (IEventHandler)RealObject; } }

        /// <summary>
        /// Tokens 1 to 4 return nothing and share the success header at the end of the method.
        /// Tokens 5 and 6 write their own response with the bool result and return early, so that
        /// header is not written twice.
        /// </summary>
        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            try
            {
                switch (memberToken)
                {
                    case 1: { c.DeserializeAny(out IEvents listener); Target.AddListener(listener); break; }
                    case 2: { c.DeserializeAny(out IEvents listener); Target.RemoveListener(listener); break; }
                    // The client id is read before the listener because the proxy writes them in
                    // that order; swapping the reads would misread the stream.
                    case 3: { c.DeserializeAny(out dotClientId_t id); c.DeserializeAny(out IInputGeometryEvents listener); Target.AddUIListener(id, listener); break; }
                    case 4: { c.DeserializeAny(out dotClientId_t id); c.DeserializeAny(out IInputGeometryEvents listener); Target.RemoveUIListener(id, listener); break; }
                    case 5:
                    case 6:
                    {
                        c.DeserializeAny(out string name);
                        c.DeserializeAny(out IEvents listener);
                        // Both tokens read the same arguments and the token picks the call: token
                        // 6 with name "X" runs UnsubscribeEvent("X", listener).
                        bool result = memberToken == 5 ? Target.SubscribeEvent(name, listener) : Target.UnsubscribeEvent(name, listener);
                        InvokeMemberResponse.SerializeHeader(c, memberToken, null);
                        // The Primitive control marker comes right after the header and before the
                        // raw bool, so the reader knows how to take the value that follows.
                        c.SerializeControlData(FormatSpecifier.Primitive);
                        c.SerializeUnmanaged(ref result);
                        c.Flush();
                        return;
                    }
                    default:
                        // The throw sits inside the try, so an unknown token reaches the caller
                        // through the catch, like an exception from the target.
                        throw new InvalidOperationException("Target member not found.");
                }
            }
            catch (Exception e)
            {
                // A failed call sends only the header with the exception and no result, and
                // returns so the success header below is not written as well.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Each entry is the member name with its parameter types, then the return type, then the
        /// declaring interface, separated by semicolons.
        /// </summary>
        protected override string[] Signatures { get; } = new string[] {
            "AddListener(GarlaDor.Model.IEvents);void;GarlaDor.ModelInternal.IEventHandler",
            "RemoveListener(GarlaDor.Model.IEvents);void;GarlaDor.ModelInternal.IEventHandler",
            "AddUIListener(GarlaDor.ModelInternal.dotClientId_t,GarlaDor.ModelInternal.IInputGeometryEvents);void;GarlaDor.ModelInternal.IEventHandler",
            "RemoveUIListener(GarlaDor.ModelInternal.dotClientId_t,GarlaDor.ModelInternal.IInputGeometryEvents);void;GarlaDor.ModelInternal.IEventHandler",
            "SubscribeEvent(System.String,GarlaDor.Model.IEvents);System.Boolean;GarlaDor.ModelInternal.IEventHandler",
            "UnsubscribeEvent(System.String,GarlaDor.Model.IEvents);System.Boolean;GarlaDor.ModelInternal.IEventHandler"};
    }

    internal sealed class IEventHandlerRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IEventHandlerRemotingHost(setup);
        }
    }

    /// <summary>Receiving side of IGarlaDorApplication.</summary>
    internal class IGarlaDorApplicationRemotingHost : RemotingHost
    {
        public IGarlaDorApplicationRemotingHost(RemotingHostSetup setup) : base(setup)
        {
        }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            try
            {
                // Token 1 is the only member, so any other value goes to the catch as an error.
                if (memberToken != 1)
                {
                    throw new InvalidOperationException("Target member not found.");
                }
                // The response written after the call only reports that
                // BeginGetSharingLocalChanges returned. The dictionary is not written here, so any
                // result can only reach the caller through endCallback.
                c.DeserializeAny(out GarlaDor.Internal.IAsyncCallCompletion<Dictionary<string, List<HistoryItem>>> endCallback);
                ((IGarlaDorApplication)RealObject).BeginGetSharingLocalChanges(endCallback);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        protected override string[] Signatures { get; } = new string[] {
            "BeginGetSharingLocalChanges(GarlaDor.Internal.IAsyncCallCompletion<System.Collections.Generic.Dictionary<System.String,System.Collections.Generic.List<GarlaDor.ModelInternal.HistoryItem>>>);void;GarlaDor.ModelInternal.IGarlaDorApplication"};
    }

    internal sealed class IGarlaDorApplicationRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IGarlaDorApplicationRemotingHost(setup);
        }
    }

    /// <summary>Receiving side of ISyncWrapper.</summary>
    internal class ISyncWrapperRemotingHost : RemotingHost
    {
        public ISyncWrapperRemotingHost(RemotingHostSetup setup) : base(setup)
        {
        }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            try
            {
                if (memberToken != 1)
                {
                    throw new InvalidOperationException("Target member not found.");
                }
                ((ISyncWrapper)RealObject).Sync();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        protected override string[] Signatures { get; } = new string[] { "Sync();void;GarlaDor.ModelInternal.ISyncWrapper" };
    }

    internal sealed class ISyncWrapperRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new ISyncWrapperRemotingHost(setup);
        }
    }

    /// <summary>Receiving side of IInputGeometryEventsInternal.</summary>
    internal class IInputGeometryEventsInternalRemotingHost : RemotingHost
    {
        public IInputGeometryEventsInternalRemotingHost(RemotingHostSetup setup) : base(setup)
        {
        }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            // Declared outside the try so the value read inside it can still be serialized after
            // the catch block.
            dotClientId_t result;
            try
            {
                if (memberToken != 1)
                {
                    throw new InvalidOperationException("Target member not found.");
                }
                // An exception thrown by the ClientID getter is reported in the header, and no
                // value is written.
                result = ((IInputGeometryEventsInternal)RealObject).ClientID;
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // The struct is marked as unmanaged data and written in its raw form by
            // SerializeUnmanaged, rather than as a serialized object.
            c.SerializeControlData(FormatSpecifier.UnmanagedData);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }

        protected override string[] Signatures { get; } = new string[] {
            "ClientID`get;GarlaDor.ModelInternal.dotClientId_t;GarlaDor.ModelInternal.IInputGeometryEventsInternal"};
    }

    internal sealed class IInputGeometryEventsInternalRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IInputGeometryEventsInternalRemotingHost(setup);
        }
    }

    /// <summary>
    /// Receiving side of IInputGeometryEvents: the PointInputChanged event is passed on to the
    /// subscribed clients; the methods are forwarded.
    /// </summary>
    internal class IInputGeometryEventsRemotingHost : RemotingHost
    {
        /// <summary>
        /// Key of the handler list for PointInputChanged, passed to AddEventHandler,
        /// RemoveEventHandler and GetEventHandlers.
        /// </summary>
        private const int PointInputChangedHandlers = 1;

        public IInputGeometryEventsRemotingHost(RemotingHostSetup setup) : base(setup)
        {
        }

        private IInputGeometryEvents Target { get { return (IInputGeometryEvents)RealObject; } }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            try
            {
                switch (memberToken)
                {
                    case 1:
                    {
                        c.DeserializeAny(out RemotingEventDelegate handler);
                        // The host hooks OnPointInputChanged to the target only when firstHandler
                        // is set. The target therefore holds one subscription from this host
                        // however many clients subscribe; two clients mean two stored handlers but
                        // one hook.
                        AddEventHandler(PointInputChangedHandlers, handler, out bool firstHandler);
                        if (firstHandler)
                        {
                            Target.PointInputChanged += OnPointInputChanged;
                        }
                        break;
                    }
                    case 2:
                    {
                        c.DeserializeAny(out RemotingEventDelegate handler);
                        // The hook is removed only when the last client handler goes; removing it
                        // earlier would stop events for the clients still subscribed.
                        RemoveEventHandler(PointInputChangedHandlers, handler, out bool lastHandler);
                        if (lastHandler)
                        {
                            Target.PointInputChanged -= OnPointInputChanged;
                        }
                        break;
                    }
                    case 3:
                    {
                        c.DeserializeAny(out string name);
                        c.DeserializeAny(out object[] parameters);
                        // Token 3 passes a raise request to the target, with the event name and
                        // its parameters as the client sent them.
                        Target.OnPointInputChangedEvent(name, parameters);
                        break;
                    }
                    case 4: Target.Register(); break;
                    case 5: Target.UnRegister(); break;
                    default:
                        throw new InvalidOperationException("Target member not found.");
                }
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Sends each change list to every stored client handler in turn, opening one invocation
        /// connection per handler and marking the argument as MemberArgumentEncrypted.
        /// </summary>
        private void OnPointInputChanged(List<ContourPoint> changes)
        {
            foreach (RemotingEventDelegate remoteDelegate in GetEventHandlers(PointInputChangedHandlers))
            {
                using (IRemoteConnection rc = remoteDelegate.BeginInvocation())
                {
                    rc.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                    rc.SerializeObject(ref changes);
                    rc.Flush();
                    // EndInvocation completes the call on the same connection before the using
                    // block disposes it.
                    remoteDelegate.EndInvocation(rc);
                }
            }
        }

        /// <summary>
        /// Event accessors are named with an `add or `remove suffix and carry the delegate type
        /// with its parameter list where methods give a return type.
        /// </summary>
        protected override string[] Signatures { get; } = new string[] {
            "PointInputChanged`add;GarlaDor.ModelInternal.InputGeometryEvents+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ContourPoint>);GarlaDor.ModelInternal.IInputGeometryEvents",
            "PointInputChanged`remove;GarlaDor.ModelInternal.InputGeometryEvents+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ContourPoint>);GarlaDor.ModelInternal.IInputGeometryEvents",
            "OnPointInputChangedEvent(System.String,System.Object[]);void;GarlaDor.ModelInternal.IInputGeometryEvents",
            "Register();void;GarlaDor.ModelInternal.IInputGeometryEvents",
            "UnRegister();void;GarlaDor.ModelInternal.IInputGeometryEvents"};
    }

    internal sealed class IInputGeometryEventsRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IInputGeometryEventsRemotingHost(setup);
        }
    }
}
