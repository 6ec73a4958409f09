/*
 * Forwards the members of IEvents across a Brimeto remoting connection in both directions. Each
 * IEvents method becomes an EventGroup command: it writes a header (object id, cached member
 * token, text signature) and then its arguments, flushes, and reads the response header back into
 * the same token field. Each event's add and remove accessors pass the subscriber's delegate to
 * the base class together with a fixed odd handler id. Incoming event messages arrive in
 * InvokePrivateMemberCore, which calls the OnEvent_ method whose number equals the token. That
 * method reads the event arguments in wire order, invokes the stored delegate and writes a
 * response carrying any exception the handler threw.
 */
namespace GarlaDor.Model.RemotingPrivate.Proxies
{
    /// <summary>
    /// Every IEvents member here is an explicit interface implementation, so callers reach it only
    /// through an IEvents reference. Per-member state lives in two kinds of fields. Static
    /// signature strings are only read in this class. Instance token ints start at zero, the C#
    /// default, and change only through the ref and out arguments of the remoting calls.
    /// </summary>
    internal class IEventsRemotingProxy : global::Brimeto.Remoting.Proxies.EventRemotingProxy, global::GarlaDor.Model.IEvents
    {
        /// <summary>
        /// Handler id for SelectionChange. Like every handler id in this class it is odd, and it
        /// equals the case label that sends token 1 to OnEvent_0001. OnEvent_0001 then passes that
        /// same token to GetEventHandler, so this id, the case label and the method number have to
        /// move together.
        /// </summary>
        private static readonly int _eventHandlerId0001 = 1;
        /// <summary>
        /// The setup object goes straight to EventRemotingProxy. The constructor adds no state of
        /// its own, so each token field keeps its zero default until a remoting call writes to it.
        /// </summary>
        public IEventsRemotingProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) : base(setup)
        {
        }
        /// <summary>
        /// Event signatures follow the pattern name, a backtick, the accessor, then the delegate
        /// type with its parameter list, then the declaring interface, separated by semicolons. The
        /// add and remove forms differ only in the accessor word, which gives each accessor a
        /// distinct signature string.
        /// </summary>
        private static readonly string _signature0001 = "SelectionChange`add;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0002 = "SelectionChange`remove;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Add and remove are separate remote members, so each has its own signature string and its
        /// own token field: 0001 for add and 0002 for remove. Both share handler id 1, which ties
        /// either call to the same event slot.
        /// </summary>
        event global::GarlaDor.Model.Events.SelectionChangeDelegate global::GarlaDor.Model.IEvents.SelectionChange
        {
            add
            {
                // value is the subscriber's delegate and may be null if a caller passes null. The
                // token field goes by ref, so AddEventHandler can write a new token into
                // _memberToken0001 for later add calls.
                this.AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001);
            }
            remove
            {
                // Removal uses the remove signature and _memberToken0002 but the same handler id
                // as the add, so the base class receives the pair (id 1, delegate) that was
                // registered.
                this.RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002);
            }
        }
        /// <summary>
        /// Instance fields, so each proxy object keeps its own tokens even though the signatures
        /// are shared statically.
        /// </summary>
        private int _memberToken0001;
        private int _memberToken0002;

        /// <summary>
        /// Method signatures follow the pattern name(parameter types);return type;declaring
        /// interface. Every On method that takes a string and an object array follows this form and
        /// differs only in the name.
        /// </summary>
        private static global::System.String _signature0043 = "OnSelectionChange(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0043;

        /// <summary>
        /// Sends one request and reads its response before returning. The using block owns the
        /// command, so it is disposed even when serialization, Flush or the response read throws.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnSelectionChange(global::System.String arg0, global::System.Object[] arg1)
        {
            // EventGroup is the command type that every outgoing call in this class uses,
            // including the calls with no arguments.
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                // The header comes first and carries ObjectId, the current token and the
                // signature. The token is read from the field at this point, so the first call
                // sends zero and each later call sends whatever the previous response wrote back.
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0043, _signature0043);
                global::Brimeto.Remoting.FormatSpecifier fst0043 = global::Brimeto.Remoting.FormatSpecifier.String;
                // Each argument is preceded by a format marker. The String marker here describes
                // the plain string written next.
                c.SerializeControlData(ref fst0043);
                // arg0 goes to SerializeString unchanged, with no null check in this method.
                c.SerializeString(arg0);
                // The object array is tagged Auto instead of a fixed format, because its elements
                // are typed only as object.
                global::Brimeto.Remoting.FormatSpecifier fst0044 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0044);
                // The array is passed by ref, so the library may replace the local arg1. The
                // caller's own variable is not affected, because arg1 is a by-value parameter.
                c.SerializeObject(ref arg1);
                // Flush runs after the last argument and before the response read, so the request
                // is complete on the connection before its reply is read.
                c.Flush();
                // The out parameter overwrites _memberToken0043 with the token carried by the
                // response, and the next OnSelectionChange call sends that value in its header.
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0043);
            }
        }

        private static global::System.String _signature0044 = "OnAnnotationSelectionChange(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0044;

        void global::GarlaDor.Model.IEvents.OnAnnotationSelectionChange(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0044, _signature0044);
                global::Brimeto.Remoting.FormatSpecifier fst0045 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0045);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0046 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0046);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0044);
            }
        }

        /// <summary>
        /// Handles an incoming SelectionChange message dispatched by token 1.
        /// SelectionChangeDelegate takes no arguments, so nothing is read from the connection
        /// before the handler runs.
        /// </summary>
        private void OnEvent_0001(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // ex stays null when no handler is found, when the lookup yields another delegate
            // type, or when the handler returns normally.
            global::System.Exception ex = null;

            // The as cast turns a missing entry or a delegate of another type into null, and
            // ?.Invoke then skips the call instead of throwing.
            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.SelectionChangeDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                // Any exception from the subscriber is captured rather than rethrown, so the
                // method still reaches the response code below.
                ex = e;
            }

            // The reply echoes the incoming token and carries the captured exception, which is
            // null on success. Even a skipped invocation produces a reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            // Flush completes the reply on the connection, in the same way the request methods
            // flush after their arguments.
            c.Flush();
        }
        /// <summary>
        /// Handler id 3 for CommandStatusChange. Case 3 in InvokePrivateMemberCore routes to
        /// OnEvent_0003.
        /// </summary>
        private static readonly int _eventHandlerId0003 = 3;
        /// <summary>
        /// The delegate takes (string, string, bool), and OnEvent_0003 reads its arguments in
        /// exactly this order.
        /// </summary>
        private static readonly string _signature0003 = "CommandStatusChange`add;GarlaDor.Model.Events+CommandStatusChangeDelegate(System.String,System.String,System.Boolean);GarlaDor.Model.IEvents";
        private static readonly string _signature0004 = "CommandStatusChange`remove;GarlaDor.Model.Events+CommandStatusChangeDelegate(System.String,System.String,System.Boolean);GarlaDor.Model.IEvents";

