/*
 * Implements IGarlaDorApplication on the calling side by sending BeginAtcUserAsync over a new
 * command connection to the remote object identified by ObjectId. The call returns once the
 * response header has been read. The factory builds one proxy for each setup.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
#pragma warning disable 1591


#pragma warning disable 649
namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies
{
    internal class IGarlaDorApplicationRemotingProxy : RemotingProxy, GarlaDor.GarlaDorInternal.IGarlaDorApplication
    {
        /// <summary>
        /// Starts at 0 and takes the token returned in the response header of each call.
        /// </summary>
        private int _memberToken0001;
        
        private static string _signature0001 = "BeginAtcUserAsync(System.Boolean,GarlaDor.Internal.IAsyncCallCompletion<System.Nullable<GarlaDor.GarlaDorInternal.AtcUser>>);void;GarlaDor.GarlaDorInternal.IGarlaDorApplication";
        
        public IGarlaDorApplicationRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }
        
        void GarlaDor.GarlaDorInternal.IGarlaDorApplication.BeginAtcUserAsync(bool arg0, GarlaDor.Internal.IAsyncCallCompletion<System.Nullable<GarlaDor.GarlaDorInternal.AtcUser>> arg1)
        {
            using (Brimeto.Remoting.IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.DataFlow))
            {
                InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0001, _signature0001);
                // The bool is written as a raw unmanaged value under the SpecialParameters marker,
                // and the completion object is written under its own Serializable marker, keeping
                // both arguments in declaration order.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SpecialParameters);
                c.SerializeUnmanaged(in arg0);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Serializable);
                c.SerializeObject(in arg1);
                c.Flush();
                // Only the header comes back, because the method is void and no result is read
                // here.
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
                return;
            }
        }
    }

    internal sealed class IGarlaDorApplicationRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup)
        {
            return new IGarlaDorApplicationRemotingProxy(setup);
        }
    }
}
