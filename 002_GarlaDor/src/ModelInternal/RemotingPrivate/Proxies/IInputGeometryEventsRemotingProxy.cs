/*
 * Handles IInputGeometryEvents in both directions. Outgoing method calls follow the usual pattern:
 * request header, marked arguments, flush, then response header. Adding or removing a handler for
 * the PointInputChanged event goes through the base class with a fixed handler id and separate add
 * and remove signatures and tokens. Incoming event deliveries reach InvokePrivateMemberCore, which
 * sends token 1 to OnEvent_0001. That method decodes the contour-point list, finds the registered
 * delegate for the token and invokes it. It then writes back a response header holding either the
 * exception thrown or null.
 */
using System;
using System.Runtime.Remoting;
using GarlaDor.Model;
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
    /// Derives from EventRemotingProxy, which provides AddEventHandler, RemoveEventHandler and
    /// GetEventHandler for the event plumbing below.
    /// </summary>
    internal class IInputGeometryEventsRemotingProxy : EventRemotingProxy, GarlaDor.ModelInternal.IInputGeometryEvents
    {
        public IInputGeometryEventsRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }

        /// <summary>
        /// The add and remove accessors both pass this id, so they refer to the same handler slot
        /// in the base class.
        /// </summary>
        private static readonly int _eventHandlerId0001 = 1;
        /// <summary>
        /// Add and remove are separate remote members, each with its own signature and token field.
        /// </summary>
        private static readonly string _signature0001 = "PointInputChanged`add;GarlaDor.ModelInternal.InputGeometryEvents+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ContourPoint>);GarlaDor.ModelInternal.IInputGeometryEvents";
        private int _memberToken0001;
        private static readonly string _signature0002 = "PointInputChanged`remove;GarlaDor.ModelInternal.InputGeometryEvents+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ContourPoint>);GarlaDor.ModelInternal.IInputGeometryEvents";
        private int _memberToken0002;

        event InputGeometryEvents.PointInputChangedDelegate GarlaDor.ModelInternal.IInputGeometryEvents.PointInputChanged
        {
            add
            {
                // The token is passed by ref so the base class can update it from the remote
                // response.
                AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001);
            }
            remove
            {
                RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002);
            }
        }
        /// <summary>
        /// Runs when the remote side raises the event. It handles the token routed in by
        /// InvokePrivateMemberCore and replies on the same connection.
        /// </summary>
        private void OnEvent_0001(IRemoteConnection c, int memberToken)
        {
            
            
            // The list is decoded before the try block, so an exception while reading it leaves
            // this method instead of being written into a response header.
            System.Collections.Generic.List<GarlaDor.Model.ContourPoint> __p0;
            c.DeserializeAny<System.Collections.Generic.List<GarlaDor.Model.ContourPoint>>(out __p0);
            // If no handler is stored for the token, or it is not a PointInputChangedDelegate, the
            // cast gives null, no call is made and the reply still reports success.
            try
            {
                (GetEventHandler(memberToken) as InputGeometryEvents.PointInputChangedDelegate)?.Invoke(__p0);
            }
            catch (Exception e)
            {
                // A handler exception goes back to the remote raiser inside the response header,
                // rather than being thrown here.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            // The delegate returns nothing, so success is just a header with a null exception.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            
            c.Flush();
        }

        private static string _signature0003 = "OnPointInputChangedEvent(System.String,System.Object[]);void;GarlaDor.ModelInternal.IInputGeometryEvents";
        private int _memberToken0003;

        /// <summary>
        /// Sends the name as a primitive string, then the object array as an encrypted object
        /// argument.
        /// </summary>
        void GarlaDor.ModelInternal.IInputGeometryEvents.OnPointInputChangedEvent(string arg0, object[] arg1)
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0003, _signature0003);
                
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeString(arg0);
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg1);
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0003);
                return;
            }
            
        }

        private static string _signature0004 = "Register();void;GarlaDor.ModelInternal.IInputGeometryEvents";
        private int _memberToken0004;

        /// <summary>
        /// Sends only the request header, with no arguments. The call returns after the response
        /// header has been read.
        /// </summary>
        void GarlaDor.ModelInternal.IInputGeometryEvents.Register()
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0004, _signature0004);
                
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0004);
                return;
            }
            
        }

        private static string _signature0005 = "UnRegister();void;GarlaDor.ModelInternal.IInputGeometryEvents";
        private int _memberToken0005;

        /// <summary>
        /// Same shape as Register, under its own signature and token.
        /// </summary>
        void GarlaDor.ModelInternal.IInputGeometryEvents.UnRegister()
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0005, _signature0005);
                
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0005);
                return;
            }
            
        }

        /// <summary>
        /// Token 1 is the incoming PointInputChanged delivery. Every other token is left to the
        /// base class.
        /// </summary>
        protected override void InvokePrivateMemberCore(IRemoteConnection c, int memberToken)
        {
            if ((memberToken == 1))
            {
                this.OnEvent_0001(c, memberToken);
                return;
            }
            base.InvokePrivateMemberCore(c, memberToken);
        }
    }
    
    /// <summary>
    /// Creates the input-geometry events proxy from the setup.
    /// </summary>
    internal sealed class IInputGeometryEventsRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IInputGeometryEventsRemotingProxy(setup);
        }
    }
}