        /// <summary>
        /// Same add and remove arrangement as SelectionChange, here with tokens 0003 for add and
        /// 0004 for remove under handler id 3.
        /// </summary>
        event global::GarlaDor.Model.Events.CommandStatusChangeDelegate global::GarlaDor.Model.IEvents.CommandStatusChange
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0003, value, _signature0003, ref _memberToken0003);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0003, value, _signature0004, ref _memberToken0004);
            }
        }
        private int _memberToken0003;
        private int _memberToken0004;

        /// <summary>
        /// This outgoing method sends a string and an untyped object array. That differs from the
        /// (string, string, bool) shape that the CommandStatusChange delegate receives.
        /// </summary>
        private static global::System.String _signature0045 = "OnCommandStatusChange(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0045;

        /// <summary>
        /// Same sequence as OnSelectionChange: header, String marker and arg0, Auto marker and
        /// arg1, Flush, then the response token into _memberToken0045.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnCommandStatusChange(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0045, _signature0045);
                global::Brimeto.Remoting.FormatSpecifier fst0047 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0047);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0048 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0048);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0045);
            }
        }

        /// <summary>
        /// Reads the three event arguments in the order of the delegate's parameter list. Swapping
        /// two reads would give the handler the strings in the wrong order, or try to read a bool
        /// where a string marker stands.
        /// </summary>
        private void OnEvent_0003(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // DeserializeSpecialExpected is called with the String specifier before each
            // DeserializeString. This mirrors the marker-then-value order the request methods use
            // when they write a string.
            const global::Brimeto.Remoting.FormatSpecifier fst0049 = global::Brimeto.Remoting.FormatSpecifier.String;
            c.DeserializeSpecialExpected(fst0049);
            global::System.String decl0049;
            c.DeserializeString(out decl0049);
            // The value is copied from the out local into arg0, which is then passed to the
            // handler unchanged.
            var arg0 = decl0049;
            // The second string gets its own marker call; each string value on the wire has its
            // own marker.
            const global::Brimeto.Remoting.FormatSpecifier fst0050 = global::Brimeto.Remoting.FormatSpecifier.String;
            c.DeserializeSpecialExpected(fst0050);
            global::System.String decl0050;
            c.DeserializeString(out decl0050);
            var arg1 = decl0050;
            // The bool is read with DeserializeAny and has no DeserializeSpecialExpected call
            // before it, unlike the two strings.
            c.DeserializeAny(out global::System.Boolean arg2);
            global::System.Exception ex = null;

            // Only the handler call is inside the try, so a failure while reading the arguments
            // above is not caught here, and no reply is written for it.
            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.CommandStatusChangeDelegate)?.Invoke(arg0, arg1, arg2);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply carries token 3 back with the captured exception or null.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 5 for TrackEvent, dispatched through case 5.
        /// </summary>
        private static readonly int _eventHandlerId0005 = 5;
        /// <summary>
        /// TrackEventDelegate takes three strings. The signature names the parameter types but not
        /// their names.
        /// </summary>
        private static readonly string _signature0005 = "TrackEvent`add;GarlaDor.Model.Events+TrackEventDelegate(System.String,System.String,System.String);GarlaDor.Model.IEvents";
        private static readonly string _signature0006 = "TrackEvent`remove;GarlaDor.Model.Events+TrackEventDelegate(System.String,System.String,System.String);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0005 and 0006 hold the add and remove tokens for this event.
        /// </summary>
        event global::GarlaDor.Model.Events.TrackEventDelegate global::GarlaDor.Model.IEvents.TrackEvent
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0005, value, _signature0005, ref _memberToken0005);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0005, value, _signature0006, ref _memberToken0006);
            }
        }
        private int _memberToken0005;
        private int _memberToken0006;

        /// <summary>
        /// Outgoing TrackEvent notification, with the same string-plus-array shape as the other On
        /// methods.
        /// </summary>
        private static global::System.String _signature0047 = "OnTrackEvent(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0047;

        /// <summary>
        /// Writes the header, then arg0 after a String marker and arg1 after an Auto marker,
        /// flushes, and stores the response token in _memberToken0047.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnTrackEvent(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0047, _signature0047);
                global::Brimeto.Remoting.FormatSpecifier fst0051 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0051);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0052 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0052);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0047);
            }
        }

        /// <summary>
        /// For example, a message with token 5 lands here. The method reads three strings, each
        /// after its own String marker call, then invokes TrackEventDelegate(arg0, arg1, arg2) and
        /// replies with token 5.
        /// </summary>
        private void OnEvent_0005(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // First string of three; the marker calls and the string reads alternate.
            const global::Brimeto.Remoting.FormatSpecifier fst0053 = global::Brimeto.Remoting.FormatSpecifier.String;
            c.DeserializeSpecialExpected(fst0053);
            global::System.String decl0053;
            c.DeserializeString(out decl0053);
            var arg0 = decl0053;
            const global::Brimeto.Remoting.FormatSpecifier fst0054 = global::Brimeto.Remoting.FormatSpecifier.String;
            c.DeserializeSpecialExpected(fst0054);
            global::System.String decl0054;
            c.DeserializeString(out decl0054);
            var arg1 = decl0054;
            // Third marker and string; the reads here match the number of strings in the delegate
            // signature, three.
            const global::Brimeto.Remoting.FormatSpecifier fst0055 = global::Brimeto.Remoting.FormatSpecifier.String;
            c.DeserializeSpecialExpected(fst0055);
            global::System.String decl0055;
            c.DeserializeString(out decl0055);
            var arg2 = decl0055;
            global::System.Exception ex = null;

            // The handler lookup uses the incoming token, 5 when dispatched from the switch.
            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.TrackEventDelegate)?.Invoke(arg0, arg1, arg2);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply is written even when no TrackEvent handler is registered, with ex still
            // null.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 7 for PointInputChanged, whose delegate receives a List of Geometry3d.Point.
        /// </summary>
        private static readonly int _eventHandlerId0007 = 7;
        /// <summary>
        /// Generic arguments appear in angle brackets inside the signature text.
        /// </summary>
        private static readonly string _signature0007 = "PointInputChanged`add;GarlaDor.Model.Events+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Geometry3d.Point>);GarlaDor.Model.IEvents";
        private static readonly string _signature0008 = "PointInputChanged`remove;GarlaDor.Model.Events+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Geometry3d.Point>);GarlaDor.Model.IEvents";

        /// <summary>
        /// Add and remove go through tokens 0007 and 0008 under handler id 7.
        /// </summary>
        event global::GarlaDor.Model.Events.PointInputChangedDelegate global::GarlaDor.Model.IEvents.PointInputChanged
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0007, value, _signature0007, ref _memberToken0007);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0007, value, _signature0008, ref _memberToken0008);
            }
        }
        private int _memberToken0007;
        private int _memberToken0008;

        /// <summary>
        /// The method name ends in Event, unlike most On methods here, and the signature string
        /// spells it that way.
        /// </summary>
        private static global::System.String _signature0048 = "OnPointInputChangedEvent(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0048;

        /// <summary>
        /// Same request layout as the other string-and-array senders, with the response token
        /// stored in _memberToken0048.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnPointInputChangedEvent(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0048, _signature0048);
                global::Brimeto.Remoting.FormatSpecifier fst0056 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0056);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0057 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0057);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0048);
            }
        }

        /// <summary>
        /// The list comes in as a single DeserializeAny value, and no marker call is made before
        /// it.
        /// </summary>
        private void OnEvent_0007(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // The second argument is default of the list type, which is null for a List, and it is
            // passed along with the out target.
            c.DeserializeAny(out global::System.Collections.Generic.List<global::GarlaDor.Geometry3d.Point> arg0, default(global::System.Collections.Generic.List<global::GarlaDor.Geometry3d.Point>));
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.PointInputChangedDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 7 goes back with the captured exception.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 9 for ModelSave, a no-argument event.
        /// </summary>
        private static readonly int _eventHandlerId0009 = 9;
        private static readonly string _signature0009 = "ModelSave`add;GarlaDor.Model.Events+ModelSaveDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0010 = "ModelSave`remove;GarlaDor.Model.Events+ModelSaveDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0009 and 0010 back the add and remove accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelSaveDelegate global::GarlaDor.Model.IEvents.ModelSave
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0009, value, _signature0009, ref _memberToken0009);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0009, value, _signature0010, ref _memberToken0010);
            }
        }
        private int _memberToken0009;
        private int _memberToken0010;

        /// <summary>
        /// Signature for the outgoing ModelSave notification.
        /// </summary>
        private static global::System.String _signature0049 = "OnModelSave(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0049;

        /// <summary>
        /// Request with a String marker and arg0, then an Auto marker and arg1; the response token
        /// is written to _memberToken0049.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelSave(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0049, _signature0049);
                global::Brimeto.Remoting.FormatSpecifier fst0058 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0058);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0059 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0059);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0049);
            }
        }

        /// <summary>
        /// ModelSave carries no payload, so the method goes straight to the handler lookup.
        /// </summary>
        private void OnEvent_0009(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelSaveDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply is written with token 9.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 11 for ModelSaveInfo, whose delegate takes a single string.
        /// </summary>
        private static readonly int _eventHandlerId0011 = 11;
        private static readonly string _signature0011 = "ModelSaveInfo`add;GarlaDor.Model.Events+ModelSaveInfoDelegate(System.String);GarlaDor.Model.IEvents";
        private static readonly string _signature0012 = "ModelSaveInfo`remove;GarlaDor.Model.Events+ModelSaveInfoDelegate(System.String);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0011 and 0012 hold the accessor tokens.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelSaveInfoDelegate global::GarlaDor.Model.IEvents.ModelSaveInfo
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0011, value, _signature0011, ref _memberToken0011);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0011, value, _signature0012, ref _memberToken0012);
            }
        }
        private int _memberToken0011;
        private int _memberToken0012;

        /// <summary>
        /// Signature for the outgoing ModelSaveInfo notification.
        /// </summary>
        private static global::System.String _signature0050 = "OnModelSaveInfo(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0050;

        /// <summary>
        /// Same request shape as the others, with the response token saved into _memberToken0050.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelSaveInfo(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0050, _signature0050);
                global::Brimeto.Remoting.FormatSpecifier fst0060 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0060);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0061 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0061);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0050);
            }
        }

        /// <summary>
        /// Reads one string, which is preceded by a String marker, then calls the ModelSaveInfo
        /// handler with it.
        /// </summary>
        private void OnEvent_0011(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // The marker call comes before DeserializeString, matching the writer's
            // marker-then-value order.
            const global::Brimeto.Remoting.FormatSpecifier fst0062 = global::Brimeto.Remoting.FormatSpecifier.String;
            c.DeserializeSpecialExpected(fst0062);
            global::System.String decl0062;
            c.DeserializeString(out decl0062);
            var arg0 = decl0062;
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelSaveInfoDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 11 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 13 for ModelSaveAs, a no-argument event.
        /// </summary>
        private static readonly int _eventHandlerId0013 = 13;
        private static readonly string _signature0013 = "ModelSaveAs`add;GarlaDor.Model.Events+ModelSaveAsDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0014 = "ModelSaveAs`remove;GarlaDor.Model.Events+ModelSaveAsDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0013 and 0014 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelSaveAsDelegate global::GarlaDor.Model.IEvents.ModelSaveAs
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0013, value, _signature0013, ref _memberToken0013);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0013, value, _signature0014, ref _memberToken0014);
            }
        }
        private int _memberToken0013;
        private int _memberToken0014;

        /// <summary>
        /// Signature for the outgoing ModelSaveAs notification.
        /// </summary>
        private static global::System.String _signature0051 = "OnModelSaveAs(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0051;

        /// <summary>
        /// Writes the header and the two arguments, flushes, and stores the response token in
        /// _memberToken0051.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelSaveAs(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0051, _signature0051);
                global::Brimeto.Remoting.FormatSpecifier fst0063 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0063);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0064 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0064);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0051);
            }
        }

        /// <summary>
        /// No arguments are read; the method only looks up the handler and replies.
        /// </summary>
        private void OnEvent_0013(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelSaveAsDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply carries token 13.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 15 for ModelLoad.
        /// </summary>
        private static readonly int _eventHandlerId0015 = 15;
        private static readonly string _signature0015 = "ModelLoad`add;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0016 = "ModelLoad`remove;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0015 and 0016 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelLoadDelegate global::GarlaDor.Model.IEvents.ModelLoad
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0015, value, _signature0015, ref _memberToken0015);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0015, value, _signature0016, ref _memberToken0016);
            }
        }
        private int _memberToken0015;
        private int _memberToken0016;

        /// <summary>
        /// Signature for the outgoing ModelLoad notification.
        /// </summary>
        private static global::System.String _signature0052 = "OnModelLoad(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0052;

        /// <summary>
        /// Same layout as the other senders; _memberToken0052 receives the response token.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelLoad(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0052, _signature0052);
                global::Brimeto.Remoting.FormatSpecifier fst0065 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0065);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0066 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0066);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0052);
            }
        }

        /// <summary>
        /// The ModelLoad delegate takes no arguments, so the body only invokes the handler and
        /// replies.
        /// </summary>
        private void OnEvent_0015(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelLoadDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 15 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 17 for ModelLoadInfo, a single-string event.
        /// </summary>
        private static readonly int _eventHandlerId0017 = 17;
        private static readonly string _signature0017 = "ModelLoadInfo`add;GarlaDor.Model.Events+ModelLoadInfoDelegate(System.String);GarlaDor.Model.IEvents";
        private static readonly string _signature0018 = "ModelLoadInfo`remove;GarlaDor.Model.Events+ModelLoadInfoDelegate(System.String);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0017 and 0018 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelLoadInfoDelegate global::GarlaDor.Model.IEvents.ModelLoadInfo
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0017, value, _signature0017, ref _memberToken0017);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0017, value, _signature0018, ref _memberToken0018);
            }
        }
        private int _memberToken0017;
        private int _memberToken0018;

        /// <summary>
        /// Signature for the outgoing ModelLoadInfo notification.
        /// </summary>
        private static global::System.String _signature0053 = "OnModelLoadInfo(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0053;

        /// <summary>
        /// Same request layout; the response token goes to _memberToken0053.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelLoadInfo(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0053, _signature0053);
                global::Brimeto.Remoting.FormatSpecifier fst0067 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0067);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0068 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0068);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0053);
            }
        }

        /// <summary>
        /// For example, a message with token 17 reaches case 17 and comes here. The method reads
        /// one marker-prefixed string, finds the handler stored for 17, casts it to
        /// ModelLoadInfoDelegate, calls it with the string and replies with token 17.
        /// </summary>
        private void OnEvent_0017(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // The String marker call comes first, then the string itself.
            const global::Brimeto.Remoting.FormatSpecifier fst0069 = global::Brimeto.Remoting.FormatSpecifier.String;
            c.DeserializeSpecialExpected(fst0069);
            global::System.String decl0069;
            c.DeserializeString(out decl0069);
            var arg0 = decl0069;
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelLoadInfoDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply carries either null or the exception the handler threw.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 19 for ModelUnloading. Its signature names ModelLoadDelegate as the delegate
        /// type, the same type ModelLoad uses.
        /// </summary>
        private static readonly int _eventHandlerId0019 = 19;
        private static readonly string _signature0019 = "ModelUnloading`add;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0020 = "ModelUnloading`remove;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// The event is typed as ModelLoadDelegate. The two events are kept apart by handler ids 19
        /// and 15, not by delegate type.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelLoadDelegate global::GarlaDor.Model.IEvents.ModelUnloading
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0019, value, _signature0019, ref _memberToken0019);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0019, value, _signature0020, ref _memberToken0020);
            }
        }
        private int _memberToken0019;
        private int _memberToken0020;

        /// <summary>
        /// Signature for the first of two outgoing unloading notifications.
        /// </summary>
        private static global::System.String _signature0054 = "OnModelUnloading(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0054;

        /// <summary>
        /// Sends the ModelUnloading request; the response token goes to _memberToken0054.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelUnloading(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0054, _signature0054);
                global::Brimeto.Remoting.FormatSpecifier fst0070 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0070);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0071 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0071);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0054);
            }
        }

        /// <summary>
        /// A second outgoing member with the same parameters but its own name, signature and token
        /// field.
        /// </summary>
        private static global::System.String _signature0055 = "OnModelUnloadingSync(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0055;

        /// <summary>
        /// Sends exactly the same payload layout as OnModelUnloading; the two are told apart on the
        /// other side only by the signature and token in the header.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelUnloadingSync(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0055, _signature0055);
                global::Brimeto.Remoting.FormatSpecifier fst0072 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0072);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0073 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0073);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0055);
            }
        }

        /// <summary>
        /// Dispatched by case 19. The cast to ModelLoadDelegate matches the event's declared type.
        /// </summary>
        private void OnEvent_0019(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelLoadDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply carries token 19.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }

        /// <summary>
        /// Handler id 21 for Numbering, a no-argument event.
        /// </summary>
        private static readonly int _eventHandlerId0021 = 21;
        private static readonly string _signature0021 = "Numbering`add;GarlaDor.Model.Events+NumberingDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0022 = "Numbering`remove;GarlaDor.Model.Events+NumberingDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0021 and 0022 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.NumberingDelegate global::GarlaDor.Model.IEvents.Numbering
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0021, value, _signature0021, ref _memberToken0021);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0021, value, _signature0022, ref _memberToken0022);
            }
        }
        private int _memberToken0021;
        private int _memberToken0022;

        /// <summary>
        /// Signature for the outgoing Numbering notification.
        /// </summary>
        private static global::System.String _signature0056 = "OnNumbering(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0056;

        /// <summary>
        /// Same request layout; the response token is stored in _memberToken0056.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnNumbering(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0056, _signature0056);
                global::Brimeto.Remoting.FormatSpecifier fst0075 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0075);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0076 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0076);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0056);
            }
        }

        /// <summary>
        /// No payload is read; the method only invokes the handler and replies.
        /// </summary>
        private void OnEvent_0021(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.NumberingDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 21 goes back in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 23 for ModelChanged, a no-argument event.
        /// </summary>
        private static readonly int _eventHandlerId0023 = 23;
        private static readonly string _signature0023 = "ModelChanged`add;GarlaDor.Model.Events+ModelChangedDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0024 = "ModelChanged`remove;GarlaDor.Model.Events+ModelChangedDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0023 and 0024 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelChangedDelegate global::GarlaDor.Model.IEvents.ModelChanged
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0023, value, _signature0023, ref _memberToken0023);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0023, value, _signature0024, ref _memberToken0024);
            }
        }
        private int _memberToken0023;
        private int _memberToken0024;

        /// <summary>
        /// The outgoing member here is OnModelObjectChanged, which is grouped with ModelChanged.
        /// </summary>
        private static global::System.String _signature0058 = "OnModelObjectChanged(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0058;

        /// <summary>
        /// Same string-and-array request; the response token goes to _memberToken0058.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelObjectChanged(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0058, _signature0058);
                global::Brimeto.Remoting.FormatSpecifier fst0077 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0077);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0078 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0078);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0058);
            }
        }

        /// <summary>
        /// The only outgoing signature here with a single Int32 parameter.
        /// </summary>
        private static global::System.String _signature0068 = "OnViewClosed(System.Int32);void;GarlaDor.Model.IEvents";
        private int _memberToken0068;

        /// <summary>
        /// The int is sent with the Unmanaged marker and SerializeUnmanaged instead of the
        /// string-and-array pair the other senders use.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnViewClosed(global::System.Int32 arg0)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0068, _signature0068);
                global::Brimeto.Remoting.FormatSpecifier fst0079 = global::Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref fst0079);
                // arg0 is passed by ref, but it is a by-value parameter, so the caller's value
                // does not change.
                c.SerializeUnmanaged(ref arg0);
                c.Flush();
                // The response token is written into _memberToken0068 for the next OnViewClosed
                // call.
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0068);
            }
        }

        /// <summary>
        /// Signature for the outgoing ProjectInfoChanged notification.
        /// </summary>
        private static global::System.String _signature0069 = "OnProjectInfoChanged(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0069;

        /// <summary>
        /// Same layout as the other string-and-array senders; _memberToken0069 receives the
        /// response token.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnProjectInfoChanged(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0069, _signature0069);
                global::Brimeto.Remoting.FormatSpecifier fst0080 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0080);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0081 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0081);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0069);
            }
        }

        /// <summary>
        /// Register takes no parameters, so the signature has an empty parameter list.
        /// </summary>
        private static global::System.String _signature0070 = "Register();void;GarlaDor.Model.IEvents";
        private int _memberToken0070;

        /// <summary>
        /// Sends a header-only request and still reads the response header, so _memberToken0070 is
        /// refreshed like any other call.
        /// </summary>
        void global::GarlaDor.Model.IEvents.Register()
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                // Nothing is written after the header because there are no arguments.
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0070, _signature0070);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0070);
            }
        }

        /// <summary>
        /// Signature for the outgoing DbCommit notification.
        /// </summary>
        private static global::System.String _signature0059 = "OnDbCommit(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0059;

        /// <summary>
        /// Same request layout; _memberToken0059 receives the response token.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnDbCommit(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0059, _signature0059);
                global::Brimeto.Remoting.FormatSpecifier fst0083 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0083);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0084 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0084);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0059);
            }
        }

        /// <summary>
        /// Handler id 25 for ModelObjectNumbered, whose delegate receives a List of ModelObject.
        /// </summary>
        private static readonly int _eventHandlerId0025 = 25;
        private static readonly string _signature0025 = "ModelObjectNumbered`add;GarlaDor.Model.Events+ModelObjectNumberedDelegate(System.Collections.Generic.List<GarlaDor.Model.ModelObject>);GarlaDor.Model.IEvents";
        private static readonly string _signature0026 = "ModelObjectNumbered`remove;GarlaDor.Model.Events+ModelObjectNumberedDelegate(System.Collections.Generic.List<GarlaDor.Model.ModelObject>);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0025 and 0026 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelObjectNumberedDelegate global::GarlaDor.Model.IEvents.ModelObjectNumbered
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0025, value, _signature0025, ref _memberToken0025);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0025, value, _signature0026, ref _memberToken0026);
            }
        }
        private int _memberToken0025;
        private int _memberToken0026;

        /// <summary>
        /// Signature for the outgoing ModelObjectNumbered notification.
        /// </summary>
        private static global::System.String _signature0057 = "OnModelObjectNumbered(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0057;

        /// <summary>
        /// Same request layout; the response token goes to _memberToken0057.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnModelObjectNumbered(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0057, _signature0057);
                global::Brimeto.Remoting.FormatSpecifier fst0085 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0085);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0086 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0086);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0057);
            }
        }

        /// <summary>
        /// The ModelChanged handler, dispatched by case 23. Its position after the numbering sender
        /// does not affect dispatch, which goes only by token.
        /// </summary>
        private void OnEvent_0023(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelChangedDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 23 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }

        /// <summary>
        /// Reads the List of ModelObject as one DeserializeAny value with a null default and passes
        /// it to the handler.
        /// </summary>
        private void OnEvent_0025(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // No marker call is made before the list read, unlike the string payloads.
            c.DeserializeAny(out global::System.Collections.Generic.List<global::GarlaDor.Model.ModelObject> arg0, default(global::System.Collections.Generic.List<global::GarlaDor.Model.ModelObject>));
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelObjectNumberedDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 25 goes back with the captured exception.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 27 for ModelObjectChanged, whose delegate receives a List of ChangeData.
        /// </summary>
        private static readonly int _eventHandlerId0027 = 27;
        private static readonly string _signature0027 = "ModelObjectChanged`add;GarlaDor.Model.Events+ModelObjectChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ChangeData>);GarlaDor.Model.IEvents";
        private static readonly string _signature0028 = "ModelObjectChanged`remove;GarlaDor.Model.Events+ModelObjectChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ChangeData>);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0027 and 0028 back the accessors. This event has only the incoming side in this
        /// class: accessors and OnEvent_0027.
        /// </summary>
        event global::GarlaDor.Model.Events.ModelObjectChangedDelegate global::GarlaDor.Model.IEvents.ModelObjectChanged
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0027, value, _signature0027, ref _memberToken0027);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0027, value, _signature0028, ref _memberToken0028);
            }
        }
        private int _memberToken0027;
        private int _memberToken0028;

        /// <summary>
        /// Dispatched by case 27; reads the ChangeData list and hands it to the handler.
        /// </summary>
        private void OnEvent_0027(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // The default argument is null for the list type, the same as in the other list reads.
            c.DeserializeAny(out global::System.Collections.Generic.List<global::GarlaDor.Model.ChangeData> arg0, default(global::System.Collections.Generic.List<global::GarlaDor.Model.ChangeData>));
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ModelObjectChangedDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 27 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 29 for GarlaDorExit, a no-argument event.
        /// </summary>
        private static readonly int _eventHandlerId0029 = 29;
        private static readonly string _signature0029 = "GarlaDorExit`add;GarlaDor.Model.Events+GarlaDorExitDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0030 = "GarlaDorExit`remove;GarlaDor.Model.Events+GarlaDorExitDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0029 and 0030 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.GarlaDorExitDelegate global::GarlaDor.Model.IEvents.GarlaDorExit
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0029, value, _signature0029, ref _memberToken0029);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0029, value, _signature0030, ref _memberToken0030);
            }
        }
        private int _memberToken0029;
        private int _memberToken0030;

        /// <summary>
        /// Signature for the outgoing GarlaDorExit notification.
        /// </summary>
        private static global::System.String _signature0060 = "OnGarlaDorExit(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0060;

        /// <summary>
        /// Same request layout; _memberToken0060 receives the response token.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnGarlaDorExit(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0060, _signature0060);
                global::Brimeto.Remoting.FormatSpecifier fst0087 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0087);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0088 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0088);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0060);
            }
        }

        /// <summary>
        /// The body only invokes the handler and replies, with nothing to read first.
        /// </summary>
        private void OnEvent_0029(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.GarlaDorExitDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply carries token 29.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 31 for ClashCheckDone, whose delegate takes a single Int32.
        /// </summary>
        private static readonly int _eventHandlerId0031 = 31;
        private static readonly string _signature0031 = "ClashCheckDone`add;GarlaDor.Model.Events+ClashCheckDoneDelegate(System.Int32);GarlaDor.Model.IEvents";
        private static readonly string _signature0032 = "ClashCheckDone`remove;GarlaDor.Model.Events+ClashCheckDoneDelegate(System.Int32);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0031 and 0032 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ClashCheckDoneDelegate global::GarlaDor.Model.IEvents.ClashCheckDone
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0031, value, _signature0031, ref _memberToken0031);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0031, value, _signature0032, ref _memberToken0032);
            }
        }
        private int _memberToken0031;
        private int _memberToken0032;

        /// <summary>
        /// Signature for the outgoing ClashCheckDone notification.
        /// </summary>
        private static global::System.String _signature0061 = "OnClashCheckDone(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0061;

        /// <summary>
        /// Same request layout; the response token goes to _memberToken0061.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnClashCheckDone(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0061, _signature0061);
                global::Brimeto.Remoting.FormatSpecifier fst0089 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0089);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0090 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0090);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0061);
            }
        }

        /// <summary>
        /// Reads one int with DeserializeAny. Unlike the reference-type reads, this call passes no
        /// default value.
        /// </summary>
        private void OnEvent_0031(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            c.DeserializeAny(out global::System.Int32 arg0);
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ClashCheckDoneDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 31 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 33 for ClashDetected, whose delegate receives one ClashCheckData value.
        /// </summary>
        private static readonly int _eventHandlerId0033 = 33;
        private static readonly string _signature0033 = "ClashDetected`add;GarlaDor.Model.Events+ClashDetectedDelegate(GarlaDor.Model.ClashCheckData);GarlaDor.Model.IEvents";
        private static readonly string _signature0034 = "ClashDetected`remove;GarlaDor.Model.Events+ClashDetectedDelegate(GarlaDor.Model.ClashCheckData);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0033 and 0034 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ClashDetectedDelegate global::GarlaDor.Model.IEvents.ClashDetected
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0033, value, _signature0033, ref _memberToken0033);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0033, value, _signature0034, ref _memberToken0034);
            }
        }
        private int _memberToken0033;
        private int _memberToken0034;

        /// <summary>
        /// Signature for the outgoing ClashDetected notification.
        /// </summary>
        private static global::System.String _signature0062 = "OnClashDetected(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0062;

        /// <summary>
        /// Same request layout; _memberToken0062 receives the response token.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnClashDetected(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0062, _signature0062);
                global::Brimeto.Remoting.FormatSpecifier fst0091 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0091);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0092 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0092);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0062);
            }
        }

        /// <summary>
        /// Reads the ClashCheckData argument, then calls the handler and replies.
        /// </summary>
        private void OnEvent_0033(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // The default argument is the default value of ClashCheckData, passed in the same way
            // as for the list reads.
            c.DeserializeAny(out global::GarlaDor.Model.ClashCheckData arg0, default(global::GarlaDor.Model.ClashCheckData));
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ClashDetectedDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // The reply carries token 33.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 35 for Interrupted, a no-argument event.
        /// </summary>
        private static readonly int _eventHandlerId0035 = 35;
        private static readonly string _signature0035 = "Interrupted`add;GarlaDor.Model.Events+InterruptedDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0036 = "Interrupted`remove;GarlaDor.Model.Events+InterruptedDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0035 and 0036 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.InterruptedDelegate global::GarlaDor.Model.IEvents.Interrupted
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0035, value, _signature0035, ref _memberToken0035);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0035, value, _signature0036, ref _memberToken0036);
            }
        }
        private int _memberToken0035;
        private int _memberToken0036;

        /// <summary>
        /// OnInterrupted has no parameters, so its signature shows an empty list.
        /// </summary>
        private static global::System.String _signature0063 = "OnInterrupted();void;GarlaDor.Model.IEvents";
        private int _memberToken0063;

        /// <summary>
        /// A header-only request like Register; the response token is still stored in
        /// _memberToken0063.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnInterrupted()
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0063, _signature0063);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0063);
            }
        }

        /// <summary>
        /// Dispatched by case 35; nothing is read before the handler runs.
        /// </summary>
        private void OnEvent_0035(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.InterruptedDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 35 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }

        /// <summary>
        /// Handler id 37 for the ProjectInfoChanged event, a no-argument delegate.
        /// </summary>
        private static readonly int _eventHandlerId0037 = 37;
        private static readonly string _signature0037 = "ProjectInfoChanged`add;GarlaDor.Model.Events+ProjectInfoChangedDelegate();GarlaDor.Model.IEvents";
        private static readonly string _signature0038 = "ProjectInfoChanged`remove;GarlaDor.Model.Events+ProjectInfoChangedDelegate();GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0037 and 0038 back the accessors. The outgoing OnProjectInfoChanged method
        /// appears earlier in the class, with its own token, 0069.
        /// </summary>
        event global::GarlaDor.Model.Events.ProjectInfoChangedDelegate global::GarlaDor.Model.IEvents.ProjectInfoChanged
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0037, value, _signature0037, ref _memberToken0037);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0037, value, _signature0038, ref _memberToken0038);
            }
        }
        private int _memberToken0037;
        private int _memberToken0038;

        /// <summary>
        /// Signature for OnUndoClicked, which has no parameters.
        /// </summary>
        private static global::System.String _signature0064 = "OnUndoClicked();void;GarlaDor.Model.IEvents";
        private int _memberToken0064;

        /// <summary>
        /// Header-only request; the response token goes to _memberToken0064.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnUndoClicked()
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0064, _signature0064);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0064);
            }
        }

        /// <summary>
        /// UnRegister has no parameters, like Register.
        /// </summary>
        private static global::System.String _signature0071 = "UnRegister();void;GarlaDor.Model.IEvents";
        private int _memberToken0071;

        /// <summary>
        /// Header-only request. It is the counterpart of Register, with its own token, 0071.
        /// </summary>
        void global::GarlaDor.Model.IEvents.UnRegister()
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0071, _signature0071);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0071);
            }
        }

        /// <summary>
        /// The ProjectInfoChanged handler, dispatched by case 37; no arguments are read.
        /// </summary>
        private void OnEvent_0037(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ProjectInfoChangedDelegate)?.Invoke();
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 37 goes back in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 39 for ViewCameraChanged, whose delegate receives one Identifier.
        /// </summary>
        private static readonly int _eventHandlerId0039 = 39;
        private static readonly string _signature0039 = "ViewCameraChanged`add;GarlaDor.Model.Events+ViewCameraChangedDelegate(GarlaDor.Identifier);GarlaDor.Model.IEvents";
        private static readonly string _signature0040 = "ViewCameraChanged`remove;GarlaDor.Model.Events+ViewCameraChangedDelegate(GarlaDor.Identifier);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0039 and 0040 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ViewCameraChangedDelegate global::GarlaDor.Model.IEvents.ViewCameraChanged
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0039, value, _signature0039, ref _memberToken0039);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0039, value, _signature0040, ref _memberToken0040);
            }
        }
        private int _memberToken0039;
        private int _memberToken0040;

        /// <summary>
        /// The outgoing name ends in Event, as with OnPointInputChangedEvent.
        /// </summary>
        private static global::System.String _signature0046 = "OnViewCameraChangedEvent(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0046;

        /// <summary>
        /// Same request layout; _memberToken0046 receives the response token.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnViewCameraChangedEvent(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0046, _signature0046);
                global::Brimeto.Remoting.FormatSpecifier fst0093 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0093);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0094 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0094);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0046);
            }
        }

        /// <summary>
        /// OnHiddenObjectsChanged has no parameters.
        /// </summary>
        private static global::System.String _signature0065 = "OnHiddenObjectsChanged();void;GarlaDor.Model.IEvents";
        private int _memberToken0065;

        /// <summary>
        /// Header-only request; the response token goes to _memberToken0065.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnHiddenObjectsChanged()
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0065, _signature0065);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0065);
            }
        }

        /// <summary>
        /// OnTemporaryStatesChanged has no parameters.
        /// </summary>
        private static global::System.String _signature0066 = "OnTemporaryStatesChanged();void;GarlaDor.Model.IEvents";
        private int _memberToken0066;

        /// <summary>
        /// Header-only request; the response token goes to _memberToken0066.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnTemporaryStatesChanged()
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0066, _signature0066);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0066);
            }
        }

        /// <summary>
        /// Reads one Identifier with DeserializeAny and its type's default, then calls the handler.
        /// </summary>
        private void OnEvent_0039(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            c.DeserializeAny(out global::GarlaDor.Identifier arg0, default(global::GarlaDor.Identifier));
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ViewCameraChangedDelegate)?.Invoke(arg0);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 39 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Handler id 41 for ClipPlaneChanged, the highest id here and the last case in the switch.
        /// </summary>
        private static readonly int _eventHandlerId0041 = 41;
        /// <summary>
        /// The delegate takes two Int32 values and ChangeTypeEnum, an enum nested in ChangeData,
        /// shown with a plus sign in the signature.
        /// </summary>
        private static readonly string _signature0041 = "ClipPlaneChanged`add;GarlaDor.Model.Events+ClipPlaneChangedDelegate(System.Int32,System.Int32,GarlaDor.Model.ChangeData+ChangeTypeEnum);GarlaDor.Model.IEvents";
        private static readonly string _signature0042 = "ClipPlaneChanged`remove;GarlaDor.Model.Events+ClipPlaneChangedDelegate(System.Int32,System.Int32,GarlaDor.Model.ChangeData+ChangeTypeEnum);GarlaDor.Model.IEvents";

        /// <summary>
        /// Tokens 0041 and 0042 back the accessors.
        /// </summary>
        event global::GarlaDor.Model.Events.ClipPlaneChangedDelegate global::GarlaDor.Model.IEvents.ClipPlaneChanged
        {
            add
            {
                this.AddEventHandler(_eventHandlerId0041, value, _signature0041, ref _memberToken0041);
            }
            remove
            {
                this.RemoveEventHandler(_eventHandlerId0041, value, _signature0042, ref _memberToken0042);
            }
        }
        private int _memberToken0041;
        private int _memberToken0042;

        /// <summary>
        /// Signature for the outgoing ClipPlaneChanged notification.
        /// </summary>
        private static global::System.String _signature0067 = "OnClipPlaneChanged(System.String,System.Object[]);void;GarlaDor.Model.IEvents";
        private int _memberToken0067;

        /// <summary>
        /// Same request layout; the response token goes to _memberToken0067.
        /// </summary>
        void global::GarlaDor.Model.IEvents.OnClipPlaneChanged(global::System.String arg0, global::System.Object[] arg1)
        {
            using (var c = NewCommand(global::Brimeto.Remoting.Channels.CommandType.EventGroup))
            {
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(c, ObjectId, _memberToken0067, _signature0067);
                global::Brimeto.Remoting.FormatSpecifier fst0095 = global::Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref fst0095);
                c.SerializeString(arg0);
                global::Brimeto.Remoting.FormatSpecifier fst0096 = global::Brimeto.Remoting.FormatSpecifier.Auto;
                c.SerializeControlData(ref fst0096);
                c.SerializeObject(ref arg1);
                c.Flush();
                global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(c, out _memberToken0067);
            }
        }

        /// <summary>
        /// Reads two ints and then the enum, in the delegate's parameter order; none of the three
        /// has a marker call before it.
        /// </summary>
        private void OnEvent_0041(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            c.DeserializeAny(out global::System.Int32 arg0);
            c.DeserializeAny(out global::System.Int32 arg1);
            // The enum is read through DeserializeAny like the ints, with no default argument.
            c.DeserializeAny(out global::GarlaDor.Model.ChangeData.ChangeTypeEnum arg2);
            global::System.Exception ex = null;

            try
            {
                (GetEventHandler(memberToken) as global::GarlaDor.Model.Events.ClipPlaneChangedDelegate)?.Invoke(arg0, arg1, arg2);
            }
            catch (global::System.Exception e)
            {
                ex = e;
            }

            // Token 41 is echoed in the reply.
            global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c,  memberToken, ex);
            c.Flush();
        }
        /// <summary>
        /// Entry point for incoming private-member calls. It overrides the base hook, so each token
        /// reaches either one OnEvent_ method here or the base implementation.
        /// </summary>
        protected override void InvokePrivateMemberCore(global::Brimeto.Remoting.IRemoteConnection c, global::System.Int32 memberToken)
        {
            // The token chooses the handler. Each case label equals both the handler id given to
            // the matching event's accessors and the number in the OnEvent_ method's name.
            switch (memberToken)
            {
                // The token is passed on unchanged, so OnEvent_0001 looks up its handler and
                // writes its reply under token 1.
                case 1: OnEvent_0001(c, memberToken); break;
                case 3: OnEvent_0003(c, memberToken); break;
                case 5: OnEvent_0005(c, memberToken); break;
                case 7: OnEvent_0007(c, memberToken); break;
                case 9: OnEvent_0009(c, memberToken); break;
                case 11: OnEvent_0011(c, memberToken); break;
                case 13: OnEvent_0013(c, memberToken); break;
                case 15: OnEvent_0015(c, memberToken); break;
                case 17: OnEvent_0017(c, memberToken); break;
                case 19: OnEvent_0019(c, memberToken); break;
                case 21: OnEvent_0021(c, memberToken); break;
                case 23: OnEvent_0023(c, memberToken); break;
                case 25: OnEvent_0025(c, memberToken); break;
                case 27: OnEvent_0027(c, memberToken); break;
                case 29: OnEvent_0029(c, memberToken); break;
                case 31: OnEvent_0031(c, memberToken); break;
                case 33: OnEvent_0033(c, memberToken); break;
                case 35: OnEvent_0035(c, memberToken); break;
                case 37: OnEvent_0037(c, memberToken); break;
                case 39: OnEvent_0039(c, memberToken); break;
                case 41: OnEvent_0041(c, memberToken); break;
                // Tokens without a case, such as even numbers or zero, fall through to the base
                // class. For example, token 4 is never sent to an OnEvent_ method here.
                default:
                  base.InvokePrivateMemberCore(c, memberToken);
                  break;
            }
        }
    }
}
