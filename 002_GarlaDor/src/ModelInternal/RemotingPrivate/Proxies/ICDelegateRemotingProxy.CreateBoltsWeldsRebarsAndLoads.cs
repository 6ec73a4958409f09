/*
 * Forwards the creation calls of the ICDelegate interface to a remote object, one request and
 * reply per call. Each method opens a command connection and writes a header holding
 * base.ObjectId, the member's token and its signature. It then writes every argument as a format
 * tag followed by its value, flushes, and reads the reply in a fixed order: header, int return
 * value, then the new value of each ref argument in declaration order. Structs travel through
 * SimpleStructSerializer behind a ZeroLength tag, and lists travel through SerializeObject behind
 * a Null tag. Reading the reply header writes a new token into that member's own _memberToken
 * field, which the next call of the same member sends.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
    internal partial class ICDelegateRemotingProxy: RemotingProxy, ICDelegate {
        /// <summary>
        /// Sends two doubles by value plus a bolt-group struct and two double lists by ref. After
        /// the reply, arg2, arg3 and arg4 hold what the remote side sent back. arg0 and arg1 are
        /// never read back because they are passed by value.
        /// </summary>
        int ICDelegate.ExportCreateSplitBoltGroup(double arg0, double arg1, ref dotBoltGroup_t arg2, ref List<double> arg3, ref List<double> arg4) {
            // Dispose runs on every exit path from the using block, including when a write or read
            // throws partway through the exchange.
            using(IRemoteConnection remoteConnection0 = base.NewCommand(CommandType.InvokeMethod)) {
                // base.ObjectId names the remote target, and _memberToken0012 with _signature0012
                // names the member. The token sent is whatever the previous reply for this member
                // left in the field.
                InvokeMemberRequest.SerializeHeader(remoteConnection0, base.ObjectId, _memberToken0012, _signature0012);
                // The request holds five tagged values in this order: SByte then arg0, SByte then
                // arg1, ZeroLength then arg2, Null then arg3, Null then arg4. Each double goes out
                // as raw unmanaged bytes.
                FormatSpecifier controlData = FormatSpecifier.SByte;
                remoteConnection0.SerializeControlData(ref controlData);
                remoteConnection0.SerializeUnmanaged(ref arg0);
                // controlData is passed by ref, so the callee may change it, and it is reassigned
                // before every write rather than reused.
                controlData = FormatSpecifier.SByte;
                remoteConnection0.SerializeControlData(ref controlData);
                remoteConnection0.SerializeUnmanaged(ref arg1);
                // A struct is always announced with ZeroLength, and the reply side checks for the
                // same marker before it reads the struct back.
                controlData = FormatSpecifier.ZeroLength;
                remoteConnection0.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection0, arg2);
                // A Null tag comes before a list, which is written through SerializeObject rather
                // than the struct serializer.
                controlData = FormatSpecifier.Null;
                remoteConnection0.SerializeControlData(ref controlData);
                remoteConnection0.SerializeObject(ref arg3);
                controlData = FormatSpecifier.Null;
                remoteConnection0.SerializeControlData(ref controlData);
                remoteConnection0.SerializeObject(ref arg4);
                // Nothing is read before Flush, so the whole argument list has to be written
                // before the reply can be consumed.
                remoteConnection0.Flush();
                // Overwrites _memberToken0012 with the token carried in the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection0, out _memberToken0012);
                int retVal12;
                // The reply holds the header, the int, ZeroLength, arg2, arg3 and arg4. That is
                // three ref values after the return value, so the reads must keep this order to
                // stay aligned with the stream.
                remoteConnection0.DeserializeAny(out retVal12);
                remoteConnection0.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection0, out arg2);
                // The caller's list variables are reassigned to the deserialized values, with null
                // passed as the second argument. Any other reference the caller holds still points
                // to the list it passed in.
                remoteConnection0.DeserializeAny(out arg3, null);
                remoteConnection0.DeserializeAny(out arg4, null);
                // The remote int is returned unchanged, and no status is checked here.
                return retVal12;
            }
        }
        /// <summary>
        /// Sends one boolean-part struct and reads back an int and the updated struct. Most methods
        /// below repeat this single-struct exchange, changing only the token, the signature and the
        /// struct type.
        /// </summary>
        int ICDelegate.ExportCreateBooleanPart(ref dotBooleanPart_t arg0) {
            using(IRemoteConnection remoteConnection1 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection1, base.ObjectId, _memberToken0013, _signature0013);
                // ZeroLength announces the struct and matches the DeserializeSpecialExpected check
                // on the reply side.
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection1.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection1, arg0);
                remoteConnection1.Flush();
                // Replaces _memberToken0013 with the reply's token for the next call of this
                // member.
                InvokeMemberResponse.DeserializeHeader(remoteConnection1, out _memberToken0013);
                int retVal13;
                remoteConnection1.DeserializeAny(out retVal13);
                remoteConnection1.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                // arg0 is replaced as a whole, so fields the remote side filled in become visible
                // to the caller.
                SimpleStructSerializer.Deserialize(remoteConnection1, out arg0);
                return retVal13;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotFittingOrCutPlane_t, identified by
        /// _memberToken0014 and _signature0014.
        /// </summary>
        int ICDelegate.ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t arg0) {
            using(IRemoteConnection remoteConnection2 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection2, base.ObjectId, _memberToken0014, _signature0014);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection2.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection2, arg0);
                remoteConnection2.Flush();
                // The reply header is read before the int and the struct because the stream holds
                // them in that order.
                InvokeMemberResponse.DeserializeHeader(remoteConnection2, out _memberToken0014);
                int retVal14;
                remoteConnection2.DeserializeAny(out retVal14);
                remoteConnection2.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                // A field set by the caller survives only if the remote side sends it back, since
                // the whole struct is overwritten.
                SimpleStructSerializer.Deserialize(remoteConnection2, out arg0);
                return retVal14;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotEdgeChamfer_t under token and signature 0015.
        /// </summary>
        int ICDelegate.ExportCreateEdgeChamfer(ref dotEdgeChamfer_t arg0) {
            using(IRemoteConnection remoteConnection3 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection3, base.ObjectId, _memberToken0015, _signature0015);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection3.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection3, arg0);
                remoteConnection3.Flush();
                // Updates _memberToken0015 for the next call of this member.
                InvokeMemberResponse.DeserializeHeader(remoteConnection3, out _memberToken0015);
                int retVal15;
                remoteConnection3.DeserializeAny(out retVal15);
                remoteConnection3.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection3, out arg0);
                return retVal15;
            }
        }
        /// <summary>
        /// Sends a surface-treatment struct followed by a list of contour points. Both come back in
        /// the reply, the struct first and then the list.
        /// </summary>
        int ICDelegate.ExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t arg0, ref List<dotContourPoint_t> arg1) {
            using(IRemoteConnection remoteConnection4 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection4, base.ObjectId, _memberToken0016, _signature0016);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection4.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection4, arg0);
                // The tag switches from ZeroLength to Null because the next value is a list
                // written by SerializeObject, not a struct.
                controlData = FormatSpecifier.Null;
                remoteConnection4.SerializeControlData(ref controlData);
                remoteConnection4.SerializeObject(ref arg1);
                remoteConnection4.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection4, out _memberToken0016);
                int retVal16;
                remoteConnection4.DeserializeAny(out retVal16);
                // The reads mirror the writes: marker and struct first, then the list.
                remoteConnection4.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection4, out arg0);
                // arg1 is reassigned to the deserialized list, and other references to the list
                // the caller passed still point to that object.
                remoteConnection4.DeserializeAny(out arg1, null);
                return retVal16;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotWeld_t under token and signature 0017.
        /// </summary>
        int ICDelegate.ExportCreateWeld(ref dotWeld_t arg0) {
            using(IRemoteConnection remoteConnection5 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection5, base.ObjectId, _memberToken0017, _signature0017);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection5.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection5, arg0);
                remoteConnection5.Flush();
                // The reply header rewrites _memberToken0017.
                InvokeMemberResponse.DeserializeHeader(remoteConnection5, out _memberToken0017);
                int retVal17;
                remoteConnection5.DeserializeAny(out retVal17);
                remoteConnection5.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                // The weld struct comes back into arg0 after its ZeroLength marker has been
                // checked.
                SimpleStructSerializer.Deserialize(remoteConnection5, out arg0);
                return retVal17;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotSingleRebar_t under token and signature 0018.
        /// </summary>
        int ICDelegate.ExportCreateSingleRebar(ref dotSingleRebar_t arg0) {
            using(IRemoteConnection remoteConnection6 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection6, base.ObjectId, _memberToken0018, _signature0018);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection6.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection6, arg0);
                remoteConnection6.Flush();
                // Rewrites _memberToken0018 before the int is read.
                InvokeMemberResponse.DeserializeHeader(remoteConnection6, out _memberToken0018);
                int retVal18;
                remoteConnection6.DeserializeAny(out retVal18);
                remoteConnection6.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection6, out arg0);
                return retVal18;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotRebarGroup_t under token and signature 0019.
        /// </summary>
        int ICDelegate.ExportCreateRebarGroup(ref dotRebarGroup_t arg0) {
            using(IRemoteConnection remoteConnection7 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection7, base.ObjectId, _memberToken0019, _signature0019);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection7.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection7, arg0);
                remoteConnection7.Flush();
                // Rewrites _memberToken0019 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection7, out _memberToken0019);
                int retVal19;
                remoteConnection7.DeserializeAny(out retVal19);
                remoteConnection7.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection7, out arg0);
                return retVal19;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotRebarMesh_t under token and signature 0020.
        /// </summary>
        int ICDelegate.ExportCreateRebarMesh(ref dotRebarMesh_t arg0) {
            using(IRemoteConnection remoteConnection8 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection8, base.ObjectId, _memberToken0020, _signature0020);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection8.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection8, arg0);
                remoteConnection8.Flush();
                // Rewrites _memberToken0020 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection8, out _memberToken0020);
                int retVal20;
                remoteConnection8.DeserializeAny(out retVal20);
                remoteConnection8.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection8, out arg0);
                return retVal20;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotRebarStrand_t under token and signature 0021.
        /// </summary>
        int ICDelegate.ExportCreateRebarStrand(ref dotRebarStrand_t arg0) {
            using(IRemoteConnection remoteConnection9 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection9, base.ObjectId, _memberToken0021, _signature0021);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection9.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection9, arg0);
                remoteConnection9.Flush();
                // Rewrites _memberToken0021 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection9, out _memberToken0021);
                int retVal21;
                remoteConnection9.DeserializeAny(out retVal21);
                remoteConnection9.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection9, out arg0);
                return retVal21;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotRebarSplice_t under token and signature 0022.
        /// </summary>
        int ICDelegate.ExportCreateRebarSplice(ref dotRebarSplice_t arg0) {
            using(IRemoteConnection remoteConnection10 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection10, base.ObjectId, _memberToken0022, _signature0022);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection10.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection10, arg0);
                remoteConnection10.Flush();
                // Rewrites _memberToken0022 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection10, out _memberToken0022);
                int retVal22;
                remoteConnection10.DeserializeAny(out retVal22);
                remoteConnection10.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection10, out arg0);
                return retVal22;
            }
        }
        /// <summary>
        /// Uses dotControlObject_t, the same struct type as the polycurve and spline methods that
        /// follow. The three differ in their tokens (0023, 0024 and 0025) and in the lists they
        /// carry. This one carries no list.
        /// </summary>
        int ICDelegate.ExportCreateControlPlane(ref dotControlObject_t arg0) {
            using(IRemoteConnection remoteConnection11 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection11, base.ObjectId, _memberToken0023, _signature0023);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection11.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection11, arg0);
                remoteConnection11.Flush();
                // Rewrites _memberToken0023 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection11, out _memberToken0023);
                int retVal23;
                remoteConnection11.DeserializeAny(out retVal23);
                remoteConnection11.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection11, out arg0);
                return retVal23;
            }
        }
        /// <summary>
        /// Round-trips the dotControlObject_t struct together with a list of polycurve points. Each
        /// goes out behind its own tag and comes back in the same order.
        /// </summary>
        int ICDelegate.ExportCreateControlPolycurve(ref dotControlObject_t arg0, ref List<dotPolycurvePoint_t> arg1) {
            using(IRemoteConnection remoteConnection12 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection12, base.ObjectId, _memberToken0024, _signature0024);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection12.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection12, arg0);
                // A Null tag comes before the polycurve point list.
                controlData = FormatSpecifier.Null;
                remoteConnection12.SerializeControlData(ref controlData);
                remoteConnection12.SerializeObject(ref arg1);
                remoteConnection12.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection12, out _memberToken0024);
                int retVal24;
                remoteConnection12.DeserializeAny(out retVal24);
                remoteConnection12.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection12, out arg0);
                // Reassigns the caller's polycurve list to what the reply holds.
                remoteConnection12.DeserializeAny(out arg1, null);
                return retVal24;
            }
        }
        /// <summary>
        /// Carries two contour-point lists after the struct. Each list is written behind its own
        /// Null tag, and both are read back in the same order, arg1 before arg2.
        /// </summary>
        int ICDelegate.ExportCreateControlSpline(ref dotControlObject_t arg0, ref List<dotContourPoint_t> arg1, ref List<dotContourPoint_t> arg2) {
            using(IRemoteConnection remoteConnection13 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection13, base.ObjectId, _memberToken0025, _signature0025);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection13.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection13, arg0);
                controlData = FormatSpecifier.Null;
                remoteConnection13.SerializeControlData(ref controlData);
                remoteConnection13.SerializeObject(ref arg1);
                // The second list needs its own Null tag, just as the first did.
                controlData = FormatSpecifier.Null;
                remoteConnection13.SerializeControlData(ref controlData);
                remoteConnection13.SerializeObject(ref arg2);
                remoteConnection13.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection13, out _memberToken0025);
                int retVal25;
                remoteConnection13.DeserializeAny(out retVal25);
                remoteConnection13.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection13, out arg0);
                remoteConnection13.DeserializeAny(out arg1, null);
                // Reading arg2 last matches its place in the request, so swapping these reads
                // would misalign the stream.
                remoteConnection13.DeserializeAny(out arg2, null);
                return retVal25;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotGridPlane_t under token and signature 0026.
        /// </summary>
        int ICDelegate.ExportCreateGridPlane(ref dotGridPlane_t arg0) {
            using(IRemoteConnection remoteConnection14 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection14, base.ObjectId, _memberToken0026, _signature0026);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection14.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection14, arg0);
                remoteConnection14.Flush();
                // Rewrites _memberToken0026 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection14, out _memberToken0026);
                int retVal26;
                remoteConnection14.DeserializeAny(out retVal26);
                remoteConnection14.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection14, out arg0);
                return retVal26;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotGrid_t under token and signature 0027.
        /// </summary>
        int ICDelegate.ExportCreateGrid(ref dotGrid_t arg0) {
            using(IRemoteConnection remoteConnection15 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection15, base.ObjectId, _memberToken0027, _signature0027);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection15.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection15, arg0);
                remoteConnection15.Flush();
                // Rewrites _memberToken0027 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection15, out _memberToken0027);
                int retVal27;
                remoteConnection15.DeserializeAny(out retVal27);
                remoteConnection15.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection15, out arg0);
                return retVal27;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotReferenceModel_t under token and signature 0028.
        /// </summary>
        int ICDelegate.ExportCreateReferenceModel(ref dotReferenceModel_t arg0) {
            using(IRemoteConnection remoteConnection16 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection16, base.ObjectId, _memberToken0028, _signature0028);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection16.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection16, arg0);
                remoteConnection16.Flush();
                // Rewrites _memberToken0028 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection16, out _memberToken0028);
                int retVal28;
                remoteConnection16.DeserializeAny(out retVal28);
                remoteConnection16.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection16, out arg0);
                return retVal28;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotReferenceModelObjectAttributeEnumerator_t under
        /// token and signature 0029. The struct comes back through arg0 like the others.
        /// </summary>
        int ICDelegate.ExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t arg0) {
            using(IRemoteConnection remoteConnection17 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection17, base.ObjectId, _memberToken0029, _signature0029);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection17.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection17, arg0);
                remoteConnection17.Flush();
                // Rewrites _memberToken0029 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection17, out _memberToken0029);
                int retVal29;
                remoteConnection17.DeserializeAny(out retVal29);
                remoteConnection17.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection17, out arg0);
                return retVal29;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotReferenceModelObjectAttribute_t under token and
        /// signature 0030.
        /// </summary>
        int ICDelegate.ExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t arg0) {
            using(IRemoteConnection remoteConnection18 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection18, base.ObjectId, _memberToken0030, _signature0030);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection18.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection18, arg0);
                remoteConnection18.Flush();
                // Rewrites _memberToken0030 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection18, out _memberToken0030);
                int retVal30;
                remoteConnection18.DeserializeAny(out retVal30);
                remoteConnection18.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection18, out arg0);
                return retVal30;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotTask_t under token and signature 0031.
        /// </summary>
        int ICDelegate.ExportCreateTask(ref dotTask_t arg0) {
            using(IRemoteConnection remoteConnection19 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection19, base.ObjectId, _memberToken0031, _signature0031);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection19.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection19, arg0);
                remoteConnection19.Flush();
                // Rewrites _memberToken0031 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection19, out _memberToken0031);
                int retVal31;
                remoteConnection19.DeserializeAny(out retVal31);
                remoteConnection19.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection19, out arg0);
                return retVal31;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotTaskDependency_t under token and signature 0032.
        /// </summary>
        int ICDelegate.ExportCreateTaskDependency(ref dotTaskDependency_t arg0) {
            using(IRemoteConnection remoteConnection20 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection20, base.ObjectId, _memberToken0032, _signature0032);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection20.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection20, arg0);
                remoteConnection20.Flush();
                // Rewrites _memberToken0032 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection20, out _memberToken0032);
                int retVal32;
                remoteConnection20.DeserializeAny(out retVal32);
                remoteConnection20.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection20, out arg0);
                return retVal32;
            }
        }
        /// <summary>
        /// Runs the single-struct exchange for dotTaskWorktype_t under token and signature 0033.
        /// </summary>
        int ICDelegate.ExportCreateTaskWorktype(ref dotTaskWorktype_t arg0) {
            using(IRemoteConnection remoteConnection21 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection21, base.ObjectId, _memberToken0033, _signature0033);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection21.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection21, arg0);
                remoteConnection21.Flush();
                // Rewrites _memberToken0033 from the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection21, out _memberToken0033);
                int retVal33;
                remoteConnection21.DeserializeAny(out retVal33);
                remoteConnection21.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection21, out arg0);
                return retVal33;
            }
        }
        /// <summary>
        /// Sends two structs and gets both back. The request holds ZeroLength, arg0, ZeroLength,
        /// arg1. The reply holds the header, the int, ZeroLength, arg0, ZeroLength, arg1.
        /// </summary>
        int ICDelegate.ExportCreateLoad(ref dotLoadCommonAttributes_t arg0, ref dotLoadClassAttributes_t arg1) {
            using(IRemoteConnection remoteConnection22 = base.NewCommand(CommandType.InvokeMethod)) {
                InvokeMemberRequest.SerializeHeader(remoteConnection22, base.ObjectId, _memberToken0034, _signature0034);
                FormatSpecifier controlData = FormatSpecifier.ZeroLength;
                remoteConnection22.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection22, arg0);
                // The second struct gets its own ZeroLength tag, and one tag does not cover both.
                controlData = FormatSpecifier.ZeroLength;
                remoteConnection22.SerializeControlData(ref controlData);
                SimpleStructSerializer.Serialize(remoteConnection22, arg1);
                remoteConnection22.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection22, out _memberToken0034);
                int retVal34;
                remoteConnection22.DeserializeAny(out retVal34);
                remoteConnection22.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection22, out arg0);
                // This second marker check comes only after arg0 is fully read, because the two
                // structs lie back to back in the reply.
                remoteConnection22.DeserializeSpecialExpected(FormatSpecifier.ZeroLength);
                SimpleStructSerializer.Deserialize(remoteConnection22, out arg1);
                // Returns the remote int after both structs have been written back into the
                // caller's variables.
                return retVal34;
            }
        }
    }
}
