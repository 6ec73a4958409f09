/*
 * Server-side remoting hosts receive an invocation token on a connection, read the arguments in
 * the order the proxy writes them, and call the matching method on RealObject cast to its
 * interface. Each call then writes one response header carrying either the caught exception or
 * null, writes any return value, and flushes the connection. Each factory builds one host type
 * from a RemotingHostSetup.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Hosts
{
    internal sealed class ICDelegateRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new ICDelegateRemotingHost(setup);
        }
    }

    /// <summary>
    /// Server side of IEventHandler: reads the listener the proxy sends and calls the real handler.
    /// </summary>
    internal class IEventHandlerRemotingHost : RemotingHost
    {
        /// <summary>
        /// The two entries are in the same order as tokens 1 and 2 in InvokeMemberCore, which route
        /// to AddListener and RemoveListener.
        /// </summary>
        private static readonly string[] _signatures =
        {
            "AddListener(GarlaDor.GarlaDorInternal.IEvents);void;GarlaDor.GarlaDorInternal.IEventHandler",
            "RemoveListener(GarlaDor.GarlaDorInternal.IEvents);System.Boolean;GarlaDor.GarlaDorInternal.IEventHandler"
        };

        public IEventHandlerRemotingHost(RemotingHostSetup setup) : base(setup)
        {
        }

        protected override string[] Signatures => _signatures;

        private void Invoke_0001(IRemoteConnection c, int memberToken)
        {
            // A failure while reading the listener or inside AddListener goes back to the caller
            // as the response header instead of escaping the host. The early return keeps a second
            // header from being written.
            try
            {
                c.DeserializeAny(out IEvents listener);
                ((IEventHandler)RealObject).AddListener(listener);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            // A null exception in the header marks success, and AddListener returns void, so no
            // payload follows.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        private void Invoke_0002(IRemoteConnection c, int memberToken)
        {
            // result is assigned only inside the try, but the catch always returns, so it is
            // assigned on the success path.
            bool result;
            try
            {
                c.DeserializeAny(out IEvents listener);
                result = ((IEventHandler)RealObject).RemoveListener(listener);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // The Unmanaged control marker goes before the raw bool so the reader knows how to
            // decode the bytes that follow.
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.Flush();
        }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            // Tokens start at 1, not 0. Any other token throws to the caller of InvokeMemberCore,
            // and no response header is written on the connection.
            switch (memberToken)
            {
                case 1:
                    Invoke_0001(c, memberToken);
                    return;
                case 2:
                    Invoke_0002(c, memberToken);
                    return;
                default:
                    throw new InvalidOperationException("Target member not found.");
            }
        }
    }

    internal sealed class IEventHandlerRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IEventHandlerRemotingHost(setup);
        }
    }

    /// <summary>
    /// Server side of IGarlaDorApplication: reads the flag and the completion object in the order the proxy writes them.
    /// </summary>
    internal class IGarlaDorApplicationRemotingHost : RemotingHost
    {
        private static readonly string[] _signatures =
        {
            "BeginAtcUserAsync(System.Boolean,GarlaDor.Internal.IAsyncCallCompletion<System.Nullable<GarlaDor.GarlaDorInternal.AtcUser>>);void;GarlaDor.GarlaDorInternal.IGarlaDorApplication"
        };

        public IGarlaDorApplicationRemotingHost(RemotingHostSetup setup) : base(setup)
        {
        }

        protected override string[] Signatures => _signatures;

        private void Invoke_0001(IRemoteConnection c, int memberToken)
        {
            try
            {
                // The flag must be read before the completion object; swapping these reads would
                // misread the stream the proxy wrote.
                c.DeserializeAny(out bool askLogin);
                c.DeserializeAny(out GarlaDor.Internal.IAsyncCallCompletion<AtcUser?> endCallback);
                ((IGarlaDorApplication)RealObject).BeginAtcUserAsync(askLogin, endCallback);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            // BeginAtcUserAsync returns void, so this header only confirms the call started. The
            // AtcUser? result is not written to this response.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            // This host handles only one member, so an if test replaces the switch used for two
            // tokens.
            if (memberToken != 1)
            {
                throw new InvalidOperationException("Target member not found.");
            }
            Invoke_0001(c, memberToken);
        }
    }

    internal sealed class IGarlaDorApplicationRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IGarlaDorApplicationRemotingHost(setup);
        }
    }
}
