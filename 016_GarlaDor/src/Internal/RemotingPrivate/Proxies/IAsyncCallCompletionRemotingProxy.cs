using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Parsing;
using Brimeto.Remoting.Invocation;
using Brimeto.Remoting.Attributes;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Internal.RemotingPrivate.Proxies
{
    internal class IAsyncCallCompletionRemotingProxy< TResult > : RemotingProxy, GarlaDor.Internal.IAsyncCallCompletion< TResult >
    {
        public IAsyncCallCompletionRemotingProxy(RemotingProxySetup setup) : base(setup)
        {
        }

        void GarlaDor.Internal.IAsyncCallCompletion< TResult >.OnCompleted(TResult arg0)
        {
            // The using block disposes the connection once the reply header has been read.
            using (IRemoteConnection __conn = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(__conn, this.ObjectId, _memberToken0001, _signature0001);
                Brimeto.Remoting.FormatSpecifier __format = (Brimeto.Remoting.FormatSpecifier)1;
                __conn.SerializeControlData(in __format);
                __conn.SerializeObject(in arg0);
                __conn.Flush();
                InvokeMemberResponse.DeserializeHeader(__conn, out _memberToken0001);
            }
        }
        private int _memberToken0001;
        /// <summary>
        /// Kept identical to the OnCompleted entry in the host's Signatures.
        /// </summary>
        private static String _signature0001 = "OnCompleted(TResult);void;GarlaDor.Internal.IAsyncCallCompletion<TResult>";

        void GarlaDor.Internal.IAsyncCallCompletion< TResult >.OnException(System.Exception arg0)
        {
            using (IRemoteConnection __conn = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(__conn, this.ObjectId, _memberToken0002, _signature0002);
                // The host checks for -1 before reading an exception, while the OnCompleted path
                // writes 1 instead.
                Brimeto.Remoting.FormatSpecifier __format = (Brimeto.Remoting.FormatSpecifier)(-1);
                __conn.SerializeControlData(in __format);
                __conn.SerializeException(arg0);
                __conn.Flush();
                InvokeMemberResponse.DeserializeHeader(__conn, out _memberToken0002);
            }
        }
        private int _memberToken0002;
        private static String _signature0002 = "OnException(System.Exception);void;GarlaDor.Internal.IAsyncCallCompletion<TResult>";
    }

    internal sealed class IAsyncCallCompletionRemotingProxyFactory< TResult > : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new GarlaDor.Internal.RemotingPrivate.Proxies.IAsyncCallCompletionRemotingProxy< TResult >(setup);
        }
    }
}
