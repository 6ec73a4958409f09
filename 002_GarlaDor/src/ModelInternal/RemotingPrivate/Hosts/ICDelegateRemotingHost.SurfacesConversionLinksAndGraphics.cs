/*
 * Handles remote calls for one wrapped object: each Invoke handler reads one call's arguments from
 * the connection in a fixed order, calls one method on base.RealObject cast to ICDelegate, and
 * writes a reply. The reply starts with a header carrying the member token and either the caught
 * exception or null. On success the header is followed by the return value and then by every
 * argument the method took by ref, in parameter order, each preceded by a format tag. The tags are
 * Simple for unmanaged values, Special for structs handled by SimpleStructSerializer, String for
 * strings and Complex for lists. Values are read and written by position with no names, so
 * reordering any read or write changes the message layout, and arguments passed by value are never
 * written back.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{

    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Handles ExportModifyLegSurfaceObject: one struct argument is read, passed by ref, and
        /// sent back after the int result, so the reply carries the struct as it stands after the
        /// call.
        /// </summary>
        private void Invoke_0429(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotLegSurfaceObject_t legSurface;
            try
            {
                // This struct travels with the Special tag and is read by SimpleStructSerializer
                // instead of DeserializeAny; the tag is read first and the struct body directly
                // after it.
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Special);
                SimpleStructSerializer.Deserialize(c_, out legSurface);
                // The cast sits inside the try, so a RealObject that is not an ICDelegate turns
                // into an exception reply instead of escaping the handler.
                result = ((ICDelegate)base.RealObject).ExportModifyLegSurfaceObject(ref legSurface);
            }
            catch (Exception ex)
            {
                // On failure only the header with the exception is written; no result or ref
                // values follow, and the early return skips the success writes below.
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            // A null exception marks the header as success; everything written after it depends on
            // the target method's signature.
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            // Only reading and the call are inside the try, so an exception thrown while writing
            // this success reply is not caught here and leaves the handler.
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            // The struct goes back with the Special tag and SimpleStructSerializer, mirroring how
            // it was read.
            format = Brimeto.Remoting.FormatSpecifier.Special;
            c_.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c_, in legSurface);
            c_.Flush();
        }

        /// <summary>
        /// Handles ExportCreateSurfaceByFace: two points and an int mode are read; both points are
        /// passed by ref and written back after the result, while mode, passed by value, is not
        /// returned.
        /// </summary>
        private void Invoke_0430(IRemoteConnection c_, int memberToken_)
        {
            int result;
            GarlaDor.Internal.dotPoint_t firstPoint;
            GarlaDor.Internal.dotPoint_t secondPoint;
            int mode;
            try
            {
                // The read order is first point, second point, mode; reading in another order
                // would fill the wrong parameter from the same bytes.
                c_.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out firstPoint);
                c_.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out secondPoint);
                c_.DeserializeAny<int>(out mode);
                result = ((ICDelegate)base.RealObject).ExportCreateSurfaceByFace(ref firstPoint, ref secondPoint, mode);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            // The points go back as Simple unmanaged values in the order they were read, each with
            // its own tag.
            c_.SerializeUnmanaged(ref firstPoint);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref secondPoint);
            c_.Flush();
        }

        /// <summary>
        /// Same request as the face handler above plus two strings after mode; the strings are
        /// passed by value, so the reply is still result, first point, second point.
        /// </summary>
        private void Invoke_0431(IRemoteConnection c_, int memberToken_)
        {
            int result;
            GarlaDor.Internal.dotPoint_t firstPoint;
            GarlaDor.Internal.dotPoint_t secondPoint;
            int mode;
            string firstString;
            string secondString;
            try
            {
                c_.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out firstPoint);
                c_.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out secondPoint);
                c_.DeserializeAny<int>(out mode);
                // Each string is preceded by a String tag that is read before the string itself,
                // unlike the untagged reads of points and ints done through DeserializeAny.
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c_.DeserializeString(out firstString);
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c_.DeserializeString(out secondString);
                result = ((ICDelegate)base.RealObject).ExportCreateSurfaceByFaceAndAttrib(ref firstPoint, ref secondPoint, mode, firstString, secondString);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref firstPoint);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref secondPoint);
            c_.Flush();
        }

        /// <summary>
        /// Handles ExportCreateLegSurfaceByFace with two points and two ints; only the points are
        /// ref, so the reply is result, first point, second point.
        /// </summary>
        private void Invoke_0432(IRemoteConnection c_, int memberToken_)
        {
            int result;
            GarlaDor.Internal.dotPoint_t firstPoint;
            GarlaDor.Internal.dotPoint_t secondPoint;
            int firstValue;
            int secondValue;
            try
            {
                c_.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out firstPoint);
                c_.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out secondPoint);
                c_.DeserializeAny<int>(out firstValue);
                c_.DeserializeAny<int>(out secondValue);
                result = ((ICDelegate)base.RealObject).ExportCreateLegSurfaceByFace(ref firstPoint, ref secondPoint, firstValue, secondValue);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref firstPoint);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref secondPoint);
            c_.Flush();
        }

        /// <summary>
        /// Replies with a single list and no int result before it, so the success body is one
        /// Complex-tagged object.
        /// </summary>
        private void Invoke_0433(IRemoteConnection c_, int memberToken_)
        {
            List<int> surfaces;
            int objectId;
            try
            {
                c_.DeserializeAny<int>(out objectId);
                surfaces = ((ICDelegate)base.RealObject).ExportGetAssociateSurfaces(objectId);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            // Lists use the Complex tag and SerializeObject, unlike the unmanaged values written
            // with SerializeUnmanaged elsewhere.
            var format = Brimeto.Remoting.FormatSpecifier.Complex;
            c_.SerializeControlData(ref format);
            c_.SerializeObject(ref surfaces);
            c_.Flush();
        }

        /// <summary>
        /// One int in and one int out: the return of ExportGetParentObject is the whole success
        /// body.
        /// </summary>
        private void Invoke_0434(IRemoteConnection c_, int memberToken_)
        {
            int result;
            int objectId;
            try
            {
                c_.DeserializeAny<int>(out objectId);
                result = ((ICDelegate)base.RealObject).ExportGetParentObject(objectId);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            c_.Flush();
        }

        /// <summary>
        /// assemblyId is read from the request even though the method takes it by ref, so the
        /// caller must send a value for it; whatever it holds after the call is written after the
        /// result.
        /// </summary>
        private void Invoke_0435(IRemoteConnection c_, int memberToken_)
        {
            int result;
            int objectId;
            int assemblyId;
            try
            {
                c_.DeserializeAny<int>(out objectId);
                // For example, a request carrying object id 7 and assembly id 0 yields a reply of
                // the int result followed by the assembly id's value after the call, both tagged
                // Simple.
                c_.DeserializeAny<int>(out assemblyId);
                result = ((ICDelegate)base.RealObject).ExportGetAssemblyId(objectId, ref assemblyId);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref assemblyId);
            c_.Flush();
        }

        /// <summary>
        /// Same shape as the assembly id handler, with primaryId as the ref value read in and
        /// written back after the result.
        /// </summary>
        private void Invoke_0436(IRemoteConnection c_, int memberToken_)
        {
            int result;
            int objectId;
            int primaryId;
            try
            {
                c_.DeserializeAny<int>(out objectId);
                c_.DeserializeAny<int>(out primaryId);
                result = ((ICDelegate)base.RealObject).ExportGetObjectAssemblyPrimary(objectId, ref primaryId);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref primaryId);
            c_.Flush();
        }

        /// <summary>
        /// Reads one object id and replies with only the int from ExportGetSurfaceGeometryType.
        /// </summary>
        private void Invoke_0437(IRemoteConnection c_, int memberToken_)
        {
            int result;
            int objectId;
            try
            {
                c_.DeserializeAny<int>(out objectId);
                result = ((ICDelegate)base.RealObject).ExportGetSurfaceGeometryType(objectId);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            c_.Flush();
        }

        /// <summary>
        /// Handles ExportSelectConversionLink; the link struct is read with DeserializeAny as a
        /// plain value, not with the Special tag and SimpleStructSerializer, and returned Simple
        /// after the result.
        /// </summary>
        private void Invoke_0438(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotConversionLink_t conversionLink;
            try
            {
                c_.DeserializeAny<dotConversionLink_t>(out conversionLink);
                result = ((ICDelegate)base.RealObject).ExportSelectConversionLink(ref conversionLink);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref conversionLink);
            c_.Flush();
        }

        /// <summary>
        /// Same layout as the select handler, calling ExportCreateConversionLink; the reply is the
        /// result and then the link as it stands after the call.
        /// </summary>
        private void Invoke_0439(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotConversionLink_t conversionLink;
            try
            {
                c_.DeserializeAny<dotConversionLink_t>(out conversionLink);
                result = ((ICDelegate)base.RealObject).ExportCreateConversionLink(ref conversionLink);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref conversionLink);
            c_.Flush();
        }

        /// <summary>
        /// Same layout again for ExportDeleteConversionLink: one link read, result written, then
        /// the link written back.
        /// </summary>
        private void Invoke_0440(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotConversionLink_t conversionLink;
            try
            {
                c_.DeserializeAny<dotConversionLink_t>(out conversionLink);
                result = ((ICDelegate)base.RealObject).ExportDeleteConversionLink(ref conversionLink);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref conversionLink);
            c_.Flush();
        }

        /// <summary>
        /// version is both input and output: the caller's value is read, passed by ref, and its
        /// value after the call follows the result.
        /// </summary>
        private void Invoke_0441(IRemoteConnection c_, int memberToken_)
        {
            int result;
            int version;
            try
            {
                c_.DeserializeAny<int>(out version);
                result = ((ICDelegate)base.RealObject).ExportGetDatabaseVersion(ref version);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref version);
            c_.Flush();
        }

        /// <summary>
        /// Reads one String-tagged command and passes it by value, so the reply holds only the int
        /// result.
        /// </summary>
        private void Invoke_0442(IRemoteConnection c_, int memberToken_)
        {
            int result;
            string command;
            try
            {
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c_.DeserializeString(out command);
                result = ((ICDelegate)base.RealObject).ExportRunDataRetrieverCommand(command);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            c_.Flush();
        }

        /// <summary>
        /// Both the polymesh and the fingerprint are passed by ref, so the reply has three parts:
        /// the result and the polymesh as Simple values, then the fingerprint with the String tag.
        /// </summary>
        private void Invoke_0443(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotPolymesh_t polymesh;
            string fingerprint;
            try
            {
                c_.DeserializeAny<dotPolymesh_t>(out polymesh);
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c_.DeserializeString(out fingerprint);
                result = ((ICDelegate)base.RealObject).ExportFingerprint(ref polymesh, ref fingerprint);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref polymesh);
            // The call receives fingerprint by ref and may replace it; the string sent here is
            // whatever the variable holds after the call, not necessarily what was read.
            format = Brimeto.Remoting.FormatSpecifier.String;
            c_.SerializeControlData(ref format);
            c_.SerializeString(fingerprint);
            c_.Flush();
        }

        /// <summary>
        /// Reads two String-tagged fingerprints passed by value and returns a bool, so the reply
        /// has no int result and no echoed arguments.
        /// </summary>
        private void Invoke_0444(IRemoteConnection c_, int memberToken_)
        {
            bool result;
            string firstFingerprint;
            string secondFingerprint;
            try
            {
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c_.DeserializeString(out firstFingerprint);
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c_.DeserializeString(out secondFingerprint);
                result = ((ICDelegate)base.RealObject).ExportCompareFingerprints(firstFingerprint, secondFingerprint);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            // The bool result is written with SerializeUnmanaged under the Simple tag, the same
            // way the int results are written in the other handlers.
            c_.SerializeUnmanaged(ref result);
            c_.Flush();
        }

        /// <summary>
        /// Handles ExportRenderGraphicContainer, the handler with the most arguments: one Special
        /// struct and five lists, all passed by ref and all written back after the result in the
        /// order they were read.
        /// </summary>
        private void Invoke_0445(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotGraphicObjectContainer_t container;
            List<GarlaDor.Geometry3d.Point> points;
            List<GraphicLine> lines;
            List<GarlaDor.Model.UI.GraphicPolyLine> polyLines;
            List<GraphicFace> faces;
            List<GraphicText> texts;
            try
            {
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Special);
                SimpleStructSerializer.Deserialize(c_, out container);
                // Each list is read through DeserializeAny with null as the second argument, in
                // the fixed order points, lines, polylines, faces, texts.
                c_.DeserializeAny<List<GarlaDor.Geometry3d.Point>>(out points, null);
                c_.DeserializeAny<List<GraphicLine>>(out lines, null);
                c_.DeserializeAny<List<GarlaDor.Model.UI.GraphicPolyLine>>(out polyLines, null);
                c_.DeserializeAny<List<GraphicFace>>(out faces, null);
                c_.DeserializeAny<List<GraphicText>>(out texts, null);
                // Because the lists are passed by ref, the method can put a different list in any
                // of these variables; the reply serializes whatever each variable holds after the
                // call.
                result = ((ICDelegate)base.RealObject).ExportRenderGraphicContainer(ref container, ref points, ref lines, ref polyLines, ref faces, ref texts);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            // The container is written back in the same form it was read: the Special tag first,
            // then SimpleStructSerializer.
            format = Brimeto.Remoting.FormatSpecifier.Special;
            c_.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c_, in container);
            // Each of the five lists gets its own Complex tag before SerializeObject, and the
            // writes keep the read order.
            format = Brimeto.Remoting.FormatSpecifier.Complex;
            c_.SerializeControlData(ref format);
            c_.SerializeObject(ref points);
            format = Brimeto.Remoting.FormatSpecifier.Complex;
            c_.SerializeControlData(ref format);
            c_.SerializeObject(ref lines);
            format = Brimeto.Remoting.FormatSpecifier.Complex;
            c_.SerializeControlData(ref format);
            c_.SerializeObject(ref polyLines);
            format = Brimeto.Remoting.FormatSpecifier.Complex;
            c_.SerializeControlData(ref format);
            c_.SerializeObject(ref faces);
            format = Brimeto.Remoting.FormatSpecifier.Complex;
            c_.SerializeControlData(ref format);
            c_.SerializeObject(ref texts);
            c_.Flush();
        }

        /// <summary>
        /// Handles ExportDeleteGraphicObjectContainer: reads one container with the Special tag and
        /// replies with the result and then the container as it stands after the call.
        /// </summary>
        private void Invoke_0446(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotGraphicObjectContainer_t container;
            try
            {
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Special);
                SimpleStructSerializer.Deserialize(c_, out container);
                result = ((ICDelegate)base.RealObject).ExportDeleteGraphicObjectContainer(ref container);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Special;
            c_.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c_, in container);
            c_.Flush();
        }

        /// <summary>
        /// Same layout as the single-container delete, calling
        /// ExportDeleteAllGraphicObjectContainers; the container argument is still read from the
        /// request and written back.
        /// </summary>
        private void Invoke_0447(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotGraphicObjectContainer_t container;
            try
            {
                c_.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Special);
                SimpleStructSerializer.Deserialize(c_, out container);
                result = ((ICDelegate)base.RealObject).ExportDeleteAllGraphicObjectContainers(ref container);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Special;
            c_.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c_, in container);
            c_.Flush();
        }

        /// <summary>
        /// One object id in and one int result out, from ExportMarkObjectModifiedForOrganizer.
        /// </summary>
        private void Invoke_0448(IRemoteConnection c_, int memberToken_)
        {
            int result;
            int objectId;
            try
            {
                c_.DeserializeAny<int>(out objectId);
                result = ((ICDelegate)base.RealObject).ExportMarkObjectModifiedForOrganizer(objectId);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            c_.Flush();
        }

        /// <summary>
        /// partId is passed by value and contour by ref, so the reply is the result followed by
        /// contour with the Complex tag.
        /// </summary>
        private void Invoke_0449(IRemoteConnection c_, int memberToken_)
        {
            int result;
            int partId;
            List<dotPolycurvePoint_t> contour;
            try
            {
                c_.DeserializeAny<int>(out partId);
                // contour is read from the request as well, so the caller sends a list ahead of
                // the call even though the method receives it by ref and its post-call value is
                // returned.
                c_.DeserializeAny<List<dotPolycurvePoint_t>>(out contour, null);
                result = ((ICDelegate)base.RealObject).ExportGetPartContour(partId, ref contour);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Complex;
            c_.SerializeControlData(ref format);
            c_.SerializeObject(ref contour);
            c_.Flush();
        }

        /// <summary>
        /// The handler struct is read with DeserializeAny and written back as a Simple value after
        /// the result, like the conversion link handlers.
        /// </summary>
        private void Invoke_0450(IRemoteConnection c_, int memberToken_)
        {
            int result;
            dotModelTestingFeaturesHandler_t handler;
            try
            {
                c_.DeserializeAny<dotModelTestingFeaturesHandler_t>(out handler);
                result = ((ICDelegate)base.RealObject).ExportModelTestingFeaturesHandler(ref handler);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c_, memberToken_, ex);
                c_.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c_, memberToken_, null);
            var format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref result);
            format = Brimeto.Remoting.FormatSpecifier.Simple;
            c_.SerializeControlData(ref format);
            c_.SerializeUnmanaged(ref handler);
            // Flush is the last call on every path of every handler, so no reply is left unflushed
            // once its values are written.
            c_.Flush();
        }
    }
}
