/*
 * Reads the ClientID property of a remote object. Every access of the getter sends an
 * argument-free request, reads the response header and then decodes a dotClientId_t, so nothing is
 * cached on this side. The factory builds the proxy from a setup.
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
    internal class IInputGeometryEventsInternalRemotingProxy : RemotingProxy, GarlaDor.ModelInternal.IInputGeometryEventsInternal
    {
        public IInputGeometryEventsInternalRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }

        /// <summary>
        /// The backtick-get part of the name marks this entry as the property getter rather than a
        /// method.
        /// </summary>
        private static string _signature0001 = "ClientID`get;GarlaDor.ModelInternal.dotClientId_t;GarlaDor.ModelInternal.IInputGeometryEventsInternal";
        private int _memberToken0001;

        GarlaDor.ModelInternal.dotClientId_t GarlaDor.ModelInternal.IInputGeometryEventsInternal.ClientID
        {
            get
            {
                // Each read of the property costs one round trip on a new command.
                using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
                {
                    InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0001, _signature0001);
                    
                    

                    c.Flush();
                    // Replaces the stored token with the one returned in the header, before the
                    // value is read.
                    InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
                    
                    GarlaDor.ModelInternal.dotClientId_t __result;
                    // The value follows the header on the stream, so it is decoded only after the
                    // header.
                    c.DeserializeAny(out __result);
                    return __result;
                    
                    
                    
                }
            }
        }
    }
    
    internal sealed class IInputGeometryEventsInternalRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IInputGeometryEventsInternalRemotingProxy(setup);
        }
    }
}
