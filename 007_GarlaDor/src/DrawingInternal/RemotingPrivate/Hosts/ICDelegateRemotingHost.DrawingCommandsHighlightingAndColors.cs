/*
 * Serves incoming remote calls for drawing-list commands, part and grid-line highlighting,
 * document-manager wiring, export file names and drawing colors, by forwarding each to the local
 * object held in RealObject, cast to ICDelegate. Each Invoke_NNNN handler reads its arguments from
 * the connection in a fixed order, calls one Export method, and writes a reply on the same
 * connection. A reply is either a header carrying the caught exception, or a header with null
 * followed by the format-tagged return value and any by-reference arguments. Each handler ends by
 * flushing, so replies to separate calls are not interleaved.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
    using System;

    using GarlaDor.DrawingInternal;
    using GarlaDor.Model;
    using GarlaDor.Drawing;
    using Brimeto.Remoting;

    using Brimeto.Remoting.Channels;
    using Brimeto.Remoting.Proxies;
    using Brimeto.Remoting.Channels.Messages;
    using GarlaDor.Model.RemotingPrivate;
    using GarlaDor.Drawing.RemotingPrivate;
    using DotNetKit;
    using GarlaDor.DrawingInternal.RemotingPrivate;

    /// <summary>
    /// Remoting stub for class GarlaDor.DrawingInternal.ICDelegate
    /// </summary>
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Handlers that take no arguments read nothing more from the connection; the member token
        /// identifies which call this reply belongs to and is echoed back in the header.
        /// </summary>
        private void Invoke_0119(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            // The cast, the argument reads and the forwarded call all sit inside the try, so a
            // failure in any of them becomes an error reply instead of escaping the handler.
            try
            {
                // The int returned here becomes the sole payload of a successful reply; it is
                // passed through unchanged.
                methodResult = ((ICDelegate)this.RealObject).ExportNumberDrawings();
            }
            catch (Exception e)
            {
                // On failure the reply is just the header carrying the exception, with no format
                // marker or result after it, and the handler returns before reaching the success
                // path.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                // Flushing here matters because the early return skips the flush at the end of the
                // method.
                c.Flush();
                return;
            }

            // A null exception in the header marks the reply as successful, which tells the reader
            // that a format marker and a value follow.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // The FormatUnmanaged control marker is written before the value so the receiving side
            // knows a plain value, not a string or object reference, comes next.
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            // Nothing is written after this flush; the reply for this member token is complete.
            c.Flush();
        }

        /// <summary>
        /// Same shape as the other parameterless handlers: no argument reads, one forwarded call,
        /// and a single unmanaged int in the reply.
        /// </summary>
        private void Invoke_0120(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportUpdateSelectedDrawingMarks();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            // The result is written by ref only because SerializeUnmanaged takes a ref parameter;
            // the local is not changed afterwards.
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Forwards a parameterless command; the reply carries only the header and the int result.
        /// </summary>
        private void Invoke_0121(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportRecreateSelectedDrawings();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Forwards a parameterless command on the currently selected drawings; any exception it
        /// throws reaches the remote side through the header.
        /// </summary>
        private void Invoke_0122(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportDeleteSelectedDrawings();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Forwards a parameterless call; whatever the call does locally, the handler only reports
        /// its int result back.
        /// </summary>
        private void Invoke_0123(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportDisplayDrawingCloningDialog();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder; its reply layout matches the handlers above.
        /// </summary>
        private void Invoke_0124(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportDisplaySnapshotsDialog();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads a single string argument before forwarding it.
        /// </summary>
        private void Invoke_0125(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            String fileName;
            try
            {
                // A string argument arrives as a StringStruct marker followed by the string data;
                // the marker is checked first, so a request carrying a different format fails here
                // and is answered with an error header.
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                c.DeserializeString(out fileName);

                // The string read from the connection is passed on unchanged, with no trimming or
                // validation in this handler.
                methodResult = ((ICDelegate)this.RealObject).ExportDisplaySnapshotDialogByFileName(fileName);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Same string-argument pattern as the file-name handler, but forwarding to the call keyed
        /// by a guid string.
        /// </summary>
        private void Invoke_0126(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            String guid;
            try
            {
                // The guid travels as an ordinary string; it is not parsed or checked here.
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                c.DeserializeString(out guid);

                methodResult = ((ICDelegate)this.RealObject).ExportDisplaySnapshotsDialogByGuid(guid);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder returning an int result.
        /// </summary>
        private void Invoke_0127(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportAddToMasterDrawingCatalog();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder returning an int result.
        /// </summary>
        private void Invoke_0128(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportCopySelectedDrawingsToNewSheet();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads one int argument and forwards it.
        /// </summary>
        private void Invoke_0129(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int lineNumber;
            try
            {
                // DeserializeAny<int> reads the next value as an int; with only one argument there
                // is no ordering concern, but a request that is short or mistyped throws here and
                // produces an error reply.
                c.DeserializeAny<int>(out lineNumber);

                methodResult = ((ICDelegate)this.RealObject).ExportHighlightGridLine(lineNumber);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Mirror of the highlight handler above: same single int argument, forwarded to the
        /// unhighlight call.
        /// </summary>
        private void Invoke_0130(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int lineNumber;
            try
            {
                c.DeserializeAny<int>(out lineNumber);

                methodResult = ((ICDelegate)this.RealObject).ExportUnhighlightGridLine(lineNumber);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads two ints and forwards them as a model-object id and a view id.
        /// </summary>
        private void Invoke_0131(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int ModelObjectID;
            int ViewId;
            try
            {
                // The object id is read before the view id; the request must carry them in that
                // order, because swapping them would pass each value into the other's parameter
                // with no error raised.
                c.DeserializeAny<int>(out ModelObjectID);
                c.DeserializeAny<int>(out ViewId);

                methodResult = ((ICDelegate)this.RealObject).ExportHighlightPartInView(ModelObjectID, ViewId);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Same two-int argument order as the highlight-in-view handler: object id first, then view
        /// id.
        /// </summary>
        private void Invoke_0132(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int ModelObjectID;
            int ViewId;
            try
            {
                c.DeserializeAny<int>(out ModelObjectID);
                c.DeserializeAny<int>(out ViewId);

                methodResult = ((ICDelegate)this.RealObject).ExportUnhighlightPartInView(ModelObjectID, ViewId);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Two int arguments in object-then-view order, forwarded to the pushed-pin call.
        /// </summary>
        private void Invoke_0133(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int ModelObjectID;
            int ViewId;
            try
            {
                c.DeserializeAny<int>(out ModelObjectID);
                c.DeserializeAny<int>(out ViewId);

                methodResult = ((ICDelegate)this.RealObject).ExportShowAssociativityPinPushed(ModelObjectID, ViewId);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Two int arguments in object-then-view order, forwarded to the unpushed-pin call.
        /// </summary>
        private void Invoke_0134(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int ModelObjectID;
            int ViewId;
            try
            {
                c.DeserializeAny<int>(out ModelObjectID);
                c.DeserializeAny<int>(out ViewId);

                methodResult = ((ICDelegate)this.RealObject).ExportShowAssociativityPinUnpushed(ModelObjectID, ViewId);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder returning an int result.
        /// </summary>
        private void Invoke_0135(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportFilterDrawingListByParts();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder; the reply carries only the int result.
        /// </summary>
        private void Invoke_0136(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportSignalDrawingSelectionChanged();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder; the reply carries only the int result.
        /// </summary>
        private void Invoke_0137(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportSignalDocumentManagerClosed();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads one interface-typed argument, an object reference rather than a plain value.
        /// </summary>
        private void Invoke_0138(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            IDocumentManagerController controller;
            try
            {
                // DeserializeAny is called with null as its second argument, which this handler
                // passes for the interface-typed controller argument; the resulting controller is
                // handed on unchanged.
                c.DeserializeAny(out controller, null);

                methodResult = ((ICDelegate)this.RealObject).ExportSetDocumentManagerController(controller);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads a controller argument, lets the local call replace it by reference, and sends the
        /// possibly updated reference back after the result.
        /// </summary>
        private void Invoke_0139(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            IDocumentManagerController controller;
            try
            {
                // The controller is read from the request first because the ref parameter needs an
                // initial value before the call.
                c.DeserializeAny(out controller, null);

                // Passing by ref lets the local method overwrite the controller; the reply then
                // carries whatever value the variable holds after the call.
                methodResult = ((ICDelegate)this.RealObject).ExportGetDocumentManagerController(ref controller);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            // A second control marker follows the int result; FormatNonNullReference is written
            // without checking controller for null, so the reply always claims a non-null
            // reference.
            format = FormatSpecifier.FormatNonNullReference;
            c.SerializeControlData(ref format);
            // The ref argument goes out after the return value, so the reader must take the int
            // first and then the object.
            c.SerializeObject(ref controller);
            c.Flush();
        }

        /// <summary>
        /// Reads one int drawing id and forwards it.
        /// </summary>
        private void Invoke_0140(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int drawingId;
            try
            {
                // The drawing id is read as a plain int; it is not range-checked here, so any
                // value the request carries reaches the local call.
                c.DeserializeAny<int>(out drawingId);

                methodResult = ((ICDelegate)this.RealObject).ExportTryOpenDrawing(drawingId);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder returning an int count or status.
        /// </summary>
        private void Invoke_0141(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportGetNumberOfNonUpToDateObjectsAndPours();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder whose result is an EditMode value instead of an int.
        /// </summary>
        private void Invoke_0142(IRemoteConnection c, int memberToken)
        {
            // The result local is typed EditMode, so the value written below has that type's size
            // and layout, not necessarily an int's.
            EditMode methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportGetEditMode();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            // EditMode is sent through the same unmanaged path as the int results, under the same
            // FormatUnmanaged marker.
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads seven arguments of mixed types, forwards them, and returns both the int result and
        /// the updated drawing name.
        /// </summary>
        private void Invoke_0143(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int id;
            String path;
            String fileName;
            bool complete;
            bool multipleExports;
            bool path_and_file_name;
            String drawing_name;
            try
            {
                // The read order is id, path, file name, three bools, then drawing name; each
                // string is preceded by its own StringStruct check, so the request must interleave
                // markers and values in exactly this sequence.
                c.DeserializeAny<int>(out id);
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                c.DeserializeString(out path);
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                c.DeserializeString(out fileName);
                c.DeserializeAny<bool>(out complete);
                c.DeserializeAny<bool>(out multipleExports);
                c.DeserializeAny<bool>(out path_and_file_name);
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                // The drawing name is read even though it is a ref argument, because the local
                // call receives its incoming value as a starting point.
                c.DeserializeString(out drawing_name);

                // After this call drawing_name may hold a different string, which is what the
                // reply sends back.
                methodResult = ((ICDelegate)this.RealObject).ExportGetDrawingExportFileName(id, path, fileName, complete, multipleExports, path_and_file_name, ref drawing_name);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            // The updated drawing name follows the int result with its own StringStruct marker, so
            // the reply has two values the reader must consume in order.
            format = FormatSpecifier.StringStruct;
            c.SerializeControlData(ref format);
            // SerializeString takes the string by value here, unlike the ref-based unmanaged
            // writes above.
            c.SerializeString(drawing_name);
            c.Flush();
        }

        /// <summary>
        /// Variant of the export-file-name handler in which the fourth argument is an int instead
        /// of a bool; the rest of the layout and the ref drawing name are the same.
        /// </summary>
        private void Invoke_0144(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int id;
            String path;
            String fileName;
            int frans;
            bool multiple_exports;
            bool path_and_file_name;
            String drawing_name;
            try
            {
                c.DeserializeAny<int>(out id);
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                c.DeserializeString(out path);
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                c.DeserializeString(out fileName);
                // This int sits where the other handler reads a bool, so a request built for one
                // handler cannot be sent to the other without misreading the remaining fields.
                c.DeserializeAny<int>(out frans);
                c.DeserializeAny<bool>(out multiple_exports);
                c.DeserializeAny<bool>(out path_and_file_name);
                c.DeserializeSpecialExpected(FormatSpecifier.StringStruct);
                c.DeserializeString(out drawing_name);

                methodResult = ((ICDelegate)this.RealObject).ExportGetDrawingExportFileNameExt(id, path, fileName, frans, multiple_exports, path_and_file_name, ref drawing_name);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            // As in the sibling handler, the int result is followed by the StringStruct-tagged
            // drawing name produced by the local call.
            format = FormatSpecifier.StringStruct;
            c.SerializeControlData(ref format);
            c.SerializeString(drawing_name);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder returning an int result.
        /// </summary>
        private void Invoke_0145(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportSelectPartsByDrawings();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads a client id of type dotClientId_t followed by two bools, then forwards all three.
        /// </summary>
        private void Invoke_0146(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            dotClientId_t clientID;
            bool popFormAfterwards;
            bool allowGridDrawingHandling;
            try
            {
                // The client id is read as a whole dotClientId_t value through DeserializeAny,
                // before the two flags.
                c.DeserializeAny<dotClientId_t>(out clientID);
                c.DeserializeAny<bool>(out popFormAfterwards);
                // The two bools are read in the order popFormAfterwards then
                // allowGridDrawingHandling; reversing them in the request would silently swap
                // their meanings.
                c.DeserializeAny<bool>(out allowGridDrawingHandling);

                methodResult = ((ICDelegate)this.RealObject).ExportGetDrawingsBySelectedParts(clientID, popFormAfterwards, allowGridDrawingHandling);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads a drawing id and three color channels, each channel a single byte.
        /// </summary>
        private void Invoke_0147(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int drawingId;
            byte red;
            byte green;
            byte blue;
            try
            {
                c.DeserializeAny<int>(out drawingId);
                // Each channel is a byte, so values are limited to 0 through 255; red, green and
                // blue are read in that order, so a request sending 255, 0, 0 sets red to 255 and
                // the other two channels to zero.
                c.DeserializeAny<byte>(out red);
                c.DeserializeAny<byte>(out green);
                c.DeserializeAny<byte>(out blue);

                methodResult = ((ICDelegate)this.RealObject).ExportSetColorRgb(drawingId, red, green, blue);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Reads a drawing id and a pen width as two ints and forwards both.
        /// </summary>
        private void Invoke_0148(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            int drawingId;
            int penWidth;
            try
            {
                c.DeserializeAny<int>(out drawingId);
                // The pen width is read as a plain int with no check here, so zero or negative
                // values reach the local call as sent.
                c.DeserializeAny<int>(out penWidth);

                methodResult = ((ICDelegate)this.RealObject).ExportSetPenWidth(drawingId, penWidth);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            c.Flush();
        }

        /// <summary>
        /// Parameterless forwarder; like every handler above, it answers with either an exception
        /// header or a header plus its int result.
        /// </summary>
        private void Invoke_0149(IRemoteConnection c, int memberToken)
        {
            int methodResult;
            try
            {
                methodResult = ((ICDelegate)this.RealObject).ExportRefreshColorMode();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.FormatUnmanaged;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref methodResult);
            // The reply is complete once flushed; this handler reads no arguments and sends back
            // no by-reference values.
            c.Flush();
        }
    }
}
