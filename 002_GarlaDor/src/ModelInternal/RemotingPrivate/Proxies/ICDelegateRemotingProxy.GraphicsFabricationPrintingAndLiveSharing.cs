/*
 * Forwards a group of ICDelegate calls over a Brimeto remoting channel. Each explicit interface
 * method opens a control command and writes an invoke-member request addressed to this proxy's
 * ObjectId, sends its arguments, then reads the reply and returns the remote result. Every method
 * follows one fixed sequence: the request header with its own member token and signature field,
 * then each argument preceded by a format marker, then Flush, the response header, the return
 * value, and last the ref arguments in declaration order. The response header writes back into the
 * same token field the request read, so each token is state carried from one call of that member
 * to the next. Only ref parameters are read back; plain parameters are sent once and never
 * refreshed.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Sends the conversion link struct on the unmanaged path and copies the reply's version
        /// back into the caller's variable, so any change made on the remote side shows up in arg0
        /// after return.
        /// </summary>
        int ICDelegate.ExportDeleteConversionLink(ref dotConversionLink_t arg0)
        {
            // The using block disposes the command whenever the method leaves, both on the normal
            // return and when a read of the reply throws.
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                // The request header identifies the target by ObjectId and the member by
                // _memberToken0440 and _signature0440. Each method in this class uses its own
                // numbered pair, so a copied method needs both fields changed.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0440, _signature0440);
                // A format marker is written before every argument; Unmanaged here matches the
                // SerializeUnmanaged call that follows.
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                // Flush sends the buffered request. Everything after this point reads the reply,
                // so no argument may be written after it.
                connection.Flush();
                // The token field is passed as out, so the value stored for this member can be
                // replaced by whatever the reply header carries, and the next call of this member
                // sends that new value.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0440);
                System.Int32 __retVal;
                // The return value comes first in the reply, ahead of every ref argument. Reading
                // arg0 before it would assign the status bytes to the struct.
                connection.DeserializeAny(out __retVal);
                // arg0 is passed straight as out, so the caller's variable is overwritten by the
                // returned struct.
                connection.DeserializeAny(out arg0);
                return __retVal;
            }
        }

        /// <summary>
        /// The caller's starting value is sent as well. For example, passing 0 sends 0, and after
        /// return arg0 holds whatever int the reply carried.
        /// </summary>
        int ICDelegate.ExportGetDatabaseVersion(ref int arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0441, _signature0441);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0441);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeAny(out arg0);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends one command string and reads back only the int status; the string is not returned.
        /// </summary>
        int ICDelegate.ExportRunDataRetrieverCommand(string arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0442, _signature0442);
                // String arguments use the String marker and SerializeString in place of the
                // unmanaged path.
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0442);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// Both arguments are ref: the polymesh struct travels on the unmanaged path and the string
        /// as a String value, and both are replaced from the reply after the status.
        /// </summary>
        int ICDelegate.ExportFingerprint(ref dotPolymesh_t arg0, ref string arg1)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0443, _signature0443);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                // Markers are written per argument, so this two-argument call writes two
                // marker/value pairs in parameter order.
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0443);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                // The reply mirrors the request order: the status, then arg0, then arg1.
                connection.DeserializeAny(out arg0);
                // Unlike the unmanaged arg0 read just above, the string is read only after
                // DeserializeSpecialExpected names String. The same pairing appears wherever a
                // string or SimpleStruct comes back in this class.
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                // arg1 is overwritten with the returned string, so the string the caller passed in
                // is lost unless it was kept elsewhere.
                connection.DeserializeString(out arg1);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends two strings, arg0 then arg1, and returns the remote bool; neither string is read
        /// back. Swapping the two serialize pairs would swap the operands the remote side receives.
        /// </summary>
        bool ICDelegate.ExportCompareFingerprints(string arg0, string arg1)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0444, _signature0444);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg0);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0444);
                System.Boolean __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends a container struct plus five lists and replaces all six from the reply. The lists
        /// the caller passes are transmitted first, and afterward the caller's variables refer to
        /// whatever the reply produced.
        /// </summary>
        int ICDelegate.ExportRenderGraphicContainer(ref dotGraphicObjectContainer_t arg0, ref System.Collections.Generic.List<GarlaDor.Geometry3d.Point> arg1, ref System.Collections.Generic.List<GraphicLine> arg2, ref System.Collections.Generic.List<GarlaDor.Model.UI.GraphicPolyLine> arg3, ref System.Collections.Generic.List<GraphicFace> arg4, ref System.Collections.Generic.List<GraphicText> arg5)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0445, _signature0445);
                // The container goes through SimpleStructSerializer under the SimpleStruct marker,
                // not SerializeUnmanaged as the plain structs elsewhere in this class do.
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Serialize(connection, arg0);
                // Each list is sent as an Object with its own marker, in parameter order from arg1
                // to arg5.
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg1);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg2);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg3);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg4);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg5);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0445);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                // After the status, the container is read back under an expected SimpleStruct
                // marker.
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out dotGraphicObjectContainer_t __var0);
                // arg0 is assigned from the temporary only after the struct has been read in full.
                // If Deserialize throws, the caller's container keeps the value it was sent with.
                arg0 = __var0;
                // The lists are read in the same arg1 to arg5 order they were sent; any other
                // order would pair reply values with the wrong variables.
                connection.DeserializeAny(out arg1, default);
                connection.DeserializeAny(out arg2, default);
                connection.DeserializeAny(out arg3, default);
                connection.DeserializeAny(out arg4, default);
                connection.DeserializeAny(out arg5, default);
                return __retVal;
            }
        }

        /// <summary>
        /// The same round trip as the render call, for the container alone: the struct goes out,
        /// and the status and the updated struct come back.
        /// </summary>
        int ICDelegate.ExportDeleteGraphicObjectContainer(ref dotGraphicObjectContainer_t arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0446, _signature0446);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0446);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out dotGraphicObjectContainer_t __var0);
                arg0 = __var0;
                return __retVal;
            }
        }

        /// <summary>
        /// Identical in shape to ExportDeleteGraphicObjectContainer. The 0447 token and signature
        /// pair is the only thing in the request that tells the two calls apart.
        /// </summary>
        int ICDelegate.ExportDeleteAllGraphicObjectContainers(ref dotGraphicObjectContainer_t arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0447, _signature0447);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0447);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out dotGraphicObjectContainer_t __var0);
                arg0 = __var0;
                return __retVal;
            }
        }

        /// <summary>
        /// arg0 is by value. SerializeUnmanaged takes ref only to this method's copy, so the
        /// caller's int never changes, and nothing but the status is read back.
        /// </summary>
        int ICDelegate.ExportMarkObjectModifiedForOrganizer(int arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0448, _signature0448);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0448);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// The part id is sent by value and the point list as a ref Object. The list is replaced
        /// from the reply after the status, but its starting contents are still transmitted; for
        /// example, a list holding ten points is sent in full before being replaced.
        /// </summary>
        int ICDelegate.ExportGetPartContour(int arg0, ref System.Collections.Generic.List<dotPolycurvePoint_t> arg1)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0449, _signature0449);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0449);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeAny(out arg1, default);
                return __retVal;
            }
        }

        /// <summary>
        /// The handler struct travels on the unmanaged path in both directions, like
        /// ExportDeleteConversionLink. The batch editor and fabrication handlers below use
        /// SimpleStructSerializer instead.
        /// </summary>
        int ICDelegate.ExportModelTestingFeaturesHandler(ref dotModelTestingFeaturesHandler_t arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0450, _signature0450);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0450);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeAny(out arg0);
                return __retVal;
            }
        }

        /// <summary>
        /// arg0 is sent only. The two points are ref, so their starting values are sent as well and
        /// then replaced from the reply.
        /// </summary>
        bool ICDelegate.ExportGetPartExtrema(int arg0, ref GarlaDor.Internal.dotPoint_t arg1, ref GarlaDor.Internal.dotPoint_t arg2)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0451, _signature0451);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg1);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg2);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0451);
                System.Boolean __retVal;
                // The bool is read before arg1 and arg2, and no branch checks it, so both points
                // are written into the caller's variables whatever the result.
                connection.DeserializeAny(out __retVal);
                connection.DeserializeAny(out arg1);
                connection.DeserializeAny(out arg2);
                return __retVal;
            }
        }

        /// <summary>
        /// The handler struct makes the round trip through SimpleStructSerializer. Because of the
        /// __var0 temporary, arg0 changes only after a complete read.
        /// </summary>
        int ICDelegate.ExportBatchEditorHandler(ref dotBatchEditorHandler_t arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0452, _signature0452);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0452);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out dotBatchEditorHandler_t __var0);
                arg0 = __var0;
                return __retVal;
            }
        }

        /// <summary>
        /// The same SimpleStruct round trip as ExportBatchEditorHandler, under the 0453 token pair.
        /// </summary>
        int ICDelegate.ExportFabricationHandler(ref dotFabricationHandler_t arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0453, _signature0453);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0453);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out dotFabricationHandler_t __var0);
                arg0 = __var0;
                return __retVal;
            }
        }

        /// <summary>
        /// The controller reference is sent as an Object. It is a by-value parameter, so although
        /// SerializeObject takes it by ref, the caller's reference stays as it was, and only the
        /// status is returned.
        /// </summary>
        int ICDelegate.ExportSetPrintingController(IPrintingController arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0454, _signature0454);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0454);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// Unlike the setter, arg0 is ref. The caller's current reference is sent first and then
        /// replaced by the one the reply carries, so this getter also transmits whatever the caller
        /// held.
        /// </summary>
        int ICDelegate.ExportGetPrintingController(ref IPrintingController arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0455, _signature0455);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0455);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeAny(out arg0, default);
                return __retVal;
            }
        }

        /// <summary>
        /// Both lists are ref and both are replaced from the reply, contour points first and
        /// polycurve points second, matching the send order.
        /// </summary>
        int ICDelegate.ExportCalculateContourPolycurve(ref System.Collections.Generic.List<dotContourPoint_t> arg0, ref System.Collections.Generic.List<dotPolycurvePoint_t> arg1)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0456, _signature0456);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg0);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0456);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                connection.DeserializeAny(out arg0, default);
                connection.DeserializeAny(out arg1, default);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends three arguments: an int, a string, and a client id struct. Only arg2 is read back;
        /// the string is not echoed.
        /// </summary>
        int ICDelegate.ExportGetObjectAttribute(int arg0, string arg1, ref dotClientId_t arg2)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0457, _signature0457);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg0);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg1);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg2);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0457);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                // Only arg2 follows the status in the reply, because it is the only ref parameter.
                connection.DeserializeAny(out arg2);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends one string and returns the int status; the shape is the same as
        /// ExportRunDataRetrieverCommand.
        /// </summary>
        int ICDelegate.AutomatedTesting_BroadcastMessage(string arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0458, _signature0458);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0458);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// Takes no arguments, so the request is just the header and Flush follows it directly.
        /// </summary>
        int ICDelegate.WriteTrbCreatedEvent()
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0459, _signature0459);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0459);
                System.Int32 __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// The string goes first under its String marker, then the int, SnapshotSettings and bool,
        /// each as Unmanaged. All four are by value, and only the bool result is read back.
        /// </summary>
        bool ICDelegate.ExportCreateViewSnapshotToFile(string arg0, int arg1, GarlaDor.Model.UI.SnapshotSettings arg2, bool arg3)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0460, _signature0460);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg0);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg1);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                // SnapshotSettings is written through the same unmanaged path as the int and bool
                // around it, not through SimpleStructSerializer.
                connection.SerializeUnmanaged(ref arg2);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                connection.SerializeUnmanaged(ref arg3);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0460);
                System.Boolean __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends the callback as an Object and returns the remote bool. The proxy stores nothing
        /// about the callback, and StopLiveSharing below sends only its header.
        /// </summary>
        bool ICDelegate.StartLiveSharing(GarlaDor.Model.Internal.IChangeSetCreatedCallback arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0461, _signature0461);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
                connection.SerializeObject(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0461);
                System.Boolean __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// A header-only request like WriteTrbCreatedEvent, returning the remote bool.
        /// </summary>
        bool ICDelegate.StopLiveSharing()
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0462, _signature0462);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0462);
                System.Boolean __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends a string and returns a bool. The only proxy state this touches is the member token
        /// that the reply header rewrites.
        /// </summary>
        bool ICDelegate.CreateBaseline(string arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0463, _signature0463);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0463);
                System.Boolean __retVal;
                connection.DeserializeAny(out __retVal);
                return __retVal;
            }
        }

        /// <summary>
        /// Sends a string and returns a byte array, the only array return in this class.
        /// </summary>
        byte[] ICDelegate.GetPendingChangeSets(string arg0)
        {
            using (var connection = NewCommand(Brimeto.Remoting.Channels.CommandType.ControlCommand))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0464, _signature0464);
                connection.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0464);
                System.Byte[] __retVal;
                // The generic DeserializeAny<System.Byte> reads the array, which is handed to the
                // caller unchanged.
                connection.DeserializeAny<System.Byte>(out __retVal);
                return __retVal;
            }
        }
    }
}
