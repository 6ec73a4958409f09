/*
 * Server-side stubs that carry out remote calls on an ICDelegate object for dimension, mark,
 * symbol, level-mark, picker, snapshot and selector exports. Each handler reads its arguments from
 * the connection and calls the matching method on RealObject, casting it to ICDelegate. It then
 * writes one reply and flushes it. If reading or the call throws, the reply is a header carrying
 * the exception and nothing else. On success the reply has a clean header, then the return value
 * under an Unmanaged tag, then each ref argument as it stands after the call, each under its own
 * format tag. Handlers that read a struct through SimpleStructSerializer write it back the same
 * way under a Raw tag. Most handlers that read with DeserializeAny write back with SerializeObject
 * under a Managed tag.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Proxies;
    using System;
    using System.Collections.Generic;

    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Reads a raw-encoded dotGrDrawingObject_t and passes it by ref to
        /// ExportStraightDimensionSetExcludePartsAccordingToFilter. It replies with the int result
        /// and then the struct, so any changes the call makes to it go back to the caller.
        /// </summary>
        private void Invoke_0072(IRemoteConnection c, int memberToken)
        {
            // num and t are declared outside the try so the success path after the catch can still
            // write them.
            int num;
            dotGrDrawingObject_t t;
            try
            {
                // The request must start with a Raw format marker ahead of the struct bytes. Any
                // exception from this check, the read or the call is caught below and turned into
                // an error reply.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                // The cast expects RealObject to implement ICDelegate. If it does not, the
                // InvalidCastException is still inside the try, so it is reported as an error
                // reply.
                num = ((ICDelegate) base.RealObject).ExportStraightDimensionSetExcludePartsAccordingToFilter(ref t);
            }
            catch (Exception exception)
            {
                // The header carries the exception and no payload follows. Flush sends it, and
                // return skips the success writes, so the caller gets neither a result nor a
                // write-back.
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            // A null exception marks success. The writes after this run outside the try, so
            // exceptions thrown while serializing the reply are not turned into an error reply.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // Every value in the reply is preceded by a FormatSpecifier control tag naming its
            // encoding. The int result uses the Unmanaged tag.
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            // The format variable is reused and switched to Raw so the struct goes back with the
            // same encoding it arrived in.
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            // This writes t as modified by the call, not the bytes originally received.
            SimpleStructSerializer.Serialize(c, t);
            c.Flush();
        }

        /// <summary>
        /// Same flow as the raw handlers, but dotGrStraightDimensionSetAttributes_t travels in
        /// managed form. DeserializeAny reads it, and SerializeObject writes it back after a
        /// Managed tag.
        /// </summary>
        private void Invoke_0073(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrStraightDimensionSetAttributes_t t;
            try
            {
                // No Raw marker is checked on this path; DeserializeAny reads the value directly,
                // with null as its second argument.
                c.DeserializeAny<dotGrStraightDimensionSetAttributes_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportStraightDimensionSetAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            // The Managed tag pairs with the SerializeObject call below. Writing a different tag
            // would change the reply layout for this member.
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrStraightDimensionSetAttributes_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Exchanges a dotGrAngleDimensionAttributes_t with ExportAngleDimensionAttributesHandler
        /// in managed form. It returns an int, then the possibly updated attributes.
        /// </summary>
        private void Invoke_0074(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrAngleDimensionAttributes_t t;
            try
            {
                // If deserialization fails, t is never passed to the call; the catch sends only
                // the exception.
                c.DeserializeAny<dotGrAngleDimensionAttributes_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportAngleDimensionAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrAngleDimensionAttributes_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Handles angle dimensions through ExportAngleDimensionHandler with the same managed read
        /// and write-back of the ref struct as the attributes handler above.
        /// </summary>
        private void Invoke_0075(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrAngleDimension_t t;
            try
            {
                c.DeserializeAny<dotGrAngleDimension_t>(out t, null);
                // The struct goes by ref, so whatever the handler leaves in t is what
                // SerializeObject sends back.
                num = ((ICDelegate) base.RealObject).ExportAngleDimensionHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrAngleDimension_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Forwards dotGrRadiusDimensionAttributes_t to ExportRadiusDimensionAttributesHandler. The
        /// reply is the int result, then the attributes under a Managed tag.
        /// </summary>
        private void Invoke_0076(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrRadiusDimensionAttributes_t t;
            try
            {
                c.DeserializeAny<dotGrRadiusDimensionAttributes_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportRadiusDimensionAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrRadiusDimensionAttributes_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Radius-dimension counterpart of the handler above; it uses dotGrRadiusDimension_t and
        /// ExportRadiusDimensionHandler with the same reply layout.
        /// </summary>
        private void Invoke_0077(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrRadiusDimension_t t;
            try
            {
                c.DeserializeAny<dotGrRadiusDimension_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportRadiusDimensionHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrRadiusDimension_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Forwards a radial curved dimension to ExportCurvedDimensionRadialHandler, using managed
        /// serialization both ways.
        /// </summary>
        private void Invoke_0078(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrCurvedDimensionRadial_t t;
            try
            {
                c.DeserializeAny<dotGrCurvedDimensionRadial_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportCurvedDimensionRadialHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrCurvedDimensionRadial_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Handles the set form of the radial curved dimension, dotGrCurvedDimensionSetRadial_t,
        /// with the same read-call-write-back order.
        /// </summary>
        private void Invoke_0079(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrCurvedDimensionSetRadial_t t;
            try
            {
                c.DeserializeAny<dotGrCurvedDimensionSetRadial_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportCurvedDimensionSetRadialHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrCurvedDimensionSetRadial_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Forwards radial curved-dimension set attributes to
        /// ExportCurvedDimensionSetRadialAttributesHandler. The int result comes first in the
        /// reply, the updated struct second.
        /// </summary>
        private void Invoke_0080(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrCurvedDimensionSetRadialAttributes_t t;
            try
            {
                c.DeserializeAny<dotGrCurvedDimensionSetRadialAttributes_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportCurvedDimensionSetRadialAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrCurvedDimensionSetRadialAttributes_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Orthogonal counterpart of the radial curved-dimension handler, using
        /// dotGrCurvedDimensionOrthogonal_t in managed form.
        /// </summary>
        private void Invoke_0081(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrCurvedDimensionOrthogonal_t t;
            try
            {
                c.DeserializeAny<dotGrCurvedDimensionOrthogonal_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportCurvedDimensionOrthogonalHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrCurvedDimensionOrthogonal_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Handles dotGrCurvedDimensionSetOrthogonal_t through
        /// ExportCurvedDimensionSetOrthogonalHandler, with the same managed round trip.
        /// </summary>
        private void Invoke_0082(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrCurvedDimensionSetOrthogonal_t t;
            try
            {
                c.DeserializeAny<dotGrCurvedDimensionSetOrthogonal_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportCurvedDimensionSetOrthogonalHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrCurvedDimensionSetOrthogonal_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Forwards orthogonal curved-dimension set attributes. As in the other handlers, a failure
        /// anywhere in the try yields a header-only error reply.
        /// </summary>
        private void Invoke_0083(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrCurvedDimensionSetOrthogonalAttributes_t t;
            try
            {
                c.DeserializeAny<dotGrCurvedDimensionSetOrthogonalAttributes_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportCurvedDimensionSetOrthogonalAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrCurvedDimensionSetOrthogonalAttributes_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Returns to the raw encoding: dotGrDimensionLink_t is read after a Raw marker and written
        /// back through SimpleStructSerializer under a Raw tag.
        /// </summary>
        private void Invoke_0084(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrDimensionLink_t t;
            try
            {
                // The sender has to write the Raw marker before the struct. A managed-encoded
                // value here would not match what this handler reads.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                num = ((ICDelegate) base.RealObject).ExportDimensionLinkHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            SimpleStructSerializer.Serialize(c, t);
            c.Flush();
        }

        /// <summary>
        /// Exchanges a dotGrMarkBase_t in managed form. Unlike the int-returning handlers,
        /// ExportMarkHandler's result is a ReturnValuesEnum.
        /// </summary>
        private void Invoke_0085(IRemoteConnection c, int memberToken)
        {
            ReturnValuesEnum result;
            dotGrMarkBase_t t;
            try
            {
                c.DeserializeAny<dotGrMarkBase_t>(out t, null);
                result = ((ICDelegate) base.RealObject).ExportMarkHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            // The result is written with ReturnValuesEnum as the generic argument, so its
            // unmanaged encoding follows that type rather than int.
            c.SerializeUnmanaged<ReturnValuesEnum>(ref result);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrMarkBase_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Forwards mark attributes to ExportMarkAttributesHandler. It returns an int and writes
        /// the managed struct back after it.
        /// </summary>
        private void Invoke_0086(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrMarkBaseAttributes_t t;
            try
            {
                c.DeserializeAny<dotGrMarkBaseAttributes_t>(out t, null);
                num = ((ICDelegate) base.RealObject).ExportMarkAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotGrMarkBaseAttributes_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Reads a raw dotGrSymbol_t and calls ExportSymbolHandler. The reply is a ReturnValuesEnum
        /// result, then the symbol under a Raw tag.
        /// </summary>
        private void Invoke_0087(IRemoteConnection c, int memberToken)
        {
            ReturnValuesEnum result;
            dotGrSymbol_t t;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                result = ((ICDelegate) base.RealObject).ExportSymbolHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<ReturnValuesEnum>(ref result);
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            SimpleStructSerializer.Serialize(c, t);
            c.Flush();
        }

        /// <summary>
        /// Forwards raw symbol attributes to ExportSymbolAttributesHandler with an int result and a
        /// raw write-back.
        /// </summary>
        private void Invoke_0088(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrSymbolAttributes_t t;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                num = ((ICDelegate) base.RealObject).ExportSymbolAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            SimpleStructSerializer.Serialize(c, t);
            c.Flush();
        }

        /// <summary>
        /// Level-mark counterpart of the symbol handler: raw struct in and out, with a
        /// ReturnValuesEnum result.
        /// </summary>
        private void Invoke_0089(IRemoteConnection c, int memberToken)
        {
            ReturnValuesEnum result;
            dotGrLevelMark_t t;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                result = ((ICDelegate) base.RealObject).ExportLevelMarkHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<ReturnValuesEnum>(ref result);
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            SimpleStructSerializer.Serialize(c, t);
            c.Flush();
        }

        /// <summary>
        /// Forwards raw level-mark attributes. The int result precedes the struct written back
        /// under a Raw tag.
        /// </summary>
        private void Invoke_0090(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrLevelMarkAttributes_t t;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                num = ((ICDelegate) base.RealObject).ExportLevelMarkAttributesHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            SimpleStructSerializer.Serialize(c, t);
            c.Flush();
        }

        /// <summary>
        /// Takes the same raw dotGrDrawingObject_t as the straight-dimension filter handler but
        /// calls ExportGetDotType. The int it returns goes first, followed by the struct.
        /// </summary>
        private void Invoke_0091(IRemoteConnection c, int memberToken)
        {
            int num;
            dotGrDrawingObject_t t;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                num = ((ICDelegate) base.RealObject).ExportGetDotType(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            SimpleStructSerializer.Serialize(c, t);
            c.Flush();
        }

        /// <summary>
        /// Exchanges a dotDrawingUIPickerWrapper_t with ExportPickerHandler in managed form and
        /// returns a ReturnValuesEnum.
        /// </summary>
        private void Invoke_0092(IRemoteConnection c, int memberToken)
        {
            ReturnValuesEnum result;
            dotDrawingUIPickerWrapper_t t;
            try
            {
                c.DeserializeAny<dotDrawingUIPickerWrapper_t>(out t, null);
                result = ((ICDelegate) base.RealObject).ExportPickerHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<ReturnValuesEnum>(ref result);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeObject<dotDrawingUIPickerWrapper_t>(ref t);
            c.Flush();
        }

        /// <summary>
        /// Reads three arguments in a fixed order: a raw dotEnumerator_t, a managed
        /// List&lt;object&gt; and a bool. It then calls ExportGetSnapshotFromDatabase and writes
        /// back both ref arguments, but not the bool.
        /// </summary>
        private void Invoke_0093(IRemoteConnection c, int memberToken)
        {
            int num;
            dotEnumerator_t t;
            List<object> objects;
            bool flag;
            try
            {
                // The Raw marker applies only to the enumerator struct. The list and bool that
                // follow are read with DeserializeAny without such a check.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Raw);
                SimpleStructSerializer.Deserialize(c, out t);
                c.DeserializeAny<List<object>>(out objects, null);
                // This DeserializeAny overload takes no second argument. The bool is only an
                // input, passed by value to the call.
                c.DeserializeAny<bool>(out flag);
                // objects is passed by ref, so the callee may replace the list. The variable's
                // value after the call is what gets serialized at the end.
                num = ((ICDelegate) base.RealObject).ExportGetSnapshotFromDatabase(ref t, ref objects, flag);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<int>(ref num);
            // Two write-backs follow the result, each with its own tag: t as Raw first, then the
            // list as Managed. Reordering them would change the reply layout.
            format = FormatSpecifier.Raw;
            c.SerializeControlData<FormatSpecifier>(ref format);
            SimpleStructSerializer.Serialize(c, t);
            format = FormatSpecifier.Managed;
            c.SerializeControlData<FormatSpecifier>(ref format);
            // SerializeObject sends the list as it stands after the call, whether the callee
            // changed its contents or replaced it.
            c.SerializeObject<List<object>>(ref objects);
            c.Flush();
        }

        /// <summary>
        /// Reads a dotDrawingObjectSelector_t with the single-argument DeserializeAny. Unlike the
        /// other DeserializeAny handlers, it writes the struct back with SerializeUnmanaged under
        /// an Unmanaged tag, not a Managed one.
        /// </summary>
        private void Invoke_0094(IRemoteConnection c, int memberToken)
        {
            ReturnValuesEnum result;
            dotDrawingObjectSelector_t t;
            try
            {
                c.DeserializeAny<dotDrawingObjectSelector_t>(out t);
                // The result here is a ReturnValuesEnum, and it is written before the selector, as
                // in the other handlers.
                result = ((ICDelegate) base.RealObject).ExportDrawingObjectSelectorHandler(ref t);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            c.SerializeUnmanaged<ReturnValuesEnum>(ref result);
            // format already holds Unmanaged, but the tag is written again because every value in
            // the reply has its own preceding tag.
            format = FormatSpecifier.Unmanaged;
            c.SerializeControlData<FormatSpecifier>(ref format);
            // The selector goes back in unmanaged form, so the reply layout differs from the
            // managed write-back used by the other DeserializeAny handlers.
            c.SerializeUnmanaged<dotDrawingObjectSelector_t>(ref t);
            c.Flush();
        }
    }
}
