/*
 * Serves remote calls for an object implementing IEvents: InvokeMemberCore takes a member token
 * and dispatches to one Invoke method per entry in _signatures. Each Invoke method reads its
 * arguments from the connection, calls RealObject, and then writes a response header that carries
 * either null or the caught exception before it flushes. Remote event subscriptions are stored in
 * the base class under two handler ids. The real object's event gets this host's OnEvent method
 * when the base reports a handler added, and loses it when the base reports one removed. When the
 * real object raises an event, OnEvent calls each stored remote delegate over its own connection.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
#pragma warning disable 1591


#pragma warning disable 649
namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Hosts
{    
    internal class IEventsRemotingHost : RemotingHost
    {
        /// <summary>
        /// Member descriptions in dispatch order: the entry at one-based position N matches case N
        /// in InvokeMemberCore. So the add and remove accessors of the two events take tokens 1 to
        /// 4, and the four methods take tokens 5 to 8.
        /// </summary>
        private static readonly System.String[] _signatures = new System.String[]
        {
            "GarlaDorExit`add;GarlaDor.GarlaDorInternal.Events+GarlaDorExitDelegate();GarlaDor.GarlaDorInternal.IEvents",
            "GarlaDorExit`remove;GarlaDor.GarlaDorInternal.Events+GarlaDorExitDelegate();GarlaDor.GarlaDorInternal.IEvents",
            "ModuleManagerUpdate`add;GarlaDor.GarlaDorInternal.Events+ModuleManagerUpdateDelegate();GarlaDor.GarlaDorInternal.IEvents",
            "ModuleManagerUpdate`remove;GarlaDor.GarlaDorInternal.Events+ModuleManagerUpdateDelegate();GarlaDor.GarlaDorInternal.IEvents",
            "OnGarlaDorExit(System.String,System.Object[]);void;GarlaDor.GarlaDorInternal.IEvents",
            "OnModuleManagerUpdate();void;GarlaDor.GarlaDorInternal.IEvents",
            "Register();void;GarlaDor.GarlaDorInternal.IEvents",
            "UnRegister();void;GarlaDor.GarlaDorInternal.IEvents"
        };
        
        /// <summary>
        /// Key under which the base stores remote handlers for GarlaDorExit, shared by Invoke_0001,
        /// Invoke_0002 and OnEvent_0001; its value equals that event's add token.
        /// </summary>
        private static readonly int _eventHandlerId0001 = 1;
        
        /// <summary>
        /// Handler key for ModuleManagerUpdate, shared by Invoke_0003, Invoke_0004 and
        /// OnEvent_0003; its value equals that event's add token.
        /// </summary>
        private static readonly int _eventHandlerId0003 = 3;
        
        public IEventsRemotingHost(RemotingHostSetup setup) : 
                base(setup)
        {
        }
        
        protected override System.String[] Signatures
        {
            get {
                return _signatures;
            }
        }
        
        /// <summary>
        /// Handles token 1, a remote subscribe to GarlaDorExit: the remote delegate is read from
        /// the connection and stored in the base under handler id 1.
        /// </summary>
        private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                
                Brimeto.Remoting.RemotingEventDelegate eventDelegate;
                c.DeserializeAny<Brimeto.Remoting.RemotingEventDelegate>(out eventDelegate);
                
                bool added;
                base.AddEventHandler(_eventHandlerId0001, eventDelegate, out added);
                // The real event is subscribed only when the base reports the delegate as added,
                // so a call where it reports false leaves the real object's subscription list
                // unchanged.
                if (added)
                {
                    ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).GarlaDorExit += this.OnEvent_0001;
                }
            }
            catch (Exception exception)
            {
                // A failure while reading the delegate, storing it or subscribing goes back in the
                // response header instead of being thrown, and the early return keeps a second
                // header from being written.
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            // A header with a null exception signals success; an accessor has no return value, so
            // nothing follows it.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        /// <summary>
        /// Handles token 2, a remote unsubscribe: the delegate read here is matched against the
        /// handlers stored under id 1.
        /// </summary>
        private void Invoke_0002(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                
                Brimeto.Remoting.RemotingEventDelegate eventDelegate;
                c.DeserializeAny<Brimeto.Remoting.RemotingEventDelegate>(out eventDelegate);
                
                bool removed;
                base.RemoveEventHandler(_eventHandlerId0001, eventDelegate, out removed);
                if (removed)
                {
                    ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).GarlaDorExit -= this.OnEvent_0001;
                }
                // The deserialized delegate is disposed whether or not the base found a match to
                // remove.
                eventDelegate?.Dispose();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        /// <summary>
        /// Bound to the real GarlaDorExit event. The delegate has no parameters, so each remote
        /// call writes nothing before the flush.
        /// </summary>
        private void OnEvent_0001()
        {
            // Remote handlers are called one at a time, in the order the base returns them. There
            // is no try block here, so an exception from one handler ends the loop and reaches
            // whoever raised the real event.
            foreach (Brimeto.Remoting.RemotingEventDelegate remotingDelegate in base.GetEventHandlers(_eventHandlerId0001))
            {
                // Each invocation gets its own connection, which the using block disposes after
                // EndInvocation returns.
                using (Brimeto.Remoting.IRemoteConnection c = remotingDelegate.BeginInvocation())
                {
                    c.Flush();
                    remotingDelegate.EndInvocation(c);
                }
            }
        }
        
        /// <summary>
        /// Handles token 3, following the same pattern as Invoke_0001 for ModuleManagerUpdate: it
        /// stores the delegate under id 3 and hooks OnEvent_0003.
        /// </summary>
        private void Invoke_0003(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                
                Brimeto.Remoting.RemotingEventDelegate eventDelegate;
                c.DeserializeAny<Brimeto.Remoting.RemotingEventDelegate>(out eventDelegate);
                
                bool added;
                base.AddEventHandler(_eventHandlerId0003, eventDelegate, out added);
                if (added)
                {
                    ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).ModuleManagerUpdate += this.OnEvent_0003;
                }
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        /// <summary>
        /// Handles token 4, the counterpart of Invoke_0002 for ModuleManagerUpdate: it removes the
        /// delegate from id 3.
        /// </summary>
        private void Invoke_0004(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                
                Brimeto.Remoting.RemotingEventDelegate eventDelegate;
                c.DeserializeAny<Brimeto.Remoting.RemotingEventDelegate>(out eventDelegate);
                
                bool removed;
                base.RemoveEventHandler(_eventHandlerId0003, eventDelegate, out removed);
                if (removed)
                {
                    ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).ModuleManagerUpdate -= this.OnEvent_0003;
                }
                eventDelegate?.Dispose();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        /// <summary>
        /// Calls the stored ModuleManagerUpdate handlers, using the same per-handler sequence as
        /// OnEvent_0001.
        /// </summary>
        private void OnEvent_0003()
        {
            foreach (Brimeto.Remoting.RemotingEventDelegate remotingDelegate in base.GetEventHandlers(_eventHandlerId0003))
            {
                using (Brimeto.Remoting.IRemoteConnection c = remotingDelegate.BeginInvocation())
                {
                    c.Flush();
                    remotingDelegate.EndInvocation(c);
                }
            }
        }
        
        /// <summary>
        /// Handles token 5: it reads the OnGarlaDorExit arguments and passes them to the real
        /// object.
        /// </summary>
        private void Invoke_0005(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                // The object-array marker is read first, and then the string and the array are
                // read in declaration order.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ObjectArray);
                System.String p0;
                c.DeserializeString(out p0);
                
                System.Object[] p1;
                c.DeserializeAny<System.Object[]>(out p1);
                
                ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).OnGarlaDorExit(p0, p1);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        /// <summary>
        /// Tokens 6 to 8 take no arguments, so they go straight to the real object and only report
        /// success or the exception.
        /// </summary>
        private void Invoke_0006(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).OnModuleManagerUpdate();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        private void Invoke_0007(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).Register();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        private void Invoke_0008(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try
            {
                ((GarlaDor.GarlaDorInternal.IEvents)(this.RealObject)).UnRegister();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        
        protected override void InvokeMemberCore(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            // Case N runs Invoke_000N. For example, token 5 reaches Invoke_0005, which matches the
            // fifth signature, OnGarlaDorExit(System.String,System.Object[]).
            switch (memberToken)
            {
                case 1:
                    this.Invoke_0001(c, memberToken);
                    return;
                case 2:
                    this.Invoke_0002(c, memberToken);
                    return;
                case 3:
                    this.Invoke_0003(c, memberToken);
                    return;
                case 4:
                    this.Invoke_0004(c, memberToken);
                    return;
                case 5:
                    this.Invoke_0005(c, memberToken);
                    return;
                case 6:
                    this.Invoke_0006(c, memberToken);
                    return;
                case 7:
                    this.Invoke_0007(c, memberToken);
                    return;
                case 8:
                    this.Invoke_0008(c, memberToken);
                    return;
                default:
                    // An unknown token throws here without writing a response header, so the
                    // failure goes to whoever called InvokeMemberCore.
                    throw new System.InvalidOperationException("Target member not found.");
            }
        }
    }

    /// <summary>
    /// Builds a new IEventsRemotingHost for each setup it receives and keeps no state of its own.
    /// </summary>
    internal sealed class IEventsRemotingHostFactory : IRemotingHostFactory
    {
        public Brimeto.Remoting.Proxies.IRemotingHost CreateProxy(Brimeto.Remoting.Proxies.RemotingHostSetup setup)
        {
            return new IEventsRemotingHost(setup);
        }
    }
}
