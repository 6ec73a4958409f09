/*
 * Handlers that turn an incoming remote call into a call on the hosted object and write the
 * outcome back on the same connection. Each Invoke handler reads its arguments from the connection
 * in a fixed order, casts RealObject to ICDelegate, calls one of its methods, and answers with a
 * response header tagged with the member token. On success the reply carries the Int32 result and
 * then each by-ref argument as the callee left it, each value preceded by a format marker. If
 * reading or the call throws, the reply holds only the header carrying that exception. Values are
 * read and written by position, so each handler's order must match the calling side.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    using System;
    
    internal partial class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost {
        #region IDispatcher Interface: ICDelegateRemotingHost
        /// <summary>
        /// Handles ExportSelectPourObject: reads one dotPourObject_t, passes it by ref, then
        /// returns the Int32 result and the possibly updated struct. The other handlers in this
        /// region follow the same layout, so a change to the reply shape here has to be mirrored on
        /// the calling side.
        /// </summary>
        private void Invoke_0117(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotPourObject_t pourObject;
            try {
                // The expected-format check comes before the struct read, so a marker other than
                // SimpleStruct throws here, inside the try, and becomes an error reply before any
                // struct bytes are consumed.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out pourObject);
                // RealObject must implement ICDelegate; if it does not, the cast throws
                // InvalidCastException, which the catch below turns into an error reply like any
                // other failure.
                __result = ((ICDelegate)this.RealObject).ExportSelectPourObject(ref pourObject);
            } catch (System.Exception ex) {
                // Error path: the header carries the exception and nothing else follows, so the
                // caller receives neither a result nor updated ref values.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                // Flush is needed before the early return, or the error header could stay buffered
                // and the caller would wait for a reply.
                c.Flush();
                return;
            }
            // The success header with a null exception is written only after the call has
            // returned. The reply-writing steps below sit outside the try, so an exception thrown
            // while writing them leaves this method and is not sent as a response.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            // Every reply value gets its own format marker first; here UnmanagedStruct marks the
            // raw Int32 result.
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // The ref struct is written back after the result so the caller sees any fields the
            // callee changed. The reply order is header, result, then ref arguments in parameter
            // order.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, pourObject);
            // A single flush at the end sends the whole reply at once.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportSelectPourBreak. It takes a dotPolymeshObject_t, the same struct type that
        /// the ExportModifyPourBreak handler below uses, and returns it updated along with the
        /// Int32 result.
        /// </summary>
        private void Invoke_0118(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotPolymeshObject_t polymeshObject;
            try {
                // Same guard as the other struct arguments: the SimpleStruct marker must be read
                // before the struct body.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out polymeshObject);
                __result = ((ICDelegate)this.RealObject).ExportSelectPourBreak(ref polymeshObject);
            } catch (System.Exception ex) {
                // The exception goes into the header and the method returns, so polymeshObject is
                // never sent back on failure.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success reply starts only once ExportSelectPourBreak has returned a value.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // After the result, the struct is echoed back so the caller can see what
            // ExportSelectPourBreak changed in it.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, polymeshObject);
            // Flushing ends this reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportSelectPourUnit with one dotPourUnit_t by-ref argument, using the same
        /// read, call, reply sequence as Invoke_0117.
        /// </summary>
        private void Invoke_0119(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotPourUnit_t pourUnit;
            try {
                // The SimpleStruct marker is checked first, so a mismatched argument fails inside
                // the try and is reported back to the caller.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out pourUnit);
                __result = ((ICDelegate)this.RealObject).ExportSelectPourUnit(ref pourUnit);
            } catch (System.Exception ex) {
                // Failure reply: header and exception only, no result and no pourUnit.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The null exception in the header marks this reply as a success.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // pourUnit goes out after the Int32 result and holds any changes ExportSelectPourUnit
            // made through its ref parameter.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, pourUnit);
            // Flush sends the buffered reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyPourBreak. It reads and writes the same values as Invoke_0118 but
        /// calls the modify method instead of the select method.
        /// </summary>
        private void Invoke_0120(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotPolymeshObject_t polymeshObject;
            try {
                // The SimpleStruct marker must come before the struct body, in the same order the
                // caller wrote them.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out polymeshObject);
                // polymeshObject is passed by ref, so the value written back below is whatever the
                // modify call left in it.
                __result = ((ICDelegate)this.RealObject).ExportModifyPourBreak(ref polymeshObject);
            } catch (System.Exception ex) {
                // Error path: only the header and exception are sent, so a failed modify returns
                // no struct.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // This code writes the success header only after ExportModifyPourBreak has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // The struct follows the result, matching the parameter order of the call.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, polymeshObject);
            // Flush completes the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyPart with a struct and a list of dotContourPoint_t, both by ref, so
        /// both go back to the caller after the call.
        /// </summary>
        private void Invoke_0121(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotPart_t part;
            System.Collections.Generic.List<dotContourPoint_t> contourPoints;
            try {
                // The struct gets an explicit SimpleStruct check, while the list that follows is
                // read through DeserializeAny without that separate step. Both have to arrive in
                // this order.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out part);
                // The list is read after the struct. Swapping the two reads would misread the
                // incoming values.
                c.DeserializeAny<System.Collections.Generic.List<dotContourPoint_t>>(out contourPoints);
                // Both arguments are passed by ref, so the callee may change part or replace the
                // contourPoints list before they are written back.
                __result = ((ICDelegate)this.RealObject).ExportModifyPart(ref part, ref contourPoints);
            } catch (System.Exception ex) {
                // On failure neither part nor contourPoints is returned, whatever state the callee
                // left them in.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // Success reply order: header, result, part, contourPoints.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            // The struct is written with SimpleStruct, matching how it was read.
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, part);
            // The list is marked Serializable and written with SerializeObject, unlike the struct
            // arguments, which go through SimpleStructSerializer.
            format = Brimeto.Remoting.FormatSpecifier.Serializable;
            c.SerializeControlData(ref format);
            c.SerializeObject(ref contourPoints);
            // One flush sends all four parts of the reply together.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyLoftedPlate. It reads a part struct, a list of polycurves (each a
        /// list of dotPolycurvePoint_t), and an Int32 plate type.
        /// </summary>
        private void Invoke_0122(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotPart_t part;
            System.Collections.Generic.List<System.Collections.Generic.List<dotPolycurvePoint_t>> polycurves;
            Int32 plateType;
            try {
                // The argument order is struct, nested list, then plateType. The reads must follow
                // the order the caller wrote them.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out part);
                // The nested list type is named in full on DeserializeAny, so the outer and inner
                // list shapes are both fixed here.
                c.DeserializeAny<System.Collections.Generic.List<System.Collections.Generic.List<dotPolycurvePoint_t>>>(out polycurves);
                // plateType is read last and passed by value, so it is an input only.
                c.DeserializeAny<Int32>(out plateType);
                // part and polycurves are by ref, while plateType is by value. That is why the
                // reply below echoes two arguments and leaves plateType out.
                __result = ((ICDelegate)this.RealObject).ExportModifyLoftedPlate(ref part, ref polycurves, plateType);
            } catch (System.Exception ex) {
                // A failure sends only the exception header, dropping both ref values.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // Success reply order: header, result, part, polycurves, with no plateType.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, part);
            // polycurves goes back as Serializable through SerializeObject, the same way the
            // contour point list in Invoke_0121 does.
            format = Brimeto.Remoting.FormatSpecifier.Serializable;
            c.SerializeControlData(ref format);
            c.SerializeObject(ref polycurves);
            // Flush ends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyPartWithGeometryTree. It reads only the part struct and returns it
        /// with the result. Unlike Invoke_0121, this handler sends no contour point list.
        /// </summary>
        private void Invoke_0123(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotPart_t part;
            try {
                // This is the single argument, guarded by the SimpleStruct marker check.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out part);
                __result = ((ICDelegate)this.RealObject).ExportModifyPartWithGeometryTree(ref part);
            } catch (System.Exception ex) {
                // Error header only, so part is not echoed on failure.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written once the call has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // part is written back after the result, carrying any changes made through the ref
            // parameter.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, part);
            // Flush sends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyBoltGroup with five arguments. Two doubles are by-value inputs, and
        /// a bolt group struct and two lists of double are by ref and returned.
        /// </summary>
        private void Invoke_0124(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            double xDimension;
            double yDimension;
            dotBoltGroup_t boltGroup;
            System.Collections.Generic.List<double> offsets;
            System.Collections.Generic.List<double> holeOffsets;
            try {
                // The doubles come first, in x then y order. For example, a caller sending 100
                // then 50 gives xDimension 100 and yDimension 50; swapping the reads would swap
                // the dimensions.
                c.DeserializeAny<double>(out xDimension);
                c.DeserializeAny<double>(out yDimension);
                // The struct check comes only after both doubles, because the struct is the third
                // value the caller sends.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out boltGroup);
                // offsets is read before holeOffsets. Since both are List<double>, reading them in
                // the wrong order would not fail but would swap their contents.
                c.DeserializeAny<System.Collections.Generic.List<double>>(out offsets);
                c.DeserializeAny<System.Collections.Generic.List<double>>(out holeOffsets);
                // Only boltGroup, offsets and holeOffsets are by ref, so the two dimensions are
                // never written back.
                __result = ((ICDelegate)this.RealObject).ExportModifyBoltGroup(xDimension, yDimension, ref boltGroup, ref offsets, ref holeOffsets);
            } catch (System.Exception ex) {
                // On failure none of the three ref values is returned.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // Success reply order: header, result, boltGroup, offsets, holeOffsets.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, boltGroup);
            // Each list gets its own Serializable marker, so the marker is reset before the second
            // list even though its value does not change.
            format = Brimeto.Remoting.FormatSpecifier.Serializable;
            c.SerializeControlData(ref format);
            c.SerializeObject(ref offsets);
            format = Brimeto.Remoting.FormatSpecifier.Serializable;
            c.SerializeControlData(ref format);
            // holeOffsets is written last, matching its place in the parameter list.
            c.SerializeObject(ref holeOffsets);
            // A single flush sends the result and all three returned arguments.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyBooleanPart with one dotBooleanPart_t by-ref argument, following the
        /// single-struct pattern.
        /// </summary>
        private void Invoke_0125(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotBooleanPart_t booleanPart;
            try {
                // The SimpleStruct marker is checked before the boolean part is read.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out booleanPart);
                __result = ((ICDelegate)this.RealObject).ExportModifyBooleanPart(ref booleanPart);
            } catch (System.Exception ex) {
                // On failure only the exception is reported, and booleanPart is not sent.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written only after ExportModifyBooleanPart has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // booleanPart is echoed after the result so the caller gets any updated fields.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, booleanPart);
            // Flush completes the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles RunTqlQuery, passing a dotUseTql_t by ref and returning it with the Int32
        /// result, so any data the callee writes into the struct reaches the caller.
        /// </summary>
        private void Invoke_0126(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotUseTql_t useTql;
            try {
                // The same SimpleStruct marker check applies to this struct argument.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out useTql);
                // Any field RunTqlQuery writes into useTql is carried back by the struct echo
                // below.
                __result = ((ICDelegate)this.RealObject).RunTqlQuery(ref useTql);
            } catch (System.Exception ex) {
                // If the query call throws, the caller receives the exception header and no
                // useTql.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // A null exception in the header signals that RunTqlQuery completed.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // useTql is written after the result, holding whatever RunTqlQuery left in it.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, useTql);
            // Flush sends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyFittingOrCutPlane with one dotFittingOrCutPlane_t by ref, using the
        /// single-struct read, call, reply sequence.
        /// </summary>
        private void Invoke_0127(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotFittingOrCutPlane_t fittingOrCutPlane;
            try {
                // The marker check runs before the struct read, so a mismatched argument fails
                // inside the try and is reported back.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out fittingOrCutPlane);
                __result = ((ICDelegate)this.RealObject).ExportModifyFittingOrCutPlane(ref fittingOrCutPlane);
            } catch (System.Exception ex) {
                // Exception header only; the struct is not returned.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written after the call has completed.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // The struct is returned after the result, carrying the callee's changes.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, fittingOrCutPlane);
            // Flush ends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyEdgeChamfer. Its argument type is dotEdgeChamfer_t, held in a local
        /// named cutOrWeldData, and it is passed by ref and returned.
        /// </summary>
        private void Invoke_0128(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotEdgeChamfer_t cutOrWeldData;
            try {
                // The SimpleStruct marker is expected before the chamfer struct.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out cutOrWeldData);
                __result = ((ICDelegate)this.RealObject).ExportModifyEdgeChamfer(ref cutOrWeldData);
            } catch (System.Exception ex) {
                // A failure replies with the exception and drops cutOrWeldData.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written only after ExportModifyEdgeChamfer has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // cutOrWeldData is echoed back in SimpleStruct format after the result.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, cutOrWeldData);
            // Flush sends the buffered reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifySurfaceTreatment. It uses the same two-argument shape as
        /// Invoke_0121, a struct plus a dotContourPoint_t list, both by ref and both returned.
        /// </summary>
        private void Invoke_0129(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotSurfaceTreatment_t surfaceTreatment;
            System.Collections.Generic.List<dotContourPoint_t> contourPoints;
            try {
                // The struct is read first with its marker check; the list follows through
                // DeserializeAny.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out surfaceTreatment);
                // The contour points come second, and the reply writes them back in the same
                // position.
                c.DeserializeAny<System.Collections.Generic.List<dotContourPoint_t>>(out contourPoints);
                __result = ((ICDelegate)this.RealObject).ExportModifySurfaceTreatment(ref surfaceTreatment, ref contourPoints);
            } catch (System.Exception ex) {
                // On failure neither the surface treatment nor the contour points are returned.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // Success reply order: header, result, surfaceTreatment, contourPoints.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, surfaceTreatment);
            // The list is written as Serializable through SerializeObject, not through the struct
            // serializer.
            format = Brimeto.Remoting.FormatSpecifier.Serializable;
            c.SerializeControlData(ref format);
            c.SerializeObject(ref contourPoints);
            // One flush sends the whole reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyWeld with one dotWeld_t by ref, using the single-struct pattern.
        /// </summary>
        private void Invoke_0130(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotWeld_t weld;
            try {
                // The SimpleStruct marker check comes before the weld struct is read.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out weld);
                __result = ((ICDelegate)this.RealObject).ExportModifyWeld(ref weld);
            } catch (System.Exception ex) {
                // Error header only, so weld is not echoed.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written after ExportModifyWeld has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // weld follows the result and reflects any changes the callee made.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, weld);
            // Flush completes the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifySingleRebar with one dotSingleRebar_t by ref, using the
        /// single-struct pattern.
        /// </summary>
        private void Invoke_0131(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotSingleRebar_t singleRebar;
            try {
                // The marker for the single rebar struct is checked before its body is read.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out singleRebar);
                __result = ((ICDelegate)this.RealObject).ExportModifySingleRebar(ref singleRebar);
            } catch (System.Exception ex) {
                // On failure only the exception header goes back.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written after the call has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // singleRebar is echoed after the result.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, singleRebar);
            // Flush sends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyRebarGroup with one dotRebarGroup_t by ref, using the single-struct
        /// pattern.
        /// </summary>
        private void Invoke_0132(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotRebarGroup_t rebarGroup;
            try {
                // The SimpleStruct marker is required before the rebar group struct.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out rebarGroup);
                __result = ((ICDelegate)this.RealObject).ExportModifyRebarGroup(ref rebarGroup);
            } catch (System.Exception ex) {
                // A failure returns only the exception, without rebarGroup.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written after ExportModifyRebarGroup has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // rebarGroup is written back after the Int32 result.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, rebarGroup);
            // Flush ends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyRebarMesh with one dotRebarMesh_t by ref, using the single-struct
        /// pattern.
        /// </summary>
        private void Invoke_0133(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotRebarMesh_t rebarMesh;
            try {
                // The marker check runs before the mesh struct is read.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out rebarMesh);
                __result = ((ICDelegate)this.RealObject).ExportModifyRebarMesh(ref rebarMesh);
            } catch (System.Exception ex) {
                // Exception header only; rebarMesh is not sent on failure.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written once the call has completed.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // rebarMesh is echoed with any changes from the callee.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, rebarMesh);
            // Flush sends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyRebarStrand with one dotRebarStrand_t by ref, using the
        /// single-struct pattern.
        /// </summary>
        private void Invoke_0134(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotRebarStrand_t rebarStrand;
            try {
                // The SimpleStruct marker must precede the strand struct.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out rebarStrand);
                __result = ((ICDelegate)this.RealObject).ExportModifyRebarStrand(ref rebarStrand);
            } catch (System.Exception ex) {
                // On failure the caller receives only the exception header.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written after the call has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // rebarStrand follows the result in the reply.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, rebarStrand);
            // Flush completes the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyRebarSplice with one dotRebarSplice_t by ref, using the
        /// single-struct pattern.
        /// </summary>
        private void Invoke_0135(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotRebarSplice_t rebarSplice;
            try {
                // The marker check runs before the splice struct is read.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out rebarSplice);
                __result = ((ICDelegate)this.RealObject).ExportModifyRebarSplice(ref rebarSplice);
            } catch (System.Exception ex) {
                // A failure replies with the exception and no rebarSplice.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written after ExportModifyRebarSplice has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // rebarSplice is written back after the result.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, rebarSplice);
            // Flush sends the reply.
            c.Flush();
        }
        /// <summary>
        /// Handles ExportModifyControlPlane, passing a dotControlObject_t by ref and returning it
        /// with the result, using the same single-struct layout as the handlers above.
        /// </summary>
        private void Invoke_0136(Brimeto.Remoting.IRemoteConnection c, Int32 memberToken) {
            Int32 __result;
            dotControlObject_t controlObject;
            try {
                // The SimpleStruct marker is checked before the control object is read.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out controlObject);
                __result = ((ICDelegate)this.RealObject).ExportModifyControlPlane(ref controlObject);
            } catch (System.Exception ex) {
                // Error header only; controlObject is not echoed.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // The success header is written after ExportModifyControlPlane has returned.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.UnmanagedStruct;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref __result);
            // controlObject is returned after the result, carrying the callee's changes.
            format = Brimeto.Remoting.FormatSpecifier.SimpleStruct;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, controlObject);
            // The final flush sends the last handler's reply.
            c.Flush();
        }
        #endregion
    }
}
