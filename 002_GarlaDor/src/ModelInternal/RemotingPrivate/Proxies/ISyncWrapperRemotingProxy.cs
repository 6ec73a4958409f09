/*
 * Forwards Sync to a remote ISyncWrapper. The call sends a request header with no arguments,
 * flushes, and reads the response header before returning, so it completes only after the remote
 * side has replied. The factory creates the proxy from a setup.
 */
using System.Runtime.Remoting;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Formatters;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Proxies.Impl;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal class ISyncWrapperRemotingProxy : RemotingProxy, GarlaDor.ModelInternal.ISyncWrapper
    {
        public ISyncWrapperRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }

        private static string _signature0001 = "Sync();void;GarlaDor.ModelInternal.ISyncWrapper";
        /// <summary>
        /// Replaced by each response header and sent with the next Sync request.
        /// </summary>
        private int _memberToken0001;

        void GarlaDor.ModelInternal.ISyncWrapper.Sync()
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0001, _signature0001);
                
                

                c.Flush();
                // No result follows the header. The header read replaces the stored token.
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
                return;
            }
            
        }
    }
    
    /// <summary>
    /// Creates the sync wrapper proxy from the setup.
    /// </summary>
    internal sealed class ISyncWrapperRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new ISyncWrapperRemotingProxy(setup);
        }
    }
}
