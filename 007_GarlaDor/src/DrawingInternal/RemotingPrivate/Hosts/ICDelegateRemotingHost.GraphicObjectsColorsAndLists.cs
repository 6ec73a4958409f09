/*
 * Serves remote calls on the host side. Each private Invoke_ method reads one request's arguments
 * from the connection, casts base.RealObject to ICDelegate, calls one member on it, and writes the
 * reply on the same connection. Every method keeps the same order: read the arguments, make the
 * call, then write a header carrying memberToken, followed by the return value and then any by-ref
 * argument, so the caller sees what the member left in it. If reading, casting or calling throws,
 * the header carries the exception and nothing else follows. Both paths end with Flush before
 * returning.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Reads one arc struct and passes it by reference to ExportArcHandler. It replies with the
        /// int result and then the struct as the member left it, so changes made during the call
        /// reach the caller.
        /// </summary>
        private void Invoke_0003(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrArc_t interopArc;
            try
            {
                // Consumes the StructType marker that comes before the struct body. This mirrors
                // the reply side below, which writes the marker with SerializeControlData before
                // SimpleStructSerializer writes the body.
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopArc);
                // The cast is inside the try. A RealObject that is not an ICDelegate therefore
                // comes back to the caller as an InvalidCastException in the error header instead
                // of escaping this method.
                ret = ((ICDelegate)base.RealObject).ExportArcHandler(ref interopArc);
            }
            catch (Exception ex)
            {
                // Only the header is written here. ret and the struct may never have been assigned
                // if the throw came during reading or during the call, so a caller must expect no
                // further fields after an error header.
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                // Flush is needed here as well, because the return skips the flush at the end of
                // the success path.
                c.Flush();
                return;
            }
            // A null exception marks success, and only in that case do the typed fields below
            // follow the header.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // Each value is preceded by its own format marker. Here that is Int32 for ret, then
            // StructType for the returned arc. Changing this order changes the layout the caller
            // reads.
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopArc);
            // These writes sit outside the try. A failure while sending a success reply therefore
            // propagates to whoever dispatched this method and is not turned into an error header.
            c.Flush();
        }

        /// <summary>
        /// Same request and reply shape as Invoke_0003, applied to a polyline struct handled by
        /// ExportPolylineHandler.
        /// </summary>
        private void Invoke_0004(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrPolyline_t interopPolyline;
            try
            {
                // The request holds nothing but the struct, so the marker check and the body read
                // are the whole argument decoding.
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopPolyline);
                ret = ((ICDelegate)base.RealObject).ExportPolylineHandler(ref interopPolyline);
            }
            catch (Exception ex)
            {
                // The exception goes back in place of the result, and the polyline is not echoed
                // on this path.
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            // On success the polyline is always sent back after ret, even when the member leaves
            // it unchanged.
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopPolyline);
            c.Flush();
        }

        /// <summary>
        /// Polygon variant of the same pattern. The struct travels in, is handed by reference to
        /// ExportPolygonHandler, and travels back after the int result.
        /// </summary>
        private void Invoke_0005(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrPolygon_t interopPolygon;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopPolygon);
                // The member receives the deserialized local by ref, so whatever it writes into
                // interopPolygon is what the reply serializes below.
                ret = ((ICDelegate)base.RealObject).ExportPolygonHandler(ref interopPolygon);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // Writes the polygon as the member left it, after the StructType marker above.
            SimpleStructSerializer.Serialize(c, in interopPolygon);
            c.Flush();
        }

        /// <summary>
        /// Cloud variant. A single struct argument goes to ExportCloudHandler, and the reply
        /// carries the int result and the struct.
        /// </summary>
        private void Invoke_0006(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrCloud_t interopCloud;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopCloud);
                // Any exception thrown by the member, including one raised inside it, is reported
                // through the error header by the catch below.
                ret = ((ICDelegate)base.RealObject).ExportCloudHandler(ref interopCloud);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopCloud);
            c.Flush();
        }

        /// <summary>
        /// Rectangle variant. It reads the struct, calls ExportRectangleHandler by reference, and
        /// replies with the result and then the struct.
        /// </summary>
        private void Invoke_0007(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrRectangle_t interopRectangle;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopRectangle);
                ret = ((ICDelegate)base.RealObject).ExportRectangleHandler(ref interopRectangle);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                // Returning here keeps the typed result fields from being written after an error
                // header.
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopRectangle);
            c.Flush();
        }

        /// <summary>
        /// Circle variant. It reads the struct, calls ExportCircleHandler by reference, and replies
        /// with the result and then the struct.
        /// </summary>
        private void Invoke_0008(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrCircle_t interopCircle;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopCircle);
                ret = ((ICDelegate)base.RealObject).ExportCircleHandler(ref interopCircle);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // The circle goes back in the same marker-then-body form in which it was read.
            SimpleStructSerializer.Serialize(c, in interopCircle);
            c.Flush();
        }

        /// <summary>
        /// Reads an attributes struct and then an int count, and calls
        /// ExportOpenGraphicObjectAttributesHandler with both. The struct is by reference and the
        /// count is by value.
        /// </summary>
        private void Invoke_0009(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrOpenGraphicObjectAttributes_t interopGraphicObject;
            int nNumExpected;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopGraphicObject);
                // The count is read after the struct, so the caller must send it second. It is
                // read with DeserializeAny and not with a DeserializeSpecialExpected check.
                c.DeserializeAny<int>(out nNumExpected);
                ret = ((ICDelegate)base.RealObject).ExportOpenGraphicObjectAttributesHandler(ref interopGraphicObject, nNumExpected);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // Only the struct is written back. nNumExpected was passed by value, so the reply has
            // no field for it.
            SimpleStructSerializer.Serialize(c, in interopGraphicObject);
            c.Flush();
        }

        /// <summary>
        /// Same as Invoke_0009, but for the closed-object attributes struct and
        /// ExportClosedGraphicObjectAttributesHandler. The reply also leaves out the count.
        /// </summary>
        private void Invoke_0010(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrClosedGraphicObjectAttributes_t interopGraphicObject;
            int nNumExpected;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopGraphicObject);
                // As in Invoke_0009, the count follows the struct in the request stream.
                c.DeserializeAny<int>(out nNumExpected);
                ret = ((ICDelegate)base.RealObject).ExportClosedGraphicObjectAttributesHandler(ref interopGraphicObject, nNumExpected);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopGraphicObject);
            c.Flush();
        }

        /// <summary>
        /// Reads a point list struct and passes it by reference to ExportPointListHandler. It
        /// replies with the int result and then the list struct as the member left it.
        /// </summary>
        private void Invoke_0011(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrPointList_t interopPointList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopPointList);
                ret = ((ICDelegate)base.RealObject).ExportPointListHandler(ref interopPointList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // The point list struct is written back whole, after the StructType marker.
            SimpleStructSerializer.Serialize(c, in interopPointList);
            c.Flush();
        }

        /// <summary>
        /// Reads one color value with DeserializeAny, with no StructType marker check. It passes
        /// the color by reference to ExportGetColorIndexFromARGB and replies with the int result
        /// followed by the color.
        /// </summary>
        private void Invoke_0012(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotARGBColor_t rCol;
            try
            {
                c.DeserializeAny<dotARGBColor_t>(out rCol);
                // The color is a by-ref argument, so its value after the call is the one sent back
                // below.
                ret = ((ICDelegate)base.RealObject).ExportGetColorIndexFromARGB(ref rCol);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            // The color is sent under the Int32 marker and written with SerializeUnmanaged. It
            // does not take the StructType and SimpleStructSerializer path used for the graphic
            // structs in this class.
            format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref rCol);
            c.Flush();
        }

        /// <summary>
        /// Reads an index and then a color, calls ExportGetARGBFromColorIndex with the index by
        /// value and the color by reference, and replies with the result and the color.
        /// </summary>
        private void Invoke_0013(IRemoteConnection c, int memberToken)
        {
            int ret;
            int nIndex;
            dotARGBColor_t rCol;
            try
            {
                c.DeserializeAny<int>(out nIndex);
                // The color arrives second, after nIndex. Its incoming value is only the starting
                // content of the by-ref argument.
                c.DeserializeAny<dotARGBColor_t>(out rCol);
                ret = ((ICDelegate)base.RealObject).ExportGetARGBFromColorIndex(nIndex, ref rCol);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            // Only the color is echoed. nIndex was passed by value, so it is not part of the
            // reply.
            c.SerializeUnmanaged(ref rCol);
            c.Flush();
        }

        /// <summary>
        /// Takes a single int color index and calls ExportIsStandardColor with it. Because nothing
        /// is passed by reference, a success reply is just the header and the int result.
        /// </summary>
        private void Invoke_0014(IRemoteConnection c, int memberToken)
        {
            int ret;
            int colorIndex;
            try
            {
                c.DeserializeAny<int>(out colorIndex);
                ret = ((ICDelegate)base.RealObject).ExportIsStandardColor(colorIndex);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            // No by-ref field follows ret here, so the reply ends after the result.
            c.Flush();
        }

        /// <summary>
        /// Reads one string and passes it by value to ExportGetColorIndexFromSaveFormat. The reply
        /// carries only the int result.
        /// </summary>
        private void Invoke_0015(IRemoteConnection c, int memberToken)
        {
            int ret;
            string saveString;
            try
            {
                // Consumes the String marker before DeserializeString reads the text, in the same
                // way struct arguments elsewhere are preceded by StructType.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out saveString);
                ret = ((ICDelegate)base.RealObject).ExportGetColorIndexFromSaveFormat(saveString);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            c.Flush();
        }

        /// <summary>
        /// Reads an index and then a string, calls ExportGetSaveFormatFromColorIndex with the
        /// string by reference, and replies with the int result and then the string.
        /// </summary>
        private void Invoke_0016(IRemoteConnection c, int memberToken)
        {
            int ret;
            int nIndex;
            string saveString;
            try
            {
                // The index comes first and carries no separate marker check. The string that
                // follows is preceded by the String marker checked on the next line.
                c.DeserializeAny<int>(out nIndex);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out saveString);
                // The incoming string is only the starting value. Whatever the member assigns to
                // saveString is what the reply sends.
                ret = ((ICDelegate)base.RealObject).ExportGetSaveFormatFromColorIndex(nIndex, ref saveString);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            // The returned string is tagged with the String marker so the caller can read it with
            // the matching string routine.
            format = FormatSpecifier.String;
            c.SerializeControlData(ref format);
            c.SerializeString(saveString);
            c.Flush();
        }

        /// <summary>
        /// Uses the same point list struct as Invoke_0011 but calls ImportPointListHandler. The
        /// wire layout of request and reply is identical to that method.
        /// </summary>
        private void Invoke_0017(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrPointList_t interopPointList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopPointList);
                ret = ((ICDelegate)base.RealObject).ImportPointListHandler(ref interopPointList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // The point list goes back after the call, so content placed in it by the member
            // reaches the caller.
            SimpleStructSerializer.Serialize(c, in interopPointList);
            c.Flush();
        }

        /// <summary>
        /// Reads an int list struct, passes it by reference to ExportIntListHandler, and replies
        /// with the int result followed by the list struct.
        /// </summary>
        private void Invoke_0018(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrIntList_t interopIntList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopIntList);
                // The member works directly on the deserialized local, so its changes are exactly
                // what gets serialized back.
                ret = ((ICDelegate)base.RealObject).ExportIntListHandler(ref interopIntList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopIntList);
            c.Flush();
        }

        /// <summary>
        /// Import counterpart of Invoke_0018. It uses the same int list struct and reply layout but
        /// calls ImportIntListHandler.
        /// </summary>
        private void Invoke_0019(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrIntList_t interopIntList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopIntList);
                ret = ((ICDelegate)base.RealObject).ImportIntListHandler(ref interopIntList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // The list struct is returned after the call, as in the other list methods.
            SimpleStructSerializer.Serialize(c, in interopIntList);
            c.Flush();
        }

        /// <summary>
        /// Reads a double list struct, passes it by reference to ExportDoubleListHandler, and
        /// replies with the int result and then the struct.
        /// </summary>
        private void Invoke_0020(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrDoubleList_t interopList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopList);
                ret = ((ICDelegate)base.RealObject).ExportDoubleListHandler(ref interopList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // Written with SimpleStructSerializer after the StructType marker, mirroring how it
            // was read.
            SimpleStructSerializer.Serialize(c, in interopList);
            c.Flush();
        }

        /// <summary>
        /// Import counterpart of Invoke_0020. It calls ImportDoubleListHandler with the same struct
        /// type and sends the same reply layout.
        /// </summary>
        private void Invoke_0021(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrDoubleList_t interopList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopList);
                // As elsewhere, an exception from the member is caught and reported through the
                // header.
                ret = ((ICDelegate)base.RealObject).ImportDoubleListHandler(ref interopList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopList);
            c.Flush();
        }

        /// <summary>
        /// Reads a string list struct, passes it by reference to ExportStringListHandler, and
        /// replies with the int result and then the struct.
        /// </summary>
        private void Invoke_0022(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrStringList_t interopList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopList);
                // The whole struct goes through SimpleStructSerializer, not through
                // DeserializeString, even though it holds a list of strings.
                ret = ((ICDelegate)base.RealObject).ExportStringListHandler(ref interopList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopList);
            c.Flush();
        }

        /// <summary>
        /// Import counterpart of Invoke_0022. It calls ImportStringListHandler with the same struct
        /// type and reply layout.
        /// </summary>
        private void Invoke_0023(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrStringList_t interopList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopList);
                ret = ((ICDelegate)base.RealObject).ImportStringListHandler(ref interopList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopList);
            c.Flush();
        }

        /// <summary>
        /// Reads an element list struct and calls ExportMarkElementListHandler by reference. Unlike
        /// the other methods here, the result is a ReturnValuesEnum and not an int.
        /// </summary>
        private void Invoke_0024(IRemoteConnection c, int memberToken)
        {
            ReturnValuesEnum ret;
            dotGrElementList_t interopElementList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopElementList);
                ret = ((ICDelegate)base.RealObject).ExportMarkElementListHandler(ref interopElementList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // The enum result is written with SerializeUnmanaged under the same Int32 marker used
            // for the int results elsewhere in this class.
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, in interopElementList);
            c.Flush();
        }

        /// <summary>
        /// Counterpart of Invoke_0024 that calls ImportMarkElementListHandler. Here the result is a
        /// plain int, while the struct is read and returned in the same way.
        /// </summary>
        private void Invoke_0025(IRemoteConnection c, int memberToken)
        {
            int ret;
            dotGrElementList_t interopElementList;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.StructType);
                SimpleStructSerializer.Deserialize(c, out interopElementList);
                ret = ((ICDelegate)base.RealObject).ImportMarkElementListHandler(ref interopElementList);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.Int32;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref ret);
            format = FormatSpecifier.StructType;
            c.SerializeControlData(ref format);
            // The element list is written back after the result, which completes the same header,
            // result and struct layout used throughout this class.
            SimpleStructSerializer.Serialize(c, in interopElementList);
            c.Flush();
        }
    }
}
