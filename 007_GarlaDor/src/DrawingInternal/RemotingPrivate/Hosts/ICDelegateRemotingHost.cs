/*
 * Serves incoming remote calls on an ICDelegate object. Each Invoke handler reads the arguments a
 * caller serialized onto an IRemoteConnection, calls the matching method on RealObject, and writes
 * a reply on the same connection. The reply is a header carrying the member token and either the
 * caught exception or null. On success, the header is followed by the method's int result and then
 * the ref argument as the method left it. The Signatures table lists ICDelegate members as text,
 * and its first two entries are the methods Invoke_0001 and Invoke_0002 call. Both handlers end
 * every reply, error or success, with Flush.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        
        /// <summary>
        /// Passes the setup straight to RemotingHost and does nothing else.
        /// </summary>
        public ICDelegateRemotingHost(RemotingHostSetup setup) : base(setup)
        { }
        
        /// <summary>
        /// Handles a call to ICDelegate.ExportEnumerateObjects. The connection c is used first to
        /// read the request argument and then to write the reply, so all reading has to finish
        /// before the first Serialize call. memberToken goes unchanged into the response header on
        /// both the error and the success path. The method takes its enumerator by ref, which is
        /// why the value is sent back after the result; otherwise changes the callee makes to it
        /// would not reach the caller.
        /// </summary>
        private void Invoke_0001(IRemoteConnection c, int memberToken)
        {
            // Left unassigned here. C# definite assignment is still met because the catch block
            // returns, so the code after the try only runs once the call below has set o.
            int o;
            // Holds the request argument, then whatever value the callee leaves in it through ref;
            // this same variable is what is serialized back to the caller.
            GarlaDor.DrawingInternal.dotEnumerator_t dotEnumerator_t;
		    
            // The try covers reading the argument as well as the call. A failure at either stage,
            // including an InvalidCastException if RealObject is not an ICDelegate, becomes an
            // error reply instead of escaping the handler.
            try
            {
                {
                    // The caller sends a format marker ahead of each argument, and this reads it,
                    // naming InlineStructure as the expected one. It must come before the struct
                    // read so that the stream position lines up with the enumerator data.
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.InlineStructure);
                    // Fills dotEnumerator_t from the connection; because it is an out argument, it
                    // is definitely assigned once this returns.
                    SimpleStructSerializer.Deserialize(c, out dotEnumerator_t);
                    // Casts RealObject to the interface and passes the enumerator by ref, so any
                    // change ExportEnumerateObjects makes lands in the local that is serialized
                    // back below. The int result is kept in o and sent first.
                    o = ((global::GarlaDor.DrawingInternal.ICDelegate)RealObject).ExportEnumerateObjects(ref dotEnumerator_t);
                }
            }
            catch (Exception ex)
            {
                // Error reply: the header carries the exception and nothing follows it, so a
                // reader that sees an exception in the header has no result or ref value to read
                // for this call.
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                // Flushes here because the early return skips the Flush at the end of the method.
                c.Flush();
                return;
            }
            // Null in place of an exception marks the header as a success. From here the reply is
            // the return value followed by the ref argument, and the caller must read them in that
            // same order.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            {
                // Each value written is preceded by its own format marker, just as the request put
                // one before its argument; UnmanagedValue tags the plain int result.
                FormatSpecifier temp = FormatSpecifier.UnmanagedValue;
                // SerializeControlData takes the marker by ref, and an enum constant cannot be
                // passed by ref, so the marker is copied into the local temp first.
                c.SerializeControlData(ref temp);
                // Writes o, the int returned by ExportEnumerateObjects, right after its marker.
                c.SerializeUnmanaged(ref o);
            }
            {
                // InlineStructure tags the ref argument, the same marker the request used for it,
                // so the enumerator travels in one format in both directions.
                FormatSpecifier temp = FormatSpecifier.InlineStructure;
                c.SerializeControlData(ref temp);
                // Sends the enumerator as it stands after the call. It is written even if the
                // callee left it unchanged, since the reply layout does not depend on that.
                SimpleStructSerializer.Serialize(c, dotEnumerator_t);
            }
            // Pushes out the header, result and ref value written above as one completed reply.
            c.Flush();
        }
        
        /// <summary>
        /// Uses the same request and reply layout as Invoke_0001, applied to ExportLineHandler with
        /// a line value in place of the enumerator. For a successful call, the marker
        /// InlineStructure and the line are read, and suppose the method returns 0. The reply is
        /// then the header with no exception, marker UnmanagedValue, the int 0, marker
        /// InlineStructure, and finally the line value as left after the call.
        /// </summary>
        private void Invoke_0002(IRemoteConnection c, int memberToken)
        {
            // Unassigned until the call succeeds; the early return in the catch keeps every read
            // of it on the success path.
            int o;
            // Carries the line argument in and, through ref, the callee's version of it back out.
            GarlaDor.DrawingInternal.dotGrLine_t dotGrLine_t;
		    
            // As in Invoke_0001, reading and calling share one try, so either kind of failure
            // becomes an error reply.
            try
            {
                {
                    // Consumes the format marker that precedes the line argument; it has to be
                    // read before the struct so the stream stays aligned.
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.InlineStructure);
                    // Reads the line value that follows the marker into the local passed by ref
                    // below.
                    SimpleStructSerializer.Deserialize(c, out dotGrLine_t);
                    // ExportLineHandler may rewrite dotGrLine_t through ref; its int result is the
                    // value sent back first.
                    o = ((global::GarlaDor.DrawingInternal.ICDelegate)RealObject).ExportLineHandler(ref dotGrLine_t);
                }
            }
            catch (Exception ex)
            {
                // Error reply: the header with the exception and no fields after it.
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                // Flushes before the early return, which bypasses the final Flush.
                c.Flush();
                return;
            }
            // Success header; the result and the ref argument follow in that order.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            {
                // The marker is copied into a local because SerializeControlData needs it by ref.
                FormatSpecifier temp = FormatSpecifier.UnmanagedValue;
                c.SerializeControlData(ref temp);
                // Writes the int returned by ExportLineHandler.
                c.SerializeUnmanaged(ref o);
            }
            {
                // The ref argument goes back with the same InlineStructure marker it arrived with.
                FormatSpecifier temp = FormatSpecifier.InlineStructure;
                c.SerializeControlData(ref temp);
                // Sends the line value as ExportLineHandler left it.
                SimpleStructSerializer.Serialize(c, dotGrLine_t);
            }
            // Completes the success reply.
            c.Flush();
        }
        
        /// <summary>
        /// Lists ICDelegate members as text, one string each, in the form name(parameter
        /// types);return type;declaring type. For example,
        /// ExportHighlightPartInView(System.Int32,System.Int32);System.Int32 names two int
        /// parameters and an int result, while ExportGetEditMode() takes none and returns EditMode.
        /// A leading ref marks a by-ref parameter, the kind the handlers send back after the
        /// result. Types are fully qualified, commas carry no spaces, and generics use angle
        /// brackets. The first two entries match exactly the calls Invoke_0001 and Invoke_0002
        /// make.
        /// </summary>
        protected override string[] Signatures { get; } = new string[] {
            "ExportEnumerateObjects(ref GarlaDor.DrawingInternal.dotEnumerator_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportLineHandler(ref GarlaDor.DrawingInternal.dotGrLine_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportArcHandler(ref GarlaDor.DrawingInternal.dotGrArc_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPolylineHandler(ref GarlaDor.DrawingInternal.dotGrPolyline_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPolygonHandler(ref GarlaDor.DrawingInternal.dotGrPolygon_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCloudHandler(ref GarlaDor.DrawingInternal.dotGrCloud_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportRectangleHandler(ref GarlaDor.DrawingInternal.dotGrRectangle_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCircleHandler(ref GarlaDor.DrawingInternal.dotGrCircle_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportOpenGraphicObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrOpenGraphicObjectAttributes_t,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportClosedGraphicObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrClosedGraphicObjectAttributes_t,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPointListHandler(ref GarlaDor.DrawingInternal.dotGrPointList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetColorIndexFromARGB(ref GarlaDor.DrawingInternal.dotARGBColor_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetARGBFromColorIndex(System.Int32,ref GarlaDor.DrawingInternal.dotARGBColor_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportIsStandardColor(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetColorIndexFromSaveFormat(System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetSaveFormatFromColorIndex(System.Int32,ref System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ImportPointListHandler(ref GarlaDor.DrawingInternal.dotGrPointList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportIntListHandler(ref GarlaDor.DrawingInternal.dotGrIntList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ImportIntListHandler(ref GarlaDor.DrawingInternal.dotGrIntList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDoubleListHandler(ref GarlaDor.DrawingInternal.dotGrDoubleList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ImportDoubleListHandler(ref GarlaDor.DrawingInternal.dotGrDoubleList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportStringListHandler(ref GarlaDor.DrawingInternal.dotGrStringList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ImportStringListHandler(ref GarlaDor.DrawingInternal.dotGrStringList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportMarkElementListHandler(ref GarlaDor.DrawingInternal.dotGrElementList_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ImportMarkElementListHandler(ref GarlaDor.DrawingInternal.dotGrElementList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportViewHandler(ref GarlaDor.DrawingInternal.dotGrView_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPartHandler(ref GarlaDor.DrawingInternal.dotGrPart_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPartAttributesHandler(ref GarlaDor.DrawingInternal.dotGrPartAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportBoltHandler(ref GarlaDor.DrawingInternal.dotGrBolt_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportBoltAttributesHandler(ref GarlaDor.DrawingInternal.dotGrBoltAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportEdgeChamferHandler(ref GarlaDor.DrawingInternal.dotGrEdgeChamfer_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportEdgeChamferAttributesHandler(ref GarlaDor.DrawingInternal.dotGrEdgeChamferAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPourHandler(ref GarlaDor.DrawingInternal.dotGrPour_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPourAttributesHandler(ref GarlaDor.DrawingInternal.dotGrPourAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPourBreakHandler(ref GarlaDor.DrawingInternal.dotGrPourBreak_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPourBreakAttributesHandler(ref GarlaDor.DrawingInternal.dotGrPourBreakAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportConnectionHandler(ref GarlaDor.DrawingInternal.dotGrConnection_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSurfacingHandler(ref GarlaDor.DrawingInternal.dotGrSurfacing_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSurfacingAttributesHandler(ref GarlaDor.DrawingInternal.dotGrSurfacingAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportWeldHandler(ref GarlaDor.DrawingInternal.dotGrWeld_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportWeldAttributesHandler(ref GarlaDor.DrawingInternal.dotGrWeldAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportWeldMarkHandler(ref GarlaDor.DrawingInternal.dotGrWeldMark_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportWeldMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrWeldMarkAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportTextHandler(ref GarlaDor.DrawingInternal.dotGrText_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportTextAttributesHandler(ref GarlaDor.DrawingInternal.dotGrTextAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportEmbeddedObjectHandler(ref GarlaDor.DrawingInternal.dotGrEmbeddedObject_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportEmbeddedObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrEmbeddedObjectAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportReferenceModelHandler(ref GarlaDor.DrawingInternal.dotGrReferenceModel_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportReferenceModelAttributesHandler(ref GarlaDor.DrawingInternal.dotGrReferenceModelAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportTextFileHandler(ref GarlaDor.DrawingInternal.dotGrTextFile_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportTextFileAttributesHandler(ref GarlaDor.DrawingInternal.dotGrTextFileAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportLinkHandler(ref GarlaDor.DrawingInternal.dotGrLink_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportLinkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrLinkAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGridHandler(ref GarlaDor.DrawingInternal.dotGrGrid_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGridAttributesHandler(ref GarlaDor.DrawingInternal.dotGrGridAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGridLineHandler(ref GarlaDor.DrawingInternal.dotGrGridLine_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGridLineAttributesHandler(ref GarlaDor.DrawingInternal.dotGrGridLineAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDrawingHandler(ref GarlaDor.DrawingInternal.dotGrDrawingAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDrawingHandlerHandler(ref GarlaDor.DrawingInternal.dotGrDrawingHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetIdsForDrawingsNeedingNumbering(GarlaDor.DrawingInternal.dotClientId_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportLayoutHandler(ref GarlaDor.DrawingInternal.dotGrLayoutHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportMarkLearningHandler(ref GarlaDor.DrawingInternal.dotGrMarkLearningHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportMarkListingHandler(ref GarlaDor.DrawingInternal.dotGrMarkListingHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportOperationHandler(ref GarlaDor.DrawingInternal.dotGrOperationHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportAssociativityHandler(ref GarlaDor.DrawingInternal.dotGrAssociativityHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCloningHandler(ref GarlaDor.DrawingInternal.dotGrCloningHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPrintDrawingHandler(ref GarlaDor.DrawingInternal.dotGrPrintDrawing_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportUserPropertyHandler(ref GarlaDor.DrawingInternal.dotGrUserProperty_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportModelDatabaseUserPropertyHandler(ref GarlaDor.DrawingInternal.dotGrUserProperty_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportStraightDimensionHandler(ref GarlaDor.DrawingInternal.dotGrStraightDimension_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportStraightDimensionSetHandler(ref GarlaDor.DrawingInternal.dotGrStraightDimensionSet_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportStraightDimensionSetExcludePartsAccordingToFilter(ref GarlaDor.DrawingInternal.dotGrDrawingObject_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportStraightDimensionSetAttributesHandler(ref GarlaDor.DrawingInternal.dotGrStraightDimensionSetAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportAngleDimensionAttributesHandler(ref GarlaDor.DrawingInternal.dotGrAngleDimensionAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportAngleDimensionHandler(ref GarlaDor.DrawingInternal.dotGrAngleDimension_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportRadiusDimensionAttributesHandler(ref GarlaDor.DrawingInternal.dotGrRadiusDimensionAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportRadiusDimensionHandler(ref GarlaDor.DrawingInternal.dotGrRadiusDimension_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCurvedDimensionRadialHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionRadial_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCurvedDimensionSetRadialHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadial_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCurvedDimensionSetRadialAttributesHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadialAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCurvedDimensionOrthogonalHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionOrthogonal_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCurvedDimensionSetOrthogonalHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonal_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCurvedDimensionSetOrthogonalAttributesHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonalAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDimensionLinkHandler(ref GarlaDor.DrawingInternal.dotGrDimensionLink_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportMarkHandler(ref GarlaDor.DrawingInternal.dotGrMarkBase_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrMarkBaseAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSymbolHandler(ref GarlaDor.DrawingInternal.dotGrSymbol_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSymbolAttributesHandler(ref GarlaDor.DrawingInternal.dotGrSymbolAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportLevelMarkHandler(ref GarlaDor.DrawingInternal.dotGrLevelMark_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportLevelMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrLevelMarkAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetDotType(ref GarlaDor.DrawingInternal.dotGrDrawingObject_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPickerHandler(ref GarlaDor.DrawingInternal.dotDrawingUIPickerWrapper_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetSnapshotFromDatabase(ref GarlaDor.DrawingInternal.dotEnumerator_t,ref System.Collections.Generic.List<System.Object>,System.Boolean);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDrawingObjectSelectorHandler(ref GarlaDor.DrawingInternal.dotDrawingObjectSelector_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportViewAttributesHandler(ref GarlaDor.DrawingInternal.dotGrViewAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportAutomationHandler(ref GarlaDor.DrawingInternal.dotGrAutomation_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportLeaderLineHandler(ref GarlaDor.DrawingInternal.dotGrLeaderLine_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPluginHandler(ref GarlaDor.DrawingInternal.dotGrPlugin_t,ref System.String,System.Boolean);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportReinforcementHandler(ref GarlaDor.DrawingInternal.dotGrReinforcementBase_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportReinforcementSetGroupGetModelIdentifiers(ref GarlaDor.DrawingInternal.dotGrReinforcementSetGroupIdentifiers_t,ref System.Collections.Generic.List<System.Int32>);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportReinforcementBaseAttributesHandler(ref GarlaDor.DrawingInternal.dotGrReinforcementBaseAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportAssociativityRuleHandler(ref GarlaDor.DrawingInternal.dotGrAssociativity_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDetailMarkHandler(ref GarlaDor.DrawingInternal.dotGrDetailMark_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDetailMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrDetailMarkAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSectionMarkHandler(ref GarlaDor.DrawingInternal.dotGrSectionMark_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSectionMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrSectionMarkAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportViewCommandHandler(ref GarlaDor.DrawingInternal.dotGrViewCommand_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPluginQueueHandler(ref GarlaDor.DrawingInternal.dotGrPluginQueue_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportPickerCommandHandler(ref GarlaDor.DrawingInternal.dotGrPickerCommand_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportEnumerateCustomLineTypes(ref GarlaDor.DrawingInternal.dotGrCustomLineTypes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetChangedDrawingForUpdatedEvent(ref GarlaDor.DrawingInternal.dotGrDrawingAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSetDrawingPlotDateById(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetNextModelObjectIdentifier(ref System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDisplayRevisionDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDisplayDrawingPropertiesDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportArePoursShownInDrawing();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDisplayDrawingUdaDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportUpdateSelectedDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportNumberDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportUpdateSelectedDrawingMarks();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportRecreateSelectedDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDeleteSelectedDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDisplayDrawingCloningDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDisplaySnapshotsDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDisplaySnapshotDialogByFileName(System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportDisplaySnapshotsDialogByGuid(System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportAddToMasterDrawingCatalog();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCopySelectedDrawingsToNewSheet();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportHighlightGridLine(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportUnhighlightGridLine(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportHighlightPartInView(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportUnhighlightPartInView(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportShowAssociativityPinPushed(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportShowAssociativityPinUnpushed(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportFilterDrawingListByParts();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSignalDrawingSelectionChanged();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSignalDocumentManagerClosed();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSetDocumentManagerController(GarlaDor.DrawingInternal.IDocumentManagerController);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetDocumentManagerController(ref GarlaDor.DrawingInternal.IDocumentManagerController);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportTryOpenDrawing(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetNumberOfNonUpToDateObjectsAndPours();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetEditMode();GarlaDor.DrawingInternal.EditMode;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetDrawingExportFileName(System.Int32,System.String,System.String,System.Boolean,System.Boolean,System.Boolean,ref System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetDrawingExportFileNameExt(System.Int32,System.String,System.String,System.Int32,System.Boolean,System.Boolean,ref System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSelectPartsByDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetDrawingsBySelectedParts(GarlaDor.DrawingInternal.dotClientId_t,System.Boolean,System.Boolean);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSetColorRgb(System.Int32,System.Byte,System.Byte,System.Byte);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportSetPenWidth(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportRefreshColorMode();System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetDrawingReadyForIssuingChangeEvent(ref System.String);System.Boolean;GarlaDor.DrawingInternal.ICDelegate",
            "LoadAttributeFileNameToDialogAndApply(System.String,System.String);System.Boolean;GarlaDor.DrawingInternal.ICDelegate",
            "LoadAttributeFileNameToDialogAndModify(System.String,System.String);System.Boolean;GarlaDor.DrawingInternal.ICDelegate",
            "ExportGetAllColorPaletteFiles(GarlaDor.DrawingInternal.dotClientId_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportExtendedColorsHandler(ref GarlaDor.DrawingInternal.dotGrExtendedColorsHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate",
            "ExportCoreInternalCallsHandler(ref GarlaDor.DrawingInternal.dotGrCoreInternalCalls_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate",
        };
        
    }
}
