/*
 * Forwards a set of ICDelegate calls, each taking its arguments by ref and returning an int, to a
 * remote object over a synchronous command connection. Every method runs the same sequence: open a
 * command, write a request header with base.ObjectId and that method's own member token and
 * signature, write each argument after a format marker, flush, then read the response header, the
 * int result and each argument in the order they were sent. The _memberTokenNNNN fields are shared
 * state: each is sent in the request and then overwritten by the response header, so the next call
 * of that method sends the updated value. Reads are positional, so the send and receive sequences
 * have to stay in step with each other.
 */
using System.Collections.Generic;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate {
        /// <summary>
        /// Sends the boolean part struct and replaces it with the struct from the response. The int
        /// result is read before the struct because the response carries it first. The token and
        /// signature pair 0088 is what sets this request apart from the others in the file, which
        /// otherwise have the same shape.
        /// </summary>
        int ICDelegate.ExportSelectBooleanPart(ref dotBooleanPart_t arg0) {
            // The using block disposes the connection on every exit path, so it is released even
            // when a serialize or deserialize step throws part way through the exchange.
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                // The header is written before any argument. _memberToken0088 goes out with its
                // current value and is written again when the response header is read below.
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0088, _signature0088);
                // In this file LogicalWithStdNames goes with SimpleStructSerializer and Logical
                // goes with SerializeObject. The marker is passed by ref, so methods with several
                // arguments reset the local before each later argument.
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                // The in modifier passes the struct by reference as read-only, so serializing
                // cannot change arg0. arg0 is replaced only when the response is read.
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                // Reading the header overwrites _memberToken0088 with the token in the response.
                // The field therefore holds whatever the last completed call returned.
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0088);
                // The int result comes before any argument in the response. Swapping this read
                // with the struct read would misalign every read after it, because the stream is
                // consumed in order.
                connection.DeserializeAny<int>(out value);
                // In the response, a LogicalWithStdNames marker appears only before struct
                // arguments. This call consumes it with that value given as the one expected, so
                // the struct read that follows starts at the struct data.
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                // arg0 is overwritten with the struct from the response, so the caller sees the
                // returned version even if it ignores the int result.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // Returning inside the using block still disposes the connection before control
                // leaves the method.
                return value;
            }
        }

        /// <summary>
        /// Same exchange as ExportSelectBooleanPart, with pair 0089 and the fitting or cut plane
        /// struct as the only argument sent and read back.
        /// </summary>
        int ICDelegate.ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0089, _signature0089);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                // _memberToken0089 is rewritten from the response, like the token update in every
                // other method here.
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0089);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0090: the edge chamfer struct goes out with the
        /// LogicalWithStdNames marker and comes back in the same place.
        /// </summary>
        int ICDelegate.ExportSelectEdgeChamfer(ref dotEdgeChamfer_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0090, _signature0090);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0090);
                connection.DeserializeAny<int>(out value);
                // The response is read as header, result, marker, struct, so this marker read has
                // to stay between the int and the struct.
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Sends a surface treatment struct followed by a list of contour points, then reads both
        /// back. The caller's list variable is reassigned to the list read from the response.
        /// </summary>
        int ICDelegate.ExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t arg0, ref List<dotContourPoint_t> arg1) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0091, _signature0091);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // The marker switches to Logical for the list, which goes through SerializeObject.
                // Each request argument carries its own marker, so two markers come before the two
                // arguments.
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                // arg1 is written as it stands when this line runs and is read back below whatever
                // was sent.
                connection.SerializeObject<List<dotContourPoint_t>>(ref arg1);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0091);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // No marker is read before the list, unlike the struct read two lines up. The
                // response layout is therefore header, int, marker, struct, list.
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg1, null);
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0092 for the weld struct. It writes one marker and one
        /// struct, then reads the result, one marker and the struct.
        /// </summary>
        int ICDelegate.ExportSelectWeld(ref dotWeld_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0092, _signature0092);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0092);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                // The weld struct the caller passed in is replaced by the returned one before the
                // result is handed back.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Same shape as the single-struct Select methods: the weld geometry struct is both sent
        /// and replaced, under pair 0093.
        /// </summary>
        int ICDelegate.ExportGetWeldGeometry(ref dotWeldGeometry_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0093, _signature0093);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0093);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                // arg0 is overwritten with the geometry from the response. The values the caller
                // put in it survive only in what was sent.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0094 for the single rebar struct. The returned int is
        /// passed through unchanged, with no check on it in this proxy.
        /// </summary>
        int ICDelegate.ExportSelectSingleRebar(ref dotSingleRebar_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0094, _signature0094);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0094);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                // The rebar struct is read only after the marker, which matches the order the
                // request wrote them.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0095 for the rebar group struct, with the reads in the
        /// same order: header, result, marker, struct.
        /// </summary>
        int ICDelegate.ExportSelectRebarGroup(ref dotRebarGroup_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0095, _signature0095);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0095);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                // This replaces the caller's rebar group struct with the one from the response.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Unlike the other single-argument methods, the wire struct goes through SerializeObject
        /// with the Logical marker and comes back through DeserializeAny. The response therefore
        /// has no marker to consume: its layout is header, int, then the wire value.
        /// </summary>
        int ICDelegate.ExportSelectRebarBars(ref dotWire_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0096, _signature0096);
                FormatSpecifier format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                // This is the object path, not SimpleStructSerializer. Moving it to the struct
                // path would change both the marker written here and the reads needed below.
                connection.SerializeObject<dotWire_t>(ref arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0096);
                connection.DeserializeAny<int>(out value);
                // No DeserializeSpecialExpected comes before this read, matching the Logical
                // object path used in the request.
                connection.DeserializeAny<dotWire_t>(out arg0, null);
                return value;
            }
        }

        /// <summary>
        /// Sends the complex geometry value and a nested list of polycurve point lists, both on the
        /// Logical object path, and reassigns both from the response. The request carries two
        /// Logical markers and the response carries none.
        /// </summary>
        int ICDelegate.ExportGetRebarComplexGeometries(ref dotRebarComplexGeometry_t arg0, ref List<List<dotPolycurvePoint_t>> arg1) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0097, _signature0097);
                FormatSpecifier format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotRebarComplexGeometry_t>(ref arg0);
                // The marker is set to Logical again even though it already was, because the
                // previous SerializeControlData call took it by ref.
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<List<List<dotPolycurvePoint_t>>>(ref arg1);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0097);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeAny<dotRebarComplexGeometry_t>(out arg0, null);
                // The nested list is read as one value, and the caller's arg1 variable is
                // reassigned to it.
                connection.DeserializeAny<List<List<dotPolycurvePoint_t>>>(out arg1, null);
                return value;
            }
        }

        /// <summary>
        /// Worked layout: the request carries four markers and four values, LogicalWithStdNames
        /// before the plugin data struct and Logical before each of the three double lists. The
        /// response carries header, int, one marker, the struct, then the three lists with no
        /// markers. Adding another list needs a write here and a read below in matching positions.
        /// </summary>
        int ICDelegate.ExportGetRebarPluginData(ref dotRebarPluginData_t arg0, ref IList<double> arg1, ref IList<double> arg2, ref IList<double> arg3) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0098, _signature0098);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // From here on each IList<double> gets its own Logical marker. arg1, arg2 and arg3
                // are sent in that order.
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<IList<double>>(ref arg1);
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<IList<double>>(ref arg2);
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<IList<double>>(ref arg3);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0098);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // The three lists are read back in the order they were written. All three are
                // IList<double>, so swapping two of these reads would hand a list to the wrong
                // parameter with no type error.
                connection.DeserializeAny<IList<double>>(out arg1, null);
                connection.DeserializeAny<IList<double>>(out arg2, null);
                connection.DeserializeAny<IList<double>>(out arg3, null);
                return value;
            }
        }

        /// <summary>
        /// Sends an identifier struct and a list of ints under pair 0099 and reads both back.
        /// </summary>
        int ICDelegate.ExportGetVirtualBarIdentifiersByGuid(ref dotIdentifier_t arg0, ref IList<int> arg1) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0099, _signature0099);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<IList<int>>(ref arg1);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0099);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // arg1 is replaced with the int list from the response, which follows the
                // identifier struct with no marker of its own.
                connection.DeserializeAny<IList<int>>(out arg1, null);
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0100 for the rebar mesh struct.
        /// </summary>
        int ICDelegate.ExportSelectRebarMesh(ref dotRebarMesh_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0100, _signature0100);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0100);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // The mesh struct in the caller's variable is now the one read from the response.
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0101 for the rebar strand struct. Header, result,
        /// marker and struct are read in that order.
        /// </summary>
        int ICDelegate.ExportSelectRebarStrand(ref dotRebarStrand_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0101, _signature0101);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0101);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0102 for the rebar splice struct.
        /// </summary>
        int ICDelegate.ExportSelectRebarSplice(ref dotRebarSplice_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0102, _signature0102);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0102);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                // The splice struct is read last. No other argument follows it in this response.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Sends a control object struct under pair 0103. The same dotControlObject_t type is also
        /// used by the polycurve and spline methods below, each with its own token and signature.
        /// </summary>
        int ICDelegate.ExportSelectControlPlane(ref dotControlObject_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0103, _signature0103);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0103);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                // arg0 is replaced with the control object returned for this plane request.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                return value;
            }
        }

        /// <summary>
        /// Sends the control object struct and a polycurve point list under pair 0104. The layout
        /// matches ExportSelectSurfaceTreatment: a struct marker and a Logical marker in the
        /// request, and one marker in the response.
        /// </summary>
        int ICDelegate.ExportSelectControlPolycurve(ref dotControlObject_t arg0, ref List<dotPolycurvePoint_t> arg1) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0104, _signature0104);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<List<dotPolycurvePoint_t>>(ref arg1);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0104);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // The polycurve point list follows the struct with no marker, and the caller's
                // variable is reassigned to it.
                connection.DeserializeAny<List<dotPolycurvePoint_t>>(out arg1, null);
                return value;
            }
        }

        /// <summary>
        /// Sends the control object struct and two contour point lists under pair 0105. The request
        /// has three markers and the response one. The two lists share a type, so only their read
        /// order keeps arg1 and arg2 apart.
        /// </summary>
        int ICDelegate.ExportSelectControlSpline(ref dotControlObject_t arg0, ref List<dotContourPoint_t> arg1, ref List<dotContourPoint_t> arg2) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0105, _signature0105);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<List<dotContourPoint_t>>(ref arg1);
                format = FormatSpecifier.Logical;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<List<dotContourPoint_t>>(ref arg2);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0105);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // arg1 is read before arg2, matching the request. Reversing these two reads would
                // swap the lists without any type error.
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg1, null);
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg2, null);
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0106 for the grid plane struct.
        /// </summary>
        int ICDelegate.ExportSelectGridPlane(ref dotGridPlane_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0106, _signature0106);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0106);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // The grid plane struct from the response replaces the one passed in.
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0107 for the grid struct.
        /// </summary>
        int ICDelegate.ExportSelectGrid(ref dotGrid_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0107, _signature0107);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0107);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // The caller's grid struct is overwritten with the returned one.
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0108 for the reference model struct.
        /// </summary>
        int ICDelegate.ExportSelectReferenceModel(ref dotReferenceModel_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0108, _signature0108);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0108);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // arg0 now holds the reference model from the response.
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0109 for the reference model object struct.
        /// </summary>
        int ICDelegate.ExportSelectReferenceModelObject(ref dotReferenceModelObject_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0109, _signature0109);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0109);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // The returned reference model object replaces the one the caller sent.
                return value;
            }
        }

        /// <summary>
        /// Single-struct exchange under pair 0110 for the task struct. This is the last token in
        /// the file's run from 0088 to 0110, one pair per method.
        /// </summary>
        int ICDelegate.ExportSelectTask(ref dotTask_t arg0) {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Synchronous)) {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0110, _signature0110);
                FormatSpecifier format = FormatSpecifier.LogicalWithStdNames;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
                // flush envelope
                connection.Flush();
                // receive envelope
                int value;
                InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0110);
                connection.DeserializeAny<int>(out value);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LogicalWithStdNames);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
                // The task struct from the response replaces arg0 before the result is returned.
                return value;
            }
        }
    }
}
