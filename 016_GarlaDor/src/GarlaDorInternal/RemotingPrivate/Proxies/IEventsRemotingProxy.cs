using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies
{
    /// <summary>
    /// Client proxy for IEvents; the member tokens and signatures follow IEventsRemotingHost.
    /// </summary>
    internal class IEventsRemotingProxy : EventRemotingProxy, IEvents
    {
        /// <summary>
        /// Fixed ids under which the two events' handlers are registered; incoming invocations
        /// carrying one of these values are treated as event callbacks rather than passed to the
        /// base class.
        /// </summary>
        private static readonly int _eventHandlerId0001 = 1;
        private static readonly int _eventHandlerId0003 = 3;

        private static readonly string _signature0001 = "GarlaDorExit`add;GarlaDor.GarlaDorInternal.Events+GarlaDorExitDelegate();GarlaDor.GarlaDorInternal.IEvents";
        private static readonly string _signature0002 = "GarlaDorExit`remove;GarlaDor.GarlaDorInternal.Events+GarlaDorExitDelegate();GarlaDor.GarlaDorInternal.IEvents";
        private static readonly string _signature0003 = "ModuleManagerUpdate`add;GarlaDor.GarlaDorInternal.Events+ModuleManagerUpdateDelegate();GarlaDor.GarlaDorInternal.IEvents";
        private static readonly string _signature0004 = "ModuleManagerUpdate`remove;GarlaDor.GarlaDorInternal.Events+ModuleManagerUpdateDelegate();GarlaDor.GarlaDorInternal.IEvents";
        private static readonly string _signature0005 = "OnGarlaDorExit(System.String,System.Object[]);void;GarlaDor.GarlaDorInternal.IEvents";
        private static readonly string _signature0006 = "OnModuleManagerUpdate();void;GarlaDor.GarlaDorInternal.IEvents";
        private static readonly string _signature0007 = "Register();void;GarlaDor.GarlaDorInternal.IEvents";
        private static readonly string _signature0008 = "UnRegister();void;GarlaDor.GarlaDorInternal.IEvents";

        /// <summary>
        /// There is one cached token per signature, passed by ref so that each response header can
        /// overwrite it for the next call.
        /// </summary>
        private int _memberToken0001;
        private int _memberToken0002;
        private int _memberToken0003;
        private int _memberToken0004;
        private int _memberToken0005;
        private int _memberToken0006;
        private int _memberToken0007;
        private int _memberToken0008;

        public IEventsRemotingProxy(RemotingProxySetup setup) : base(setup)
        {
        }

        event Events.GarlaDorExitDelegate IEvents.GarlaDorExit
        {
            // Add and remove share the handler id, so both reach the same registration, but each
            // uses its own signature and token.
            add { AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001); }
            remove { RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002); }
        }

        event Events.ModuleManagerUpdateDelegate IEvents.ModuleManagerUpdate
        {
            add { AddEventHandler(_eventHandlerId0003, value, _signature0003, ref _memberToken0003); }
            remove { RemoveEventHandler(_eventHandlerId0003, value, _signature0004, ref _memberToken0004); }
        }

        private void OnEvent(IRemoteConnection c, int memberToken)
        {
            try
            {
                // When no handler is registered, GetEventHandler gives null and the call is
                // skipped, which still produces a success response; the delegate is invoked with
                // no arguments.
                GetEventHandler(memberToken)?.DynamicInvoke();
            }
            catch (Exception e)
            {
                // A handler exception is written into the response header instead of propagating,
                // and the early return keeps a second, success header from being written.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        void IEvents.OnGarlaDorExit(string arg0, params object[] arg1)
        {
            using (IRemoteConnection c = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION))
            {
                // The markers and values are written in parameter order, the string first and then
                // the object array as a serializable value; changing the order or the markers
                // changes what is sent.
                InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0005, _signature0005);
                c.SerializeControlData(FormatSpecifier.ObjectArray);
                c.SerializeString(arg0);
                c.SerializeControlData(FormatSpecifier.Serializable);
                c.SerializeObject(in arg1);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0005);
            }
        }

        void IEvents.OnModuleManagerUpdate()
        {
            Call(_signature0006, ref _memberToken0006);
        }

        void IEvents.Register()
        {
            Call(_signature0007, ref _memberToken0007);
        }

        void IEvents.UnRegister()
        {
            Call(_signature0008, ref _memberToken0008);
        }

        /// <summary>
        /// The request is flushed before the response header is read, and the using block disposes
        /// the command even if reading fails.
        /// </summary>
        private void Call(string signature, ref int memberToken)
        {
            using (IRemoteConnection c = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, memberToken, signature);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out memberToken);
            }
        }

        protected override void InvokePrivateMemberCore(IRemoteConnection c, int memberToken)
        {
            // Only the two event ids go to OnEvent; every other token is left to the base
            // implementation.
            if (memberToken == _eventHandlerId0001 || memberToken == _eventHandlerId0003)
            {
                OnEvent(c, memberToken);
            }
            else
            {
                base.InvokePrivateMemberCore(c, memberToken);
            }
        }
    }

    internal sealed class IEventsRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IEventsRemotingProxy(setup);
        }
    }
}
