/*
 * Forwards one remote call, BeginGetSharingLocalChanges, on an IGarlaDorApplication object. The
 * call sends the completion object as an encrypted argument, flushes, and reads only the response
 * header, because the method is void. The factory creates the proxy from a setup.
 */
using System;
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
    /// <summary>
    /// Stub for IGarlaDorApplication with a single outgoing call.
    /// </summary>
    internal class IGarlaDorApplicationRemotingProxy : RemotingProxy, GarlaDor.ModelInternal.IGarlaDorApplication
    {
        public IGarlaDorApplicationRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }

        /// <summary>
        /// The signature spells out the full generic completion type, so it must stay in step with
        /// the interface method's parameter type.
        /// </summary>
        private static string _signature0001 = "BeginGetSharingLocalChanges(GarlaDor.Internal.IAsyncCallCompletion<System.Collections.Generic.Dictionary<System.String,System.Collections.Generic.List<GarlaDor.ModelInternal.HistoryItem>>>);void;GarlaDor.ModelInternal.IGarlaDorApplication";
        /// <summary>
        /// Rewritten by each response header and sent with the next request.
        /// </summary>
        private int _memberToken0001;

        /// <summary>
        /// No result is read from the connection. The method returns once the response header has
        /// been read.
        /// </summary>
        void GarlaDor.ModelInternal.IGarlaDorApplication.BeginGetSharingLocalChanges(GarlaDor.Internal.IAsyncCallCompletion<System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<GarlaDor.ModelInternal.HistoryItem>>> arg0)
        {
            // Each call opens its own command, which is disposed when the block ends.
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0001, _signature0001);
                
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg0);
                

                c.Flush();
                // The header read also replaces the stored member token.
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
                return;
            }
            
        }
    }
    
    /// <summary>
    /// Creates the application proxy from the setup given.
    /// </summary>
    internal sealed class IGarlaDorApplicationRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IGarlaDorApplicationRemotingProxy(setup);
        }
    }
}
