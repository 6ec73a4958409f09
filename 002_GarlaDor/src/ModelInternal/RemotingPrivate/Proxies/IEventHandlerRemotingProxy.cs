/*
 * Forwards IEventHandler calls to a remote object. Every method opens a fresh InvokeMember command
 * and writes a request header with the object id, the member token stored for that method and its
 * signature string. It then writes each argument after a format marker, flushes, and reads the
 * response header, which overwrites the stored token. Listener objects travel as encrypted object
 * arguments, client ids as raw unmanaged data and event names as primitive strings. The two
 * subscribe methods also read a bool result after the header.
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
    /// Each interface member has its own signature string and member-token field, and the numeric
    /// suffix pairs them.
    /// </summary>
    internal class IEventHandlerRemotingProxy : RemotingProxy, GarlaDor.ModelInternal.IEventHandler
    {
        public IEventHandlerRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }

        /// <summary>
        /// Joins method name, parameter types, return type and declaring interface with semicolons,
        /// and goes with every request for this member.
        /// </summary>
        private static string _signature0001 = "AddListener(GarlaDor.Model.IEvents);void;GarlaDor.ModelInternal.IEventHandler";
        /// <summary>
        /// Starts at the int default of 0. The response header replaces it, and the next request
        /// sends the new value along with the signature.
        /// </summary>
        private int _memberToken0001;

        void GarlaDor.ModelInternal.IEventHandler.AddListener(GarlaDor.Model.IEvents arg0)
        {
            // A new command is opened for each call and is disposed when the using block ends,
            // including when an exception leaves it.
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0001, _signature0001);
                
                // The marker tells the receiver how the next value is encoded, so it must come
                // directly before the listener object.
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg0);
                

                // The request has to be flushed before the response is read, because the remote
                // side gets nothing until then.
                c.Flush();
                // Reading the response header also stores the token it returns for later
                // RemoveListener-style reuse of this member's slot.
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0001);
                return;
            }
            
        }

        private static string _signature0002 = "RemoveListener(GarlaDor.Model.IEvents);void;GarlaDor.ModelInternal.IEventHandler";
        private int _memberToken0002;

        /// <summary>
        /// Same wire layout as AddListener, but with its own signature and token, so the remote
        /// side dispatches it as a separate member.
        /// </summary>
        void GarlaDor.ModelInternal.IEventHandler.RemoveListener(GarlaDor.Model.IEvents arg0)
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0002, _signature0002);
                
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg0);
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0002);
                return;
            }
            
        }

        private static string _signature0003 = "AddUIListener(GarlaDor.ModelInternal.dotClientId_t,GarlaDor.ModelInternal.IInputGeometryEvents);void;GarlaDor.ModelInternal.IEventHandler";
        private int _memberToken0003;

        /// <summary>
        /// The client id is written as raw unmanaged bytes by reference, then the listener as an
        /// encrypted object. The receiver reads them in that order.
        /// </summary>
        void GarlaDor.ModelInternal.IEventHandler.AddUIListener(GarlaDor.ModelInternal.dotClientId_t arg0, GarlaDor.ModelInternal.IInputGeometryEvents arg1)
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0003, _signature0003);
                
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(ref arg0);
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg1);
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0003);
                return;
            }
            
        }

        private static string _signature0004 = "RemoveUIListener(GarlaDor.ModelInternal.dotClientId_t,GarlaDor.ModelInternal.IInputGeometryEvents);void;GarlaDor.ModelInternal.IEventHandler";
        private int _memberToken0004;

        /// <summary>
        /// Mirrors AddUIListener with the same argument order and encoding, under its own signature
        /// and token.
        /// </summary>
        void GarlaDor.ModelInternal.IEventHandler.RemoveUIListener(GarlaDor.ModelInternal.dotClientId_t arg0, GarlaDor.ModelInternal.IInputGeometryEvents arg1)
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0004, _signature0004);
                
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(ref arg0);
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg1);
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0004);
                return;
            }
            
        }

        private static string _signature0005 = "SubscribeEvent(System.String,GarlaDor.Model.IEvents);System.Boolean;GarlaDor.ModelInternal.IEventHandler";
        private int _memberToken0005;

        /// <summary>
        /// The event name goes as a primitive string and the listener as an encrypted object. The
        /// bool result is read only after the response header, which is the order the remote side
        /// writes them.
        /// </summary>
        bool GarlaDor.ModelInternal.IEventHandler.SubscribeEvent(string arg0, GarlaDor.Model.IEvents arg1)
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0005, _signature0005);
                
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeString(arg0);
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg1);
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0005);
                
                bool __result;
                // The result sits right after the header on the stream, so it must be read before
                // the connection is disposed.
                c.DeserializeAny(out __result);
                return __result;
                
                
                
            }
            
        }

        private static string _signature0006 = "UnsubscribeEvent(System.String,GarlaDor.Model.IEvents);System.Boolean;GarlaDor.ModelInternal.IEventHandler";
        private int _memberToken0006;

        /// <summary>
        /// Same layout and result handling as SubscribeEvent, under the unsubscribe signature and
        /// token.
        /// </summary>
        bool GarlaDor.ModelInternal.IEventHandler.UnsubscribeEvent(string arg0, GarlaDor.Model.IEvents arg1)
        {
            using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0006, _signature0006);
                
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeString(arg0);
                c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
                c.SerializeObject(ref arg1);
                

                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0006);
                
                bool __result;
                c.DeserializeAny(out __result);
                return __result;
                
                
                
            }
            
        }
    }
    
    /// <summary>
    /// Builds the event-handler proxy from the setup it is given.
    /// </summary>
    internal sealed class IEventHandlerRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IEventHandlerRemotingProxy(setup);
        }
    }
}
