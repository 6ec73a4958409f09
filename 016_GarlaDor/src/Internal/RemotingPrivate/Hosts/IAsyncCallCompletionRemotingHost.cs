/*
 * Server-side dispatcher for IAsyncCallCompletion<TResult>. InvokeMemberCore routes an incoming
 * member token to a handler, which reads the arguments from the connection, calls OnCompleted or
 * OnException on RealObject, and writes back a response header. Each handler puts either null or
 * the caught exception in that header and flushes, so the caller gets exactly one reply per
 * handled call. The factory builds a host from a setup.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Parsing;
using Brimeto.Remoting.Invocation;
using Brimeto.Remoting.Attributes;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Internal.RemotingPrivate.Hosts
{
    internal class IAsyncCallCompletionRemotingHost< TResult > : RemotingHost
    {
        public IAsyncCallCompletionRemotingHost(RemotingHostSetup setup) : base(setup) { }

        /// <summary>
        /// The proxy sends these same strings in its request headers, and they are listed in the
        /// order of tokens 1 and 2 handled below.
        /// </summary>
        protected override string[] Signatures {
            get { return new string[] { "OnCompleted(TResult);void;GarlaDor.Internal.IAsyncCallCompletion<TResult>", "OnException(System.Exception);void;GarlaDor.Internal.IAsyncCallCompletion<TResult>" }; }
        }

        private void Invoke_0001(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                TResult resultValue0001;
                // The argument is read with DeserializeAny, mirroring the proxy, which writes
                // format specifier 1 and then the object.
                c.DeserializeAny< TResult >(out resultValue0001, null);
                ((GarlaDor.Internal.IAsyncCallCompletion< TResult >)this.RealObject).OnCompleted(resultValue0001);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                // Returning here keeps the success header below from being written after the
                // failure header.
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        private void Invoke_0002(IRemoteConnection c, Int32 memberToken)
        {
            try
            {
                // Expects the -1 specifier that the proxy writes before an exception payload.
                c.DeserializeSpecialExpected((Brimeto.Remoting.FormatSpecifier)(-1));
                System.Exception resultValue0002;
                c.DeserializeException(out resultValue0002);
                ((GarlaDor.Internal.IAsyncCallCompletion< TResult >)this.RealObject).OnException(resultValue0002);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        protected override void InvokeMemberCore(IRemoteConnection c, Int32 memberToken)
        {
            switch (memberToken)
            {
                case 1:
                    Invoke_0001(c, memberToken);
                    return;
                case 2:
                    Invoke_0002(c, memberToken);
                    return;
            }
            // Tokens other than 1 and 2 throw instead of writing a response.
            throw new System.InvalidOperationException("Target member not found.");
        }
    }

    internal sealed class IAsyncCallCompletionRemotingHostFactory< TResult > : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new GarlaDor.Internal.RemotingPrivate.Hosts.IAsyncCallCompletionRemotingHost< TResult >(setup);
        }
    }
}
