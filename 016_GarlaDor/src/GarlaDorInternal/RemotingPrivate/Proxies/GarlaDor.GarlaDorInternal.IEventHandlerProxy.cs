/*
 * Implements IEventHandler on the calling side by sending each call over a new command connection
 * to the remote object identified by ObjectId. Both methods write a request header, one
 * serializable IEvents argument and a flush, and then read the response header. Reading that
 * header also refreshes the cached member token for the method.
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
    internal class IEventHandlerRemotingProxy : RemotingProxy, GarlaDor.GarlaDorInternal.IEventHandler
    {
        /// <summary>
        /// Token sent with each AddListener request. It starts at 0 and is overwritten from every
        /// response header, so later calls send the value the remote side returned.
        /// </summary>
        private int _memberToken0001;
        
        private int _memberToken0002;
        
        /// <summary>
        /// Sent with the token in every AddListener request header.
        /// </summary>
        private static string _signature0001 = "AddListener(GarlaDor.GarlaDorInternal.IEvents);void;GarlaDor.GarlaDorInternal.IEventHandler";
        
        private static string _signature0002 = "RemoveListener(GarlaDor.GarlaDorInternal.IEvents);System.Boolean;GarlaDor.GarlaDorInternal.IEventHandler";
        
        public IEventHandlerRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }
        
        void GarlaDor.GarlaDorInternal.IEventHandler.AddListener(GarlaDor.GarlaDorInternal.IEvents arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.DataFlow))
            {
                InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0001, _signature0001);
                // This marker tells the reader how the IEvents argument that follows is encoded.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Serializable);
                c.SerializeObject(in arg0);
                c.Flush();
                // Reading the header stores the returned token in _memberToken0001; for a void
                // method nothing else is read.
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
                return;
            }
        }
        
        bool GarlaDor.GarlaDorInternal.IEventHandler.RemoveListener(GarlaDor.GarlaDorInternal.IEvents arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.DataFlow))
            {
                InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0002, _signature0002);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Serializable);
                c.SerializeObject(in arg0);
                c.Flush();
                System.Boolean result;
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0002);
                // Unlike AddListener, this method has a boolean result, which follows the response
                // header and has to be read after it.
                c.DeserializeAny<System.Boolean>(out result);
                return result;
            }
        }
    }

    internal sealed class IEventHandlerRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup)
        {
            return new IEventHandlerRemotingProxy(setup);
        }
    }
}
