/*
 * Holds one text for each call on GarlaDor.DrawingInternal.ICDelegate, kept in a proxy class that
 * derives from Brimeto.Remoting.Proxies.RemotingProxy and implements that interface. Each text has
 * three parts separated by semicolons: the operation name followed by its parameter types in
 * parentheses, then the return type, then the interface type. The fields are private static, so
 * every proxy instance shares one copy, and they are not readonly, so any code in the class could
 * assign them. The numeric suffixes run from 0001 to 0153 in order with no gaps.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    using Brimeto.Remoting.Proxies;

    internal partial class ICDelegateRemotingProxy: RemotingProxy, GarlaDor.DrawingInternal.ICDelegate {
    
        /// <summary>
        /// Type names are written with their full namespace, and each by-reference parameter
        /// carries a ref prefix. Splitting this text on ';' gives three parts:
        /// ExportEnumerateObjects(ref GarlaDor.DrawingInternal.dotEnumerator_t), then System.Int32,
        /// then GarlaDor.DrawingInternal.ICDelegate. The text is a plain literal and nothing in the
        /// language ties it to the interface member, so a change to that member's parameters or
        /// return type leaves this text as it is.
        /// </summary>
        private static string _signature0001 = "ExportEnumerateObjects(ref GarlaDor.DrawingInternal.dotEnumerator_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0002 = "ExportLineHandler(ref GarlaDor.DrawingInternal.dotGrLine_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0003 = "ExportArcHandler(ref GarlaDor.DrawingInternal.dotGrArc_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0004 = "ExportPolylineHandler(ref GarlaDor.DrawingInternal.dotGrPolyline_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0005 = "ExportPolygonHandler(ref GarlaDor.DrawingInternal.dotGrPolygon_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0006 = "ExportCloudHandler(ref GarlaDor.DrawingInternal.dotGrCloud_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0007 = "ExportRectangleHandler(ref GarlaDor.DrawingInternal.dotGrRectangle_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0008 = "ExportCircleHandler(ref GarlaDor.DrawingInternal.dotGrCircle_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Parameters are separated by a comma with no space after it. Here a by-reference
        /// attributes structure comes first and a System.Int32 passed by value comes second. String
        /// equality treats "ref X,System.Int32" and "ref X, System.Int32" as different texts, so
        /// the exact spacing is part of the value.
        /// </summary>
        private static string _signature0009 = "ExportOpenGraphicObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrOpenGraphicObjectAttributes_t,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0010 = "ExportClosedGraphicObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrClosedGraphicObjectAttributes_t,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0011 = "ExportPointListHandler(ref GarlaDor.DrawingInternal.dotGrPointList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0012 = "ExportGetColorIndexFromARGB(ref GarlaDor.DrawingInternal.dotARGBColor_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Parameter order is part of the text. This one lists a by-value System.Int32 before a
        /// by-reference dotARGBColor_t, which is the reverse of the single ref colour parameter in
        /// 0012 directly above.
        /// </summary>
        private static string _signature0013 = "ExportGetARGBFromColorIndex(System.Int32,ref GarlaDor.DrawingInternal.dotARGBColor_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0014 = "ExportIsStandardColor(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The single System.String has no ref prefix, so it is passed by value. Compare 0016 just
        /// below, where the String is passed by reference.
        /// </summary>
        private static string _signature0015 = "ExportGetColorIndexFromSaveFormat(System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Here a by-value System.Int32 is followed by ref System.String. The ref prefix is the
        /// only mark that tells this String parameter apart from the by-value one in 0015.
        /// </summary>
        private static string _signature0016 = "ExportGetSaveFormatFromColorIndex(System.Int32,ref System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Each Import text has an Export partner that takes the same by-reference parameter type.
        /// For example, 0011 and this text both take ref dotGrPointList_t and both return
        /// System.Int32, so the name is the only part that tells them apart. The int, double,
        /// string and mark element list texts follow the same pairing.
        /// </summary>
        private static string _signature0017 = "ImportPointListHandler(ref GarlaDor.DrawingInternal.dotGrPointList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0018 = "ExportIntListHandler(ref GarlaDor.DrawingInternal.dotGrIntList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0019 = "ImportIntListHandler(ref GarlaDor.DrawingInternal.dotGrIntList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0020 = "ExportDoubleListHandler(ref GarlaDor.DrawingInternal.dotGrDoubleList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0021 = "ImportDoubleListHandler(ref GarlaDor.DrawingInternal.dotGrDoubleList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0022 = "ExportStringListHandler(ref GarlaDor.DrawingInternal.dotGrStringList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0023 = "ImportStringListHandler(ref GarlaDor.DrawingInternal.dotGrStringList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Unlike most texts here, this one records
        /// GarlaDor.DrawingInternal.ReturnValuesEnum as its return type, not System.Int32.
        /// The return part belongs to the text, so copying a neighbouring line and keeping its
        /// return type gives a text that no longer fits this operation.
        /// </summary>
        private static string _signature0024 = "ExportMarkElementListHandler(ref GarlaDor.DrawingInternal.dotGrElementList_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Its export partner 0024 returns ReturnValuesEnum, but this import text returns
        /// System.Int32. The two texts therefore differ in both the name and the return part, not
        /// only in the name.
        /// </summary>
        private static string _signature0025 = "ImportMarkElementListHandler(ref GarlaDor.DrawingInternal.dotGrElementList_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// A text's position in the list says nothing about its return type. This one ends in
        /// ReturnValuesEnum, while 0027 through 0034 directly after it all end in System.Int32.
        /// </summary>
        private static string _signature0026 = "ExportViewHandler(ref GarlaDor.DrawingInternal.dotGrView_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0027 = "ExportPartHandler(ref GarlaDor.DrawingInternal.dotGrPart_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0028 = "ExportPartAttributesHandler(ref GarlaDor.DrawingInternal.dotGrPartAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0029 = "ExportBoltHandler(ref GarlaDor.DrawingInternal.dotGrBolt_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0030 = "ExportBoltAttributesHandler(ref GarlaDor.DrawingInternal.dotGrBoltAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0031 = "ExportEdgeChamferHandler(ref GarlaDor.DrawingInternal.dotGrEdgeChamfer_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0032 = "ExportEdgeChamferAttributesHandler(ref GarlaDor.DrawingInternal.dotGrEdgeChamferAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0033 = "ExportPourHandler(ref GarlaDor.DrawingInternal.dotGrPour_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0034 = "ExportPourAttributesHandler(ref GarlaDor.DrawingInternal.dotGrPourAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Both pour break texts, this one and 0036, return ReturnValuesEnum. The pour texts 0033
        /// and 0034 just above return System.Int32, even though all four take a by-reference
        /// structure from the same namespace.
        /// </summary>
        private static string _signature0035 = "ExportPourBreakHandler(ref GarlaDor.DrawingInternal.dotGrPourBreak_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0036 = "ExportPourBreakAttributesHandler(ref GarlaDor.DrawingInternal.dotGrPourBreakAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0037 = "ExportConnectionHandler(ref GarlaDor.DrawingInternal.dotGrConnection_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0038 = "ExportSurfacingHandler(ref GarlaDor.DrawingInternal.dotGrSurfacing_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0039 = "ExportSurfacingAttributesHandler(ref GarlaDor.DrawingInternal.dotGrSurfacingAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0040 = "ExportWeldHandler(ref GarlaDor.DrawingInternal.dotGrWeld_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0041 = "ExportWeldAttributesHandler(ref GarlaDor.DrawingInternal.dotGrWeldAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0042 = "ExportWeldMarkHandler(ref GarlaDor.DrawingInternal.dotGrWeldMark_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0043 = "ExportWeldMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrWeldMarkAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0044 = "ExportTextHandler(ref GarlaDor.DrawingInternal.dotGrText_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0045 = "ExportTextAttributesHandler(ref GarlaDor.DrawingInternal.dotGrTextAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0046 = "ExportEmbeddedObjectHandler(ref GarlaDor.DrawingInternal.dotGrEmbeddedObject_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0047 = "ExportEmbeddedObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrEmbeddedObjectAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0048 = "ExportReferenceModelHandler(ref GarlaDor.DrawingInternal.dotGrReferenceModel_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0049 = "ExportReferenceModelAttributesHandler(ref GarlaDor.DrawingInternal.dotGrReferenceModelAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0050 = "ExportTextFileHandler(ref GarlaDor.DrawingInternal.dotGrTextFile_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0051 = "ExportTextFileAttributesHandler(ref GarlaDor.DrawingInternal.dotGrTextFileAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0052 = "ExportLinkHandler(ref GarlaDor.DrawingInternal.dotGrLink_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0053 = "ExportLinkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrLinkAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0054 = "ExportGridHandler(ref GarlaDor.DrawingInternal.dotGrGrid_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0055 = "ExportGridAttributesHandler(ref GarlaDor.DrawingInternal.dotGrGridAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0056 = "ExportGridLineHandler(ref GarlaDor.DrawingInternal.dotGrGridLine_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0057 = "ExportGridLineAttributesHandler(ref GarlaDor.DrawingInternal.dotGrGridLineAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// ExportDrawingHandler takes ref dotGrDrawingAttributes_t, not a dotGrDrawingHandler_t.
        /// The dotGrDrawingHandler_t parameter belongs to ExportDrawingHandlerHandler in 0059. 0111
        /// also takes ref dotGrDrawingAttributes_t, so the parameter type alone does not identify
        /// the operation.
        /// </summary>
        private static string _signature0058 = "ExportDrawingHandler(ref GarlaDor.DrawingInternal.dotGrDrawingAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0059 = "ExportDrawingHandlerHandler(ref GarlaDor.DrawingInternal.dotGrDrawingHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The dotClientId_t parameter has no ref prefix, so it is passed by value. Most parameters
        /// of dot-prefixed structure types in this list carry ref. 0146 and 0153 also pass
        /// dotClientId_t by value.
        /// </summary>
        private static string _signature0060 = "ExportGetIdsForDrawingsNeedingNumbering(GarlaDor.DrawingInternal.dotClientId_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0061 = "ExportLayoutHandler(ref GarlaDor.DrawingInternal.dotGrLayoutHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0062 = "ExportMarkLearningHandler(ref GarlaDor.DrawingInternal.dotGrMarkLearningHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0063 = "ExportMarkListingHandler(ref GarlaDor.DrawingInternal.dotGrMarkListingHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0064 = "ExportOperationHandler(ref GarlaDor.DrawingInternal.dotGrOperationHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0065 = "ExportAssociativityHandler(ref GarlaDor.DrawingInternal.dotGrAssociativityHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0066 = "ExportCloningHandler(ref GarlaDor.DrawingInternal.dotGrCloningHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0067 = "ExportPrintDrawingHandler(ref GarlaDor.DrawingInternal.dotGrPrintDrawing_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0068 = "ExportUserPropertyHandler(ref GarlaDor.DrawingInternal.dotGrUserProperty_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This text and 0068 both take ref dotGrUserProperty_t and both return ReturnValuesEnum.
        /// Only the operation name differs between them.
        /// </summary>
        private static string _signature0069 = "ExportModelDatabaseUserPropertyHandler(ref GarlaDor.DrawingInternal.dotGrUserProperty_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0070 = "ExportStraightDimensionHandler(ref GarlaDor.DrawingInternal.dotGrStraightDimension_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0071 = "ExportStraightDimensionSetHandler(ref GarlaDor.DrawingInternal.dotGrStraightDimensionSet_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The parameter here is ref dotGrDrawingObject_t, the same as in ExportGetDotType (0091),
        /// rather than a type named after a dimension set.
        /// </summary>
        private static string _signature0072 = "ExportStraightDimensionSetExcludePartsAccordingToFilter(ref GarlaDor.DrawingInternal.dotGrDrawingObject_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0073 = "ExportStraightDimensionSetAttributesHandler(ref GarlaDor.DrawingInternal.dotGrStraightDimensionSetAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0074 = "ExportAngleDimensionAttributesHandler(ref GarlaDor.DrawingInternal.dotGrAngleDimensionAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0075 = "ExportAngleDimensionHandler(ref GarlaDor.DrawingInternal.dotGrAngleDimension_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0076 = "ExportRadiusDimensionAttributesHandler(ref GarlaDor.DrawingInternal.dotGrRadiusDimensionAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0077 = "ExportRadiusDimensionHandler(ref GarlaDor.DrawingInternal.dotGrRadiusDimension_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0078 = "ExportCurvedDimensionRadialHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionRadial_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0079 = "ExportCurvedDimensionSetRadialHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadial_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0080 = "ExportCurvedDimensionSetRadialAttributesHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadialAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0081 = "ExportCurvedDimensionOrthogonalHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionOrthogonal_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0082 = "ExportCurvedDimensionSetOrthogonalHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonal_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0083 = "ExportCurvedDimensionSetOrthogonalAttributesHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonalAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0084 = "ExportDimensionLinkHandler(ref GarlaDor.DrawingInternal.dotGrDimensionLink_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// ExportMarkHandler takes the base structure dotGrMarkBase_t and returns ReturnValuesEnum.
        /// Its attributes partner 0086 takes dotGrMarkBaseAttributes_t and returns System.Int32.
        /// </summary>
        private static string _signature0085 = "ExportMarkHandler(ref GarlaDor.DrawingInternal.dotGrMarkBase_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0086 = "ExportMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrMarkBaseAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0087 = "ExportSymbolHandler(ref GarlaDor.DrawingInternal.dotGrSymbol_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0088 = "ExportSymbolAttributesHandler(ref GarlaDor.DrawingInternal.dotGrSymbolAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0089 = "ExportLevelMarkHandler(ref GarlaDor.DrawingInternal.dotGrLevelMark_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0090 = "ExportLevelMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrLevelMarkAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0091 = "ExportGetDotType(ref GarlaDor.DrawingInternal.dotGrDrawingObject_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0092 = "ExportPickerHandler(ref GarlaDor.DrawingInternal.dotDrawingUIPickerWrapper_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This text has three parameters: a ref enumerator, ref
        /// System.Collections.Generic.List&lt;System.Object&gt;, and a by-value System.Boolean.
        /// Generic arguments use angle brackets. Splitting the parameter list on commas still
        /// yields three entries because the List type has a single argument with no comma inside
        /// it.
        /// </summary>
        private static string _signature0093 = "ExportGetSnapshotFromDatabase(ref GarlaDor.DrawingInternal.dotEnumerator_t,ref System.Collections.Generic.List<System.Object>,System.Boolean);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0094 = "ExportDrawingObjectSelectorHandler(ref GarlaDor.DrawingInternal.dotDrawingObjectSelector_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0095 = "ExportViewAttributesHandler(ref GarlaDor.DrawingInternal.dotGrViewAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0096 = "ExportAutomationHandler(ref GarlaDor.DrawingInternal.dotGrAutomation_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0097 = "ExportLeaderLineHandler(ref GarlaDor.DrawingInternal.dotGrLeaderLine_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Here a by-reference System.String sits between a by-reference structure and a by-value
        /// Boolean. Each parameter's passing mode is written on that parameter itself, not once for
        /// the whole list.
        /// </summary>
        private static string _signature0098 = "ExportPluginHandler(ref GarlaDor.DrawingInternal.dotGrPlugin_t,ref System.String,System.Boolean);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0099 = "ExportReinforcementHandler(ref GarlaDor.DrawingInternal.dotGrReinforcementBase_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This is the second text with a generic parameter. Here it is a List of System.Int32
        /// passed by reference, after a ref identifiers structure, and the return part is
        /// ReturnValuesEnum.
        /// </summary>
        private static string _signature0100 = "ExportReinforcementSetGroupGetModelIdentifiers(ref GarlaDor.DrawingInternal.dotGrReinforcementSetGroupIdentifiers_t,ref System.Collections.Generic.List<System.Int32>);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0101 = "ExportReinforcementBaseAttributesHandler(ref GarlaDor.DrawingInternal.dotGrReinforcementBaseAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0102 = "ExportAssociativityRuleHandler(ref GarlaDor.DrawingInternal.dotGrAssociativity_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0103 = "ExportDetailMarkHandler(ref GarlaDor.DrawingInternal.dotGrDetailMark_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0104 = "ExportDetailMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrDetailMarkAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0105 = "ExportSectionMarkHandler(ref GarlaDor.DrawingInternal.dotGrSectionMark_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0106 = "ExportSectionMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrSectionMarkAttributes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0107 = "ExportViewCommandHandler(ref GarlaDor.DrawingInternal.dotGrViewCommand_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0108 = "ExportPluginQueueHandler(ref GarlaDor.DrawingInternal.dotGrPluginQueue_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0109 = "ExportPickerCommandHandler(ref GarlaDor.DrawingInternal.dotGrPickerCommand_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0110 = "ExportEnumerateCustomLineTypes(ref GarlaDor.DrawingInternal.dotGrCustomLineTypes_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0111 = "ExportGetChangedDrawingForUpdatedEvent(ref GarlaDor.DrawingInternal.dotGrDrawingAttributes_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The single System.Int32 is passed by value. Compare 0113 directly below, whose first
        /// Int32 is passed by reference.
        /// </summary>
        private static string _signature0112 = "ExportSetDrawingPlotDateById(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// A by-reference System.Int32 is followed by a by-value System.Int32. Both parameters have
        /// the same type, so the ref prefix is the only thing that separates the two entries.
        /// </summary>
        private static string _signature0113 = "ExportGetNextModelObjectIdentifier(ref System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Empty parentheses mark an operation with no parameters. Every text from 0114 through
        /// 0124 has this form and returns System.Int32, so those eleven texts differ only in their
        /// names.
        /// </summary>
        private static string _signature0114 = "ExportDisplayRevisionDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0115 = "ExportDisplayDrawingPropertiesDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0116 = "ExportArePoursShownInDrawing();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0117 = "ExportDisplayDrawingUdaDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0118 = "ExportUpdateSelectedDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0119 = "ExportNumberDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0120 = "ExportUpdateSelectedDrawingMarks();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0121 = "ExportRecreateSelectedDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0122 = "ExportDeleteSelectedDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0123 = "ExportDisplayDrawingCloningDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0124 = "ExportDisplaySnapshotsDialog();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This text and 0126 both take one by-value System.String and return System.Int32. As with
        /// the parameterless texts, the name is what tells them apart.
        /// </summary>
        private static string _signature0125 = "ExportDisplaySnapshotDialogByFileName(System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0126 = "ExportDisplaySnapshotsDialogByGuid(System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0127 = "ExportAddToMasterDrawingCatalog();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0128 = "ExportCopySelectedDrawingsToNewSheet();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0129 = "ExportHighlightGridLine(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0130 = "ExportUnhighlightGridLine(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// Highlight and unhighlight operations come in pairs with matching parameter lists. 0129
        /// and 0130 each take one Int32. This text and 0132 each take two Int32 values, as do 0133
        /// and 0134 below.
        /// </summary>
        private static string _signature0131 = "ExportHighlightPartInView(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The return part is GarlaDor.DrawingInternal.EditMode, the only text in this
        /// class with that return type.
        /// </summary>
        private static string _signature0132 = "ExportUnhighlightPartInView(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0133 = "ExportShowAssociativityPinPushed(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0134 = "ExportShowAssociativityPinUnpushed(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0135 = "ExportFilterDrawingListByParts();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0136 = "ExportSignalDrawingSelectionChanged();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0137 = "ExportSignalDocumentManagerClosed();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The set operation passes IDocumentManagerController by value. Its get partner 0139
        /// passes the same interface type by reference, so the two texts differ in the ref prefix
        /// as well as in the name.
        /// </summary>
        private static string _signature0138 = "ExportSetDocumentManagerController(GarlaDor.DrawingInternal.IDocumentManagerController);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0139 = "ExportGetDocumentManagerController(ref GarlaDor.DrawingInternal.IDocumentManagerController);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0140 = "ExportTryOpenDrawing(System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0141 = "ExportGetNumberOfNonUpToDateObjectsAndPours();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The return part here is GarlaDor.DrawingInternal.EditMode, and the parameter list is
        /// empty.
        /// </summary>
        private static string _signature0142 = "ExportGetEditMode();GarlaDor.DrawingInternal.EditMode;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This text has seven parameters: Int32, String, String, three Booleans, then a
        /// by-reference String. It is the longest parameter list in the class, shared only with
        /// 0144.
        /// </summary>
        private static string _signature0143 = "ExportGetDrawingExportFileName(System.Int32,System.String,System.String,System.Boolean,System.Boolean,System.Boolean,ref System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The Ext form differs from 0143 in its fourth parameter, which is System.Int32 here and
        /// System.Boolean there. The other six parameters match in type and passing mode.
        /// </summary>
        private static string _signature0144 = "ExportGetDrawingExportFileNameExt(System.Int32,System.String,System.String,System.Int32,System.Boolean,System.Boolean,ref System.String);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0145 = "ExportSelectPartsByDrawings();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0146 = "ExportGetDrawingsBySelectedParts(GarlaDor.DrawingInternal.dotClientId_t,System.Boolean,System.Boolean);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// After a by-value Int32 come three System.Byte parameters, the only Byte parameters in
        /// this class.
        /// </summary>
        private static string _signature0147 = "ExportSetColorRgb(System.Int32,System.Byte,System.Byte,System.Byte);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0148 = "ExportSetPenWidth(System.Int32,System.Int32);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0149 = "ExportRefreshColorMode();System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This text returns System.Boolean, unlike most texts in the list, and takes one
        /// by-reference String.
        /// </summary>
        private static string _signature0150 = "ExportGetDrawingReadyForIssuingChangeEvent(ref System.String);System.Boolean;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This name and the one below have no Export or Import prefix, so code reading the name
        /// part cannot count on finding one. Both texts take two by-value Strings and return
        /// System.Boolean.
        /// </summary>
        private static string _signature0151 = "LoadAttributeFileNameToDialogAndApply(System.String,System.String);System.Boolean;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signature0152 = "LoadAttributeFileNameToDialogAndModify(System.String,System.String);System.Boolean;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// This last text passes dotClientId_t by value, the same way as 0060 and 0146, and returns
        /// System.Int32.
        /// </summary>
        private static string _signature0153 = "ExportGetAllColorPaletteFiles(GarlaDor.DrawingInternal.dotClientId_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
    }
}
