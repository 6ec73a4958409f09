/*
 * Exposes the three events of an IEventsInternal object to remote callers. InvokeMemberCore routes
 * each incoming member token to an add or remove method. That method registers or unregisters the
 * deserialized remote delegate with the base RemotingHost, and it hooks or unhooks a local OnEvent
 * callback on RealObject. When the real event fires, that callback walks the handlers stored under
 * the event's id and sends each one an invocation with no arguments. Every add or remove call
 * answers on the same connection with a response header carrying either null or the caught
 * exception.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Model.RemotingPrivate.Hosts
{
    /// <summary>
    /// Hands each setup to a new IEventsRemotingHost; the host for IEventsInternal defined below
    /// gets its own factory at the end of the file.
    /// </summary>
    internal sealed class IEventsRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup) => new IEventsRemotingHost(setup);
    }

    internal class IEventsInternalRemotingHost : RemotingHost
    {
        /// <summary>
        /// Lists the members in add/remove pairs per event, in the same order as tokens 1 to 6
        /// dispatched by InvokeMemberCore; the empty parentheses show each delegate takes no
        /// parameters.
        /// </summary>
        protected override String[] Signatures { get; } = new[]{
            "AnnotationSelectionChange`add;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEventsInternal",
            "AnnotationSelectionChange`remove;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEventsInternal",
            "HiddenObjectsChanged`add;GarlaDor.Model.Events+HiddenObjectsChangedDelegate();GarlaDor.Model.IEventsInternal",
            "HiddenObjectsChanged`remove;GarlaDor.Model.Events+HiddenObjectsChangedDelegate();GarlaDor.Model.IEventsInternal",
            "TemporaryStatesChanged`add;GarlaDor.Model.Events+TemporaryStatesChangedDelegate();GarlaDor.Model.IEventsInternal",
            "TemporaryStatesChanged`remove;GarlaDor.Model.Events+TemporaryStatesChangedDelegate();GarlaDor.Model.IEventsInternal",
        };

        public IEventsInternalRemotingHost(RemotingHostSetup setup)
            : base(setup)
        {
        }

        /// <summary>
        /// The add path (token 1) and the remove path (token 2) both use this id, so they address
        /// the same handler list; the id matches the add token, just as ids 3 and 5 below match
        /// theirs.
        /// </summary>
        private static readonly Int32 _eventHandlerId0001 = 1;
        private void Invoke_0001(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                // Reads the remote subscriber's delegate from the request; if reading fails,
                // nothing is registered and the failure is reported through the catch block.
                c.DeserializeAny(out RemotingEventDelegate __param_1, null);
                AddEventHandler(_eventHandlerId0001, __param_1, out var __attached);
                // The real event is subscribed only when AddEventHandler reports __attached, so
                // OnEvent_0001 is hooked on that signal rather than once per remote subscriber.
                if (__attached)
                {
                    ((IEventsInternal)RealObject).AnnotationSelectionChange += OnEvent_0001;
                }
            }
            catch (Exception ex)
            {
                // Sends the exception back under the caller's memberToken and returns early, so
                // the success header below is not also written.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // A null exception marks success; flushing pushes the header to the remote caller.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        private void Invoke_0002(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                c.DeserializeAny(out RemotingEventDelegate __param_1, null);
                // Uses the same id as the add path, so removal finds the delegate list that
                // Invoke_0001 filled.
                RemoveEventHandler(_eventHandlerId0001, __param_1, out var __attached);
                if (__attached)
                {
                    ((IEventsInternal)RealObject).AnnotationSelectionChange -= OnEvent_0001;
                }

                // The incoming delegate is only needed to look up the registration, so it is
                // disposed once removal is done; the null check covers a request that carried no
                // delegate.
                __param_1?.Dispose();
            }
            catch (Exception ex)
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        private void OnEvent_0001()
        {
            // Fans one local event out to every remote subscriber currently registered under id 1.
            foreach (var eventHandler in GetEventHandlers(_eventHandlerId0001))
            {
                // Each handler gets its own invocation connection, which the using block disposes
                // even if EndInvocation throws.
                using (var c = eventHandler.BeginInvocation())
                {
                    // Nothing is serialized before the flush, because the event delegate carries
                    // no arguments.
                    c.Flush();
                    eventHandler.EndInvocation(c);
                }
            }
        }
        /// <summary>
        /// Serves the HiddenObjectsChanged pair, tokens 3 and 4, with the same register-then-attach
        /// scheme as id 1.
        /// </summary>
        private static readonly Int32 _eventHandlerId0003 = 3;
        private void Invoke_0003(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                c.DeserializeAny(out RemotingEventDelegate __param_1, null);
                AddEventHandler(_eventHandlerId0003, __param_1, out var __attached);
                if (__attached)
                {
                    ((IEventsInternal)RealObject).HiddenObjectsChanged += OnEvent_0003;
                }
            }
            catch (Exception ex)
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        private void Invoke_0004(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                c.DeserializeAny(out RemotingEventDelegate __param_1, null);
                // Uses id 3 from the add path; OnEvent_0003 is unhooked only when
                // RemoveEventHandler reports __attached.
                RemoveEventHandler(_eventHandlerId0003, __param_1, out var __attached);
                if (__attached)
                {
                    ((IEventsInternal)RealObject).HiddenObjectsChanged -= OnEvent_0003;
                }

                __param_1?.Dispose();
            }
            catch (Exception ex)
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        private void OnEvent_0003()
        {
            foreach (var eventHandler in GetEventHandlers(_eventHandlerId0003))
            {
                using (var c = eventHandler.BeginInvocation())
                {
                    c.Flush();
                    eventHandler.EndInvocation(c);
                }
            }
        }
        /// <summary>
        /// Serves the TemporaryStatesChanged pair, tokens 5 and 6.
        /// </summary>
        private static readonly Int32 _eventHandlerId0005 = 5;
        private void Invoke_0005(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                c.DeserializeAny(out RemotingEventDelegate __param_1, null);
                AddEventHandler(_eventHandlerId0005, __param_1, out var __attached);
                if (__attached)
                {
                    ((IEventsInternal)RealObject).TemporaryStatesChanged += OnEvent_0005;
                }
            }
            catch (Exception ex)
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        private void Invoke_0006(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                c.DeserializeAny(out RemotingEventDelegate __param_1, null);
                RemoveEventHandler(_eventHandlerId0005, __param_1, out var __attached);
                if (__attached)
                {
                    ((IEventsInternal)RealObject).TemporaryStatesChanged -= OnEvent_0005;
                }

                // Releases the request's delegate after unregistering, as in the other remove
                // paths.
                __param_1?.Dispose();
            }
            catch (Exception ex)
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        private void OnEvent_0005()
        {
            // Sends an argument-less invocation to each subscriber registered under id 5 when
            // TemporaryStatesChanged fires.
            foreach (var eventHandler in GetEventHandlers(_eventHandlerId0005))
            {
                using (var c = eventHandler.BeginInvocation())
                {
                    c.Flush();
                    eventHandler.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Dispatches on the token alone; the argument data is still unread on c when the selected
        /// method starts deserializing.
        /// </summary>
        protected override void InvokeMemberCore(IRemoteConnection c, Int32 memberToken)
        {
            switch (memberToken)
            {
                case 1:
                    Invoke_0001(c, memberToken);
                    break;
                case 2:
                    Invoke_0002(c, memberToken);
                    break;
                case 3:
                    Invoke_0003(c, memberToken);
                    break;
                case 4:
                    Invoke_0004(c, memberToken);
                    break;
                case 5:
                    Invoke_0005(c, memberToken);
                    break;
                case 6:
                    Invoke_0006(c, memberToken);
                    break;
                default:
                    // An unknown token, such as 7, throws out of this method instead of being
                    // written as a response header the way failures inside the Invoke_ methods
                    // are.
                    throw new InvalidOperationException("Target member not found.");
            }
        }
    }

    internal sealed class IEventsInternalRemotingHostFactory : IRemotingHostFactory
    {
        /// <summary>
        /// Builds the host for IEventsInternal from the supplied setup.
        /// </summary>
        public IRemotingHost CreateProxy(RemotingHostSetup setup) => new IEventsInternalRemotingHost(setup);
    }
}
