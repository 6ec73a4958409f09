/*
 * Exposes the members of an IUIEvents object to remote callers: each incoming request carries a
 * member token, InvokeMemberCore routes it to one Invoke_ method, and that method reads its
 * arguments from the connection, acts on RealObject and writes one response header. Seven of the
 * events are handled in add/remove pairs that record remote RemotingEventDelegate handlers under a
 * shared handler id. While the host is subscribed to the real event, an OnEvent_ method pushes
 * each raise out to every recorded remote handler. The remaining tokens call six methods that take
 * a string and an object array, plus three methods with no arguments. A small factory class builds
 * the host from a RemotingHostSetup.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;
using GarlaDor.Drawing.UI;

namespace GarlaDor.Drawing.UI.RemotingPrivate.Hosts
{
    /// <summary>
    /// Server-side host for IUIEvents; every member it serves is reached through InvokeMemberCore,
    /// and all the real work is done on RealObject cast to IUIEvents.
    /// </summary>
    internal class IUIEventsRemotingHost : RemotingHost
    {
        /// <summary>
        /// The entries follow the same order as the tokens handled in InvokeMemberCore, so token n
        /// matches the n-th entry (token 1 is SelectionChange add, token 0x00F is
        /// OnSelectionChange, token 0x017 is UnRegister); adding or moving an entry without
        /// renumbering the switch would break that pairing.
        /// </summary>
        protected override string[] Signatures { get; }
            = new string[]
            {
                "SelectionChange`add;GarlaDor.Drawing.UI.Events+SelectionChangeDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "SelectionChange`remove;GarlaDor.Drawing.UI.Events+SelectionChangeDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingEditorOpened`add;GarlaDor.Drawing.UI.Events+DrawingEditorOpenedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingEditorOpened`remove;GarlaDor.Drawing.UI.Events+DrawingEditorOpenedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingEditorClosed`add;GarlaDor.Drawing.UI.Events+DrawingEditorClosedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingEditorClosed`remove;GarlaDor.Drawing.UI.Events+DrawingEditorClosedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingLoaded`add;GarlaDor.Drawing.UI.Events+DrawingLoadedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingLoaded`remove;GarlaDor.Drawing.UI.Events+DrawingLoadedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingListSelectionChanged`add;GarlaDor.Drawing.UI.Events+DrawingListSelectionChangedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DrawingListSelectionChanged`remove;GarlaDor.Drawing.UI.Events+DrawingListSelectionChangedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DocumentManagerClosed`add;GarlaDor.Drawing.UI.Events+DocumentManagerClosedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "DocumentManagerClosed`remove;GarlaDor.Drawing.UI.Events+DocumentManagerClosedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "Interrupted`add;GarlaDor.Drawing.UI.Events+InterruptedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "Interrupted`remove;GarlaDor.Drawing.UI.Events+InterruptedDelegate();GarlaDor.Drawing.UI.IUIEvents",
                "OnSelectionChange(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents",
                "OnDrawingEditorOpen(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents",
                "OnDrawingEditorClose(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents",
                "OnDrawingLoaded(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents",
                "OnDrawingListSelectionChanged(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents",
                "OnDocumentManagerClosed(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents",
                "OnInterrupted();void;GarlaDor.Drawing.UI.IUIEvents",
                "Register();void;GarlaDor.Drawing.UI.IUIEvents",
                "UnRegister();void;GarlaDor.Drawing.UI.IUIEvents",
            };

        /// <summary>
        /// Passes the setup straight to the base host; this class keeps no per-instance state of
        /// its own beyond what the base holds.
        /// </summary>
        public IUIEventsRemotingHost(RemotingHostSetup setup)
            : base(setup)
        {
        }

        /// <summary>
        /// Token 1: adds a remote handler for SelectionChange under _eventHandlerId0001, and hooks
        /// the real event when AddEventHandler reports true through b.
        /// </summary>
        private void Invoke_0001(IRemoteConnection c, int memberToken)
        {
            // Any failure in reading the argument, recording the handler or subscribing is caught
            // and sent back as the response instead of escaping to the dispatcher.
            try
            {
                RemotingEventDelegate a;
                // The remote handler arrives as a RemotingEventDelegate; the null argument is
                // passed through unchanged in every read of this kind in the class.
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                // The handler id 1 is shared with the remove path and with OnEvent_0001, so all
                // three see the same set of remote handlers.
                AddEventHandler(_eventHandlerId0001, a, out b);
                // Subscribing only when b is true keeps the host's own OnEvent_0001 subscription
                // tied to that flag rather than adding one more delegate for every remote handler.
                if (b) ((IUIEvents)RealObject).SelectionChange += new Events.SelectionChangeDelegate(OnEvent_0001);
            }
            catch (Exception ex)
            {
                // The failure header carries the exception, and the return skips the success
                // header below, so each request gets exactly one header.
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // A null exception marks success; the Flush pushes the header out to the caller.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 2: removes a remote SelectionChange handler from id 1, unhooks OnEvent_0001 from
        /// the real event when b is true, and then disposes the reference that was just read; the
        /// null-conditional skips the dispose when a is null.
        /// </summary>
        private void Invoke_0002(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                // Uses the same id as the add path, so a handler added through token 1 is looked
                // up in the same set here.
                RemoveEventHandler(_eventHandlerId0001, a, out b);
                // The new delegate targets the same method on the same instance, so the -= matches
                // the one added in Invoke_0001.
                if (b) ((IUIEvents)RealObject).SelectionChange -= new Events.SelectionChangeDelegate(OnEvent_0001);
                ((RemotingObjectReference)a)?.Dispose();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Runs when the real SelectionChange fires and relays it to each remote handler stored
        /// under id 1.
        /// </summary>
        private void OnEvent_0001()
        {
            // With no recorded handlers the loop does nothing.
            var handlers = GetEventHandlers(_eventHandlerId0001);
            foreach (var h in handlers)
            {
                // The invocation is disposed by the using block even if EndInvocation throws.
                using (var c = h.BeginInvocation())
                {
                    // No event arguments are written, so only the flushed invocation itself is
                    // sent before EndInvocation.
                    c.Flush();
                    h.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Token 3: same add pattern as Invoke_0001, for DrawingEditorOpened under id 3 with
        /// OnEvent_0003 as the real subscription.
        /// </summary>
        private void Invoke_0003(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                AddEventHandler(_eventHandlerId0003, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingEditorOpened += new Events.DrawingEditorOpenedDelegate(OnEvent_0003);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 4: removes a DrawingEditorOpened handler from id 3, unhooks OnEvent_0003 when b is
        /// true and disposes the reference read from the stream.
        /// </summary>
        private void Invoke_0004(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                RemoveEventHandler(_eventHandlerId0003, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingEditorOpened -= new Events.DrawingEditorOpenedDelegate(OnEvent_0003);
                ((RemotingObjectReference)a)?.Dispose();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Relays a DrawingEditorOpened raise to each remote handler stored under id 3, one
        /// invocation per handler with no payload.
        /// </summary>
        private void OnEvent_0003()
        {
            var handlers = GetEventHandlers(_eventHandlerId0003);
            foreach (var h in handlers)
            {
                using (var c = h.BeginInvocation())
                {
                    c.Flush();
                    h.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Token 5: add path for DrawingEditorClosed, recording the handler under id 5 and hooking
        /// OnEvent_0005 when b is true.
        /// </summary>
        private void Invoke_0005(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                AddEventHandler(_eventHandlerId0005, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingEditorClosed += new Events.DrawingEditorClosedDelegate(OnEvent_0005);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 6: remove path for DrawingEditorClosed on id 5; the reference is disposed after
        /// removal.
        /// </summary>
        private void Invoke_0006(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                RemoveEventHandler(_eventHandlerId0005, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingEditorClosed -= new Events.DrawingEditorClosedDelegate(OnEvent_0005);
                ((RemotingObjectReference)a)?.Dispose();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Relays DrawingEditorClosed to the handlers under id 5, each invocation begun, flushed
        /// and ended before the next handler is reached.
        /// </summary>
        private void OnEvent_0005()
        {
            var handlers = GetEventHandlers(_eventHandlerId0005);
            foreach (var h in handlers)
            {
                using (var c = h.BeginInvocation())
                {
                    c.Flush();
                    h.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Token 7: add path for DrawingLoaded under id 7, with OnEvent_0007 as the real
        /// subscription.
        /// </summary>
        private void Invoke_0007(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                AddEventHandler(_eventHandlerId0007, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingLoaded += new Events.DrawingLoadedDelegate(OnEvent_0007);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 8: remove path for DrawingLoaded on id 7, followed by disposing the deserialized
        /// reference.
        /// </summary>
        private void Invoke_0008(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                RemoveEventHandler(_eventHandlerId0007, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingLoaded -= new Events.DrawingLoadedDelegate(OnEvent_0007);
                ((RemotingObjectReference)a)?.Dispose();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Relays DrawingLoaded to the handlers under id 7 without writing any arguments.
        /// </summary>
        private void OnEvent_0007()
        {
            var handlers = GetEventHandlers(_eventHandlerId0007);
            foreach (var h in handlers)
            {
                using (var c = h.BeginInvocation())
                {
                    c.Flush();
                    h.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Token 9: add path for DrawingListSelectionChanged under id 9, hooking OnEvent_0009 when
        /// b is true.
        /// </summary>
        private void Invoke_0009(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                AddEventHandler(_eventHandlerId0009, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingListSelectionChanged += new Events.DrawingListSelectionChangedDelegate(OnEvent_0009);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x00A: remove path for DrawingListSelectionChanged on id 9; the method name counts
        /// in decimal while the switch case is hex.
        /// </summary>
        private void Invoke_0010(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                RemoveEventHandler(_eventHandlerId0009, a, out b);
                if (b) ((IUIEvents)RealObject).DrawingListSelectionChanged -= new Events.DrawingListSelectionChangedDelegate(OnEvent_0009);
                ((RemotingObjectReference)a)?.Dispose();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Relays DrawingListSelectionChanged to the handlers under id 9.
        /// </summary>
        private void OnEvent_0009()
        {
            var handlers = GetEventHandlers(_eventHandlerId0009);
            foreach (var h in handlers)
            {
                using (var c = h.BeginInvocation())
                {
                    c.Flush();
                    h.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Token 0x00B: add path for DocumentManagerClosed under id 11 with OnEvent_0011 as the
        /// real subscription.
        /// </summary>
        private void Invoke_0011(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                AddEventHandler(_eventHandlerId0011, a, out b);
                if (b) ((IUIEvents)RealObject).DocumentManagerClosed += new Events.DocumentManagerClosedDelegate(OnEvent_0011);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x00C: remove path for DocumentManagerClosed on id 11, disposing the reference
        /// afterwards.
        /// </summary>
        private void Invoke_0012(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                RemoveEventHandler(_eventHandlerId0011, a, out b);
                if (b) ((IUIEvents)RealObject).DocumentManagerClosed -= new Events.DocumentManagerClosedDelegate(OnEvent_0011);
                ((RemotingObjectReference)a)?.Dispose();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Relays DocumentManagerClosed to the handlers under id 11.
        /// </summary>
        private void OnEvent_0011()
        {
            var handlers = GetEventHandlers(_eventHandlerId0011);
            foreach (var h in handlers)
            {
                using (var c = h.BeginInvocation())
                {
                    c.Flush();
                    h.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Token 0x00D: add path for Interrupted under id 13, hooking OnEvent_0013 when b is true.
        /// </summary>
        private void Invoke_0013(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                AddEventHandler(_eventHandlerId0013, a, out b);
                if (b) ((IUIEvents)RealObject).Interrupted += new Events.InterruptedDelegate(OnEvent_0013);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x00E: remove path for Interrupted on id 13, disposing the reference afterwards.
        /// </summary>
        private void Invoke_0014(IRemoteConnection c, int memberToken)
        {
            try
            {
                RemotingEventDelegate a;
                c.DeserializeAny<RemotingEventDelegate>(out a, null);
                bool b;
                RemoveEventHandler(_eventHandlerId0013, a, out b);
                if (b) ((IUIEvents)RealObject).Interrupted -= new Events.InterruptedDelegate(OnEvent_0013);
                ((RemotingObjectReference)a)?.Dispose();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Relays Interrupted to the handlers under id 13; this is the last of the seven event
        /// relays.
        /// </summary>
        private void OnEvent_0013()
        {
            var handlers = GetEventHandlers(_eventHandlerId0013);
            foreach (var h in handlers)
            {
                using (var c = h.BeginInvocation())
                {
                    c.Flush();
                    h.EndInvocation(c);
                }
            }
        }

        /// <summary>
        /// Token 0x00F: reads a string and an object array from the connection and passes them to
        /// OnSelectionChange on the real object.
        /// </summary>
        private void Invoke_0015(IRemoteConnection c, int memberToken)
        {
            try
            {
                // An ArrayInfo marker is read from the stream before any argument; if it is not
                // the expected one the call fails and the error header is returned.
                c.DeserializeSpecialExpected(FormatSpecifier.ArrayInfo);
                string a;
                // The reads must follow the order the caller wrote them, string first and object
                // array second, or the array read would start at the wrong point in the stream.
                c.DeserializeString(out a);
                object[] b;
                // The object array is read with the generic reader, so its elements come back as
                // whatever types the stream holds.
                c.DeserializeAny<object[]>(out b, null);
                ((IUIEvents)RealObject).OnSelectionChange(a, b);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x010: same marker, string and object-array reads as Invoke_0015, forwarded to
        /// OnDrawingEditorOpen.
        /// </summary>
        private void Invoke_0016(IRemoteConnection c, int memberToken)
        {
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.ArrayInfo);
                string a;
                c.DeserializeString(out a);
                object[] b;
                c.DeserializeAny<object[]>(out b, null);
                ((IUIEvents)RealObject).OnDrawingEditorOpen(a, b);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x011: same argument reads, forwarded to OnDrawingEditorClose.
        /// </summary>
        private void Invoke_0017(IRemoteConnection c, int memberToken)
        {
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.ArrayInfo);
                string a;
                c.DeserializeString(out a);
                object[] b;
                c.DeserializeAny<object[]>(out b, null);
                ((IUIEvents)RealObject).OnDrawingEditorClose(a, b);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x012: same argument reads, forwarded to OnDrawingLoaded.
        /// </summary>
        private void Invoke_0018(IRemoteConnection c, int memberToken)
        {
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.ArrayInfo);
                string a;
                c.DeserializeString(out a);
                object[] b;
                c.DeserializeAny<object[]>(out b, null);
                ((IUIEvents)RealObject).OnDrawingLoaded(a, b);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x013: same argument reads, forwarded to OnDrawingListSelectionChanged.
        /// </summary>
        private void Invoke_0019(IRemoteConnection c, int memberToken)
        {
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.ArrayInfo);
                string a;
                c.DeserializeString(out a);
                object[] b;
                c.DeserializeAny<object[]>(out b, null);
                ((IUIEvents)RealObject).OnDrawingListSelectionChanged(a, b);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x014: same argument reads, forwarded to OnDocumentManagerClosed.
        /// </summary>
        private void Invoke_0020(IRemoteConnection c, int memberToken)
        {
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.ArrayInfo);
                string a;
                c.DeserializeString(out a);
                object[] b;
                c.DeserializeAny<object[]>(out b, null);
                ((IUIEvents)RealObject).OnDocumentManagerClosed(a, b);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x015: calls OnInterrupted without reading anything from the connection, since the
        /// member takes no arguments.
        /// </summary>
        private void Invoke_0021(IRemoteConnection c, int memberToken)
        {
            try
            {
                ((IUIEvents)RealObject).OnInterrupted();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x016: calls Register on the real object with no arguments and reports success or
        /// the thrown exception.
        /// </summary>
        private void Invoke_0022(IRemoteConnection c, int memberToken)
        {
            try
            {
                ((IUIEvents)RealObject).Register();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Token 0x017: calls UnRegister on the real object with no arguments, using the same
        /// response pattern.
        /// </summary>
        private void Invoke_0023(IRemoteConnection c, int memberToken)
        {
            try
            {
                ((IUIEvents)RealObject).UnRegister();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        /// <summary>
        /// Entry point for each request; the chosen method writes and flushes its own response, so
        /// nothing is written here after it returns.
        /// </summary>
        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            switch (memberToken)
            {
                // The cases are in hex while the method names count in decimal, so each case n
                // calls the method numbered n.
                case 0x001: Invoke_0001(c, memberToken); break;
                case 0x002: Invoke_0002(c, memberToken); break;
                case 0x003: Invoke_0003(c, memberToken); break;
                case 0x004: Invoke_0004(c, memberToken); break;
                case 0x005: Invoke_0005(c, memberToken); break;
                case 0x006: Invoke_0006(c, memberToken); break;
                case 0x007: Invoke_0007(c, memberToken); break;
                case 0x008: Invoke_0008(c, memberToken); break;
                case 0x009: Invoke_0009(c, memberToken); break;
                // For example 0x00A is 10, so it goes to Invoke_0010, the
                // DrawingListSelectionChanged remove path.
                case 0x00A: Invoke_0010(c, memberToken); break;
                case 0x00B: Invoke_0011(c, memberToken); break;
                case 0x00C: Invoke_0012(c, memberToken); break;
                case 0x00D: Invoke_0013(c, memberToken); break;
                case 0x00E: Invoke_0014(c, memberToken); break;
                case 0x00F: Invoke_0015(c, memberToken); break;
                case 0x010: Invoke_0016(c, memberToken); break;
                case 0x011: Invoke_0017(c, memberToken); break;
                case 0x012: Invoke_0018(c, memberToken); break;
                case 0x013: Invoke_0019(c, memberToken); break;
                case 0x014: Invoke_0020(c, memberToken); break;
                case 0x015: Invoke_0021(c, memberToken); break;
                case 0x016: Invoke_0022(c, memberToken); break;
                case 0x017: Invoke_0023(c, memberToken); break;
                // Any token outside 1 to 0x017, including 0 and negative values, throws here
                // before a response header is written.
                default: throw new InvalidOperationException("Target member not found.");
            }
        }

        /// <summary>
        /// Each id equals the token of its event's add path (1, 3, up to 13) and is shared by that
        /// add path, the matching remove path and the relay method.
        /// </summary>
        static readonly int _eventHandlerId0001 = 1;
        static readonly int _eventHandlerId0003 = 3;
        static readonly int _eventHandlerId0005 = 5;
        static readonly int _eventHandlerId0007 = 7;
        static readonly int _eventHandlerId0009 = 9;
        static readonly int _eventHandlerId0011 = 11;
        static readonly int _eventHandlerId0013 = 13;
    }

    /// <summary>
    /// Factory that builds a host for IUIEvents from the given setup.
    /// </summary>
    internal sealed class IUIEventsRemotingHostFactory : IRemotingHostFactory
    {
        /// <summary>
        /// Returns a new host on every call; no instance is cached or reused.
        /// </summary>
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
            => new IUIEventsRemotingHost(setup);
    }
}
