/*
 * Holds, for the ICDelegate remoting proxy, a text description of each interface method. There are
 * 506 static string fields, _signature0001 to _signature0506, and each joins three parts with
 * semicolons: the method name with its parameter types, the return type, and the declaring
 * interface. Being static, the strings are set once when the type is initialized and every proxy
 * instance shares them. Each proxy instance also gets its own object array of 626 slots, which
 * starts out all null. The class derives from RemotingProxy and implements ICDelegate, the same
 * interface named in the last part of every string.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using System.Collections;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting;
#line 1 "ModelInternalRemotingProxies.cs"

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
    internal partial class ICDelegateRemotingProxy : RemotingProxy, GarlaDor.ModelInternal.ICDelegate	 {

	    /// <summary>
	    /// Each field holds one call signature as text in three parts split by semicolons: the
	    /// method name with its parameter types in brackets, the return type, and the declaring
	    /// interface. Here that gives the name ExportUIObjectHighlight, one parameter of type
	    /// dotUIModelObjectHighlighter_t passed with ref, the return type System.Int32, and
	    /// GarlaDor.ModelInternal.ICDelegate. Parameter names never appear, only types.
	    /// Each type carries its full namespace, types are separated by a bare comma with no space,
	    /// and ref is followed by exactly one space.
	    /// </summary>
	    private static string _signature0001 = "ExportUIObjectHighlight(ref GarlaDor.ModelInternal.dotUIModelObjectHighlighter_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Splitting any of these strings on the semicolon gives exactly three parts, because no
		/// type name here contains a semicolon. For this field that yields the method part
		/// ExportUIObjectSelect(ref GarlaDor.ModelInternal.dotUIModelObjectSelector_t), then
		/// System.Int32, then GarlaDor.ModelInternal.ICDelegate.
		/// </summary>
		private static string _signature0002 = "ExportUIObjectSelect(ref GarlaDor.ModelInternal.dotUIModelObjectSelector_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportUIObjectPick here and ExportUIObjectsPick on the next line have identical
		/// parameter text, a single ref dotUIPickerWrapper_t, and the same return type. Only the
		/// name, which differs by one letter s, tells the two strings apart.
		/// </summary>
		private static string _signature0003 = "ExportUIObjectPick(ref GarlaDor.ModelInternal.dotUIPickerWrapper_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Like every signature field, this one is static but neither readonly nor const. Assigning
		/// it anywhere in the class would change the text that every proxy instance sees, for as
		/// long as the type stays loaded.
		/// </summary>
		private static string _signature0004 = "ExportUIObjectsPick(ref GarlaDor.ModelInternal.dotUIPickerWrapper_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The method name is everything before the first opening parenthesis, here
		/// ExportTaskObjectAttach. The parameter text runs from that parenthesis to the closing one
		/// just before the first semicolon. No type in these strings contains a parenthesis, so
		/// both positions are unambiguous, even where square brackets appear, as in System.Byte[].
		/// </summary>
		private static string _signature0005 = "ExportTaskObjectAttach(ref GarlaDor.ModelInternal.dotTaskObjectAttacher_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Generic types are spelled in C# source form with angle brackets and full namespaces, for
		/// example
		/// System.Collections.Generic.List&lt;GarlaDor.ModelInternal.dotContourPoint_t&gt;.
		/// Type.FullName for the same type gives the backtick form List`1[[...]] with assembly
		/// details, so text built from reflection type names would not equal these strings.
		/// </summary>
		private static string _signature0006 = "ExportCreatePart(ref GarlaDor.ModelInternal.dotPart_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Create, select and modify forms of one object often share their parameter text.
		/// ExportCreateAssembly here, ExportSelectAssembly in _signature0115 and
		/// ExportModifyAssembly in _signature0147 each take a single ref dotAssembly_t and return
		/// System.Int32, so only the name separates them.
		/// </summary>
		private static string _signature0007 = "ExportCreateAssembly(ref GarlaDor.ModelInternal.dotAssembly_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Nested generics close with two angle brackets in a row, and the whole nested list counts
		/// as one parameter. This string has three parameters and two top-level commas. The final
		/// System.Int32 has no ref, so a parameter passed by value is written as the bare type
		/// name.
		/// </summary>
		private static string _signature0008 = "ExportCreateLoftedPlate(ref GarlaDor.ModelInternal.dotPart_t,ref System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Only the nested list is passed here. In the lofted plate group the last Int32 is passed
		/// by value in create (_signature0008) and modify (_signature0122), but
		/// ExportSelectLoftedPlate in _signature0083 writes it as ref System.Int32, so its
		/// parameter text differs from the other two.
		/// </summary>
		private static string _signature0009 = "ExportValidateLoftedPlate(ref System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Both parameters are by-value System.Int32. Consecutive types are separated by a bare
		/// comma, so the parameter text is exactly System.Int32,System.Int32 with no space
		/// anywhere.
		/// </summary>
		private static string _signature0010 = "ExportCompareObjects(System.Int32,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportCreateBoltGroup, ExportCreateSplitBoltGroup on the next line and
		/// ExportModifyBoltGroup in _signature0124 share the same parameter text and return type.
		/// ExportSelectBoltGroup in _signature0086 takes the two doubles as ref and adds a ref
		/// System.Collections.ArrayList, so its list differs.
		/// </summary>
		private static string _signature0011 = "ExportCreateBoltGroup(System.Double,System.Double,ref GarlaDor.ModelInternal.dotBoltGroup_t,ref System.Collections.Generic.List<System.Double>,ref System.Collections.Generic.List<System.Double>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0012 = "ExportCreateSplitBoltGroup(System.Double,System.Double,ref GarlaDor.ModelInternal.dotBoltGroup_t,ref System.Collections.Generic.List<System.Double>,ref System.Collections.Generic.List<System.Double>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0013 = "ExportCreateBooleanPart(ref GarlaDor.ModelInternal.dotBooleanPart_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0014 = "ExportCreateFittingOrCutPlane(ref GarlaDor.ModelInternal.dotFittingOrCutPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0015 = "ExportCreateEdgeChamfer(ref GarlaDor.ModelInternal.dotEdgeChamfer_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The struct is paired with a ref list of dotContourPoint_t, as in ExportCreatePart. The
		/// select and modify strings, _signature0091 and _signature0129, repeat exactly this
		/// parameter text.
		/// </summary>
		private static string _signature0016 = "ExportCreateSurfaceTreatment(ref GarlaDor.ModelInternal.dotSurfaceTreatment_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0017 = "ExportCreateWeld(ref GarlaDor.ModelInternal.dotWeld_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The rebar objects from _signature0018 to _signature0022 each take one ref struct named
		/// after the object. Their select forms are at _signature0094, _signature0095 and
		/// _signature0100 to _signature0102, and their modify forms at _signature0131 to
		/// _signature0135, with the same parameter text.
		/// </summary>
		private static string _signature0018 = "ExportCreateSingleRebar(ref GarlaDor.ModelInternal.dotSingleRebar_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0019 = "ExportCreateRebarGroup(ref GarlaDor.ModelInternal.dotRebarGroup_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0020 = "ExportCreateRebarMesh(ref GarlaDor.ModelInternal.dotRebarMesh_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0021 = "ExportCreateRebarStrand(ref GarlaDor.ModelInternal.dotRebarStrand_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0022 = "ExportCreateRebarSplice(ref GarlaDor.ModelInternal.dotRebarSplice_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// One struct, dotControlObject_t, leads the plane, polycurve and spline signatures. What
		/// follows it separates the three: nothing for the plane, one ref List of
		/// dotPolycurvePoint_t for the polycurve, or two ref Lists of dotContourPoint_t for the
		/// spline.
		/// </summary>
		private static string _signature0023 = "ExportCreateControlPlane(ref GarlaDor.ModelInternal.dotControlObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0024 = "ExportCreateControlPolycurve(ref GarlaDor.ModelInternal.dotControlObject_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0025 = "ExportCreateControlSpline(ref GarlaDor.ModelInternal.dotControlObject_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0026 = "ExportCreateGridPlane(ref GarlaDor.ModelInternal.dotGridPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0027 = "ExportCreateGrid(ref GarlaDor.ModelInternal.dotGrid_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This name and the one on the next line share the long prefix
		/// ExportCreateReferenceModelObjectAttribute. A prefix test on the name, such as
		/// StartsWith, would match both, while a full equality test on the name tells them apart.
		/// </summary>
		private static string _signature0028 = "ExportCreateReferenceModel(ref GarlaDor.ModelInternal.dotReferenceModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0029 = "ExportCreateReferenceModelObjectAttributeEnumerator(ref GarlaDor.ModelInternal.dotReferenceModelObjectAttributeEnumerator_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0030 = "ExportCreateReferenceModelObjectAttribute(ref GarlaDor.ModelInternal.dotReferenceModelObjectAttribute_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0031 = "ExportCreateTask(ref GarlaDor.ModelInternal.dotTask_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0032 = "ExportCreateTaskDependency(ref GarlaDor.ModelInternal.dotTaskDependency_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0033 = "ExportCreateTaskWorktype(ref GarlaDor.ModelInternal.dotTaskWorktype_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Two ref structs are passed, common attributes first and class attributes second.
		/// ExportSelectLoad in _signature0113 and ExportModifyLoad in _signature0145 take the same
		/// pair in the same order. Swapping the order would give different text.
		/// </summary>
		private static string _signature0034 = "ExportCreateLoad(ref GarlaDor.ModelInternal.dotLoadCommonAttributes_t,ref GarlaDor.ModelInternal.dotLoadClassAttributes_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0035 = "ExportCreateLoadGroup(ref GarlaDor.ModelInternal.dotLoadGroup_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// dotBaseComponent_t is the first parameter in many strings: this one, the help and
		/// default-settings displays, the applied-attribute group from _signature0067 to
		/// _signature0072, select in _signature0116, modify in _signature0148 and load in
		/// _signature0243. Renaming or moving that type changes each of those strings.
		/// </summary>
		private static string _signature0036 = "ExportCreateComponent(ref GarlaDor.ModelInternal.dotBaseComponent_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The bent plate strings from here to _signature0043 begin with two by-value System.Int32
		/// values. Their parameter counts run 3, 3, 4 and 4 from here to _signature0040, then 5, 5
		/// and 6 for the face-based forms, which add two ref dotPolygon_t.
		/// </summary>
		private static string _signature0037 = "ExportCreateBentPlateByParts(System.Int32,System.Int32,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0038 = "ExportCreateBentPlateByPartsAndRadius(System.Int32,System.Int32,System.Double);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0039 = "ExportCreateConicalBentPlateByPartsAndRadiusAperture(System.Int32,System.Int32,System.Double,System.Double);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0040 = "ExportCreateConicalBentPlateByPartsAndTwoRadiuses(System.Int32,System.Int32,System.Double,System.Double);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0041 = "ExportCreateBentPlateByFaces(System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotPolygon_t,ref GarlaDor.ModelInternal.dotPolygon_t,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0042 = "ExportCreateBentPlateByFacesAndRadius(System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotPolygon_t,ref GarlaDor.ModelInternal.dotPolygon_t,System.Double);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0043 = "ExportCreateConicalBentPlateByFacesAndRadiusAperture(System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotPolygon_t,ref GarlaDor.ModelInternal.dotPolygon_t,System.Double,System.Double);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Here ref dotClientId_t comes first and an Int32 follows. In _signature0045 and
		/// _signature0046 the Double values come first and ref dotClientId_t comes last. The text
		/// keeps the parameter order, so the same types in another order make a different string.
		/// </summary>
		private static string _signature0044 = "ExportConnectGeometryTrees(ref GarlaDor.ModelInternal.dotClientId_t,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0045 = "ExportConnectGeometryTreesWithRadius(System.Double,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0046 = "ExportConnectGeometryTreesWithRadiusAperture(System.Double,System.Double,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The points use GarlaDor.Internal.dotPoint_t, while the id list uses
		/// GarlaDor.ModelInternal.dotClientId_t. The text keeps each type in its own
		/// namespace, so moving a type to another namespace would change the string.
		/// </summary>
		private static string _signature0047 = "ExportConnectGeometryTreesByPoints(ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.ModelInternal.dotClientId_t,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has six parameters, like _signature0047, but it puts one by-value Double first and
		/// drops the trailing Int32. _signature0049 adds a second Double, for seven parameters. The
		/// four ref dotPoint_t stay together in each of the three.
		/// </summary>
		private static string _signature0048 = "ExportConnectGeometryTreesByPointsWithRadius(System.Double,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0049 = "ExportConnectGeometryTreesByPointsWithRadiusAperture(System.Double,System.Double,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The strings from _signature0050 to _signature0054 each begin with a by-value
		/// System.Int32 and end with ref dotClientId_t. The name in _signature0051 is
		/// ExportModifyConicalNodeRadiuses and lacks the GeometryTree part that its neighbours
		/// carry, so it has to be matched exactly as written.
		/// </summary>
		private static string _signature0050 = "ExportModifyGeometryTreeCylindricalNodeRadius(System.Int32,System.Double,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0051 = "ExportModifyConicalNodeRadiuses(System.Int32,System.Double,System.Double,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0052 = "ExportModifyGeometryTreeConicalNodeByScale(System.Int32,System.Double,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0053 = "ExportModifyGeometryTreeCylindricalNodeCurveType(System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0054 = "ExportModifyGeometryTreePolygonNode(System.Int32,ref GarlaDor.ModelInternal.dotContour_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This name has no Export prefix, unlike its neighbours. The method part holds the name
		/// exactly as written, so Export is not a fixed part of the format. Other names without it
		/// include RunTqlQuery and most of the names from _signature0261 to _signature0301.
		/// </summary>
		private static string _signature0055 = "ExplodeBentPlate(System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0056 = "ExportSetNewBentPlateRoot(System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0057 = "ExportModifyBendAngle(System.Double,System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0058 = "ExportExtractBentPlateFromComponent(System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0059 = "ExportModifyBendSurfaceNode(System.Int32,System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotContour_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Return types vary. This one is System.Double, the next is
		/// System.Tuple&lt;System.Double,System.Double&gt; and _signature0062 is System.Boolean, so
		/// nothing can assume the middle part is System.Int32.
		/// </summary>
		private static string _signature0060 = "ExportGetBentPlateMinimumRadius(System.Int32);System.Double;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The return type holds a comma inside its angle brackets. Because the three parts are
		/// split on semicolons, that comma stays inside the second part and does not disturb the
		/// split.
		/// </summary>
		private static string _signature0061 = "ExportGetBentPlateMaximumRadiuses(System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Tuple<System.Double,System.Double>;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has six parameters: two by-value Doubles, then three ref dotPoint_t and one ref
		/// dotVector_t. The vector is fifth, between the second and third points. dotPoint_t and
		/// dotVector_t are both written under GarlaDor.Internal.
		/// </summary>
		private static string _signature0062 = "ExportGetSpiralBeamEndPoint(System.Double,System.Double,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotVector_t,ref GarlaDor.Internal.dotPoint_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0063 = "ExportDisplayComponentHelp(ref GarlaDor.ModelInternal.dotBaseComponent_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0064 = "ExportDisplayAutoDefaultSettings(ref GarlaDor.ModelInternal.dotBaseComponent_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// String parameters are written as System.String, never as the C# keyword. In the same way
		/// Int32, Double, Boolean and Object always appear with the System namespace and never as
		/// keyword aliases.
		/// </summary>
		private static string _signature0065 = "ExportStartCustomComponentCreation(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0066 = "ExportStartPluginCreation(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// A string can be passed by reference, as the second parameter is here. The text
		/// System.String with ref in front differs from plain System.String, so the by-value form
		/// in _signature0068 is a different type entry.
		/// </summary>
		private static string _signature0067 = "ExportComponentGetAttributeFileExtension(ref GarlaDor.ModelInternal.dotBaseComponent_t,ref System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0068 = "ExportComponentSaveAppliedAttributes(ref GarlaDor.ModelInternal.dotBaseComponent_t,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0069 = "ExportComponentLoadAndSaveToAppliedAttributes(ref GarlaDor.ModelInternal.dotBaseComponent_t,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Get here and set on the next line share identical parameter text: a ref
		/// dotBaseComponent_t, two ref List&lt;System.Object&gt; and a by-value System.Boolean.
		/// Each returns System.Boolean.
		/// </summary>
		private static string _signature0070 = "ExportComponentGetAppliedAttributes(ref GarlaDor.ModelInternal.dotBaseComponent_t,ref System.Collections.Generic.List<System.Object>,ref System.Collections.Generic.List<System.Object>,System.Boolean);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0071 = "ExportComponentSetAppliedAttributes(ref GarlaDor.ModelInternal.dotBaseComponent_t,ref System.Collections.Generic.List<System.Object>,ref System.Collections.Generic.List<System.Object>,System.Boolean);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0072 = "ExportComponentDeleteAttributes(ref GarlaDor.ModelInternal.dotBaseComponent_t,ref System.Collections.Generic.List<System.String>);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0073 = "ExportValidatePolymesh(System.Int32,ref GarlaDor.ModelInternal.dotPolymesh_t,ref GarlaDor.ModelInternal.dotPolymeshValidateInvalidInfo_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The same type can appear twice in a row, as the two ref dotPolymesh_t do here. Only
		/// their position tells them apart in the text.
		/// </summary>
		private static string _signature0074 = "ExportGetSolidBrep(ref GarlaDor.ModelInternal.dotPolymesh_t,ref GarlaDor.ModelInternal.dotPolymesh_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0075 = "ExportCreatePourBreak(ref GarlaDor.ModelInternal.dotPolymeshObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0076 = "ExportSplitPart(System.Int32,ref GarlaDor.ModelInternal.dotPolymeshObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The word out never appears in any of these strings. Every by-reference parameter,
		/// including this second System.Int32, is written with ref.
		/// </summary>
		private static string _signature0077 = "ExportGetFatherComponent(System.Int32,ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has three by-value System.Int32 values, then three ref dotPoint_t, for six
		/// parameters and five top-level commas.
		/// </summary>
		private static string _signature0078 = "ExportGetPolybeamCoordinateSystem(System.Int32,System.Int32,System.Int32,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Both lists start from dotContourPoint_t. This one outputs GarlaDor.Internal.dotPoint_t,
		/// while ExportCalculateContourPolycurve in _signature0456 outputs
		/// GarlaDor.ModelInternal.dotPolycurvePoint_t, so the second parameter's type and namespace
		/// differ between the two.
		/// </summary>
		private static string _signature0079 = "ExportCalculateContourPolygon(ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0080 = "ExportGetPartLine(ref GarlaDor.ModelInternal.dotPartLine_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// A single ref dotPart_t is used for the geometry-tree forms, here and in
		/// ExportModifyPartWithGeometryTree at _signature0123. The plain part forms add a ref list
		/// of dotContourPoint_t.
		/// </summary>
		private static string _signature0081 = "ExportSelectPartWithGeometryTree(ref GarlaDor.ModelInternal.dotPart_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0082 = "ExportSelectPart(ref GarlaDor.ModelInternal.dotPart_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0083 = "ExportSelectLoftedPlate(ref GarlaDor.ModelInternal.dotPart_t,ref System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>,ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Format and parse of a profile, here and on the next line, take the same single ref
		/// dotProfile_t and return System.Int32.
		/// </summary>
		private static string _signature0084 = "ExportFormatProfile(ref GarlaDor.ModelInternal.dotProfile_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0085 = "ExportParseProfile(ref GarlaDor.ModelInternal.dotProfile_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The last parameter is the non-generic System.Collections.ArrayList, written without
		/// angle brackets. The two leading doubles are ref here, while the create and modify bolt
		/// group strings pass them by value.
		/// </summary>
		private static string _signature0086 = "ExportSelectBoltGroup(ref System.Double,ref System.Double,ref GarlaDor.ModelInternal.dotBoltGroup_t,ref System.Collections.Generic.List<System.Double>,ref System.Collections.Generic.List<System.Double>,ref System.Collections.ArrayList);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Counting commas would miscount the parameters here. The parameter text holds three
		/// commas: one between the two parameters, one inside Dictionary&lt;System.Int32,…&gt; and
		/// one inside Tuple&lt;System.Double,System.Double&gt;. There are only two parameters, so
		/// splitting must skip commas nested in angle brackets. The Dictionary is passed by value.
		/// </summary>
		private static string _signature0087 = "ExportGetBoltedPartsHoleElevations(System.Int32,System.Collections.Generic.Dictionary<System.Int32,System.Tuple<System.Double,System.Double>>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0088 = "ExportSelectBooleanPart(ref GarlaDor.ModelInternal.dotBooleanPart_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0089 = "ExportSelectFittingOrCutPlane(ref GarlaDor.ModelInternal.dotFittingOrCutPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0090 = "ExportSelectEdgeChamfer(ref GarlaDor.ModelInternal.dotEdgeChamfer_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0091 = "ExportSelectSurfaceTreatment(ref GarlaDor.ModelInternal.dotSurfaceTreatment_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0092 = "ExportSelectWeld(ref GarlaDor.ModelInternal.dotWeld_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0093 = "ExportGetWeldGeometry(ref GarlaDor.ModelInternal.dotWeldGeometry_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0094 = "ExportSelectSingleRebar(ref GarlaDor.ModelInternal.dotSingleRebar_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0095 = "ExportSelectRebarGroup(ref GarlaDor.ModelInternal.dotRebarGroup_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The struct name need not echo the method name: ExportSelectRebarBars takes a ref
		/// dotWire_t.
		/// </summary>
		private static string _signature0096 = "ExportSelectRebarBars(ref GarlaDor.ModelInternal.dotWire_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0097 = "ExportGetRebarComplexGeometries(ref GarlaDor.ModelInternal.dotRebarComplexGeometry_t,ref System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// These three lists are typed as System.Collections.Generic.IList, the interface, not
		/// List, and _signature0099 does the same. A List spelling and an IList spelling are
		/// different text.
		/// </summary>
		private static string _signature0098 = "ExportGetRebarPluginData(ref GarlaDor.ModelInternal.dotRebarPluginData_t,ref System.Collections.Generic.IList<System.Double>,ref System.Collections.Generic.IList<System.Double>,ref System.Collections.Generic.IList<System.Double>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0099 = "ExportGetVirtualBarIdentifiersByGuid(ref GarlaDor.Internal.dotIdentifier_t,ref System.Collections.Generic.IList<System.Int32>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0100 = "ExportSelectRebarMesh(ref GarlaDor.ModelInternal.dotRebarMesh_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0101 = "ExportSelectRebarStrand(ref GarlaDor.ModelInternal.dotRebarStrand_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0102 = "ExportSelectRebarSplice(ref GarlaDor.ModelInternal.dotRebarSplice_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0103 = "ExportSelectControlPlane(ref GarlaDor.ModelInternal.dotControlObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0104 = "ExportSelectControlPolycurve(ref GarlaDor.ModelInternal.dotControlObject_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0105 = "ExportSelectControlSpline(ref GarlaDor.ModelInternal.dotControlObject_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0106 = "ExportSelectGridPlane(ref GarlaDor.ModelInternal.dotGridPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0107 = "ExportSelectGrid(ref GarlaDor.ModelInternal.dotGrid_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0108 = "ExportSelectReferenceModel(ref GarlaDor.ModelInternal.dotReferenceModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0109 = "ExportSelectReferenceModelObject(ref GarlaDor.ModelInternal.dotReferenceModelObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0110 = "ExportSelectTask(ref GarlaDor.ModelInternal.dotTask_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0111 = "ExportSelectTaskDependency(ref GarlaDor.ModelInternal.dotTaskDependency_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0112 = "ExportSelectTaskWorktype(ref GarlaDor.ModelInternal.dotTaskWorktype_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0113 = "ExportSelectLoad(ref GarlaDor.ModelInternal.dotLoadCommonAttributes_t,ref GarlaDor.ModelInternal.dotLoadClassAttributes_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0114 = "ExportSelectLoadGroup(ref GarlaDor.ModelInternal.dotLoadGroup_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0115 = "ExportSelectAssembly(ref GarlaDor.ModelInternal.dotAssembly_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0116 = "ExportSelectComponent(ref GarlaDor.ModelInternal.dotBaseComponent_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0117 = "ExportSelectPourObject(ref GarlaDor.ModelInternal.dotPourObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0118 = "ExportSelectPourBreak(ref GarlaDor.ModelInternal.dotPolymeshObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0119 = "ExportSelectPourUnit(ref GarlaDor.ModelInternal.dotPourUnit_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0120 = "ExportModifyPourBreak(ref GarlaDor.ModelInternal.dotPolymeshObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportModifyPart shares its parameter text with ExportCreatePart in _signature0006 and
		/// ExportSelectPart in _signature0082: a ref dotPart_t followed by a ref List of
		/// dotContourPoint_t.
		/// </summary>
		private static string _signature0121 = "ExportModifyPart(ref GarlaDor.ModelInternal.dotPart_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0122 = "ExportModifyLoftedPlate(ref GarlaDor.ModelInternal.dotPart_t,ref System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0123 = "ExportModifyPartWithGeometryTree(ref GarlaDor.ModelInternal.dotPart_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0124 = "ExportModifyBoltGroup(System.Double,System.Double,ref GarlaDor.ModelInternal.dotBoltGroup_t,ref System.Collections.Generic.List<System.Double>,ref System.Collections.Generic.List<System.Double>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0125 = "ExportModifyBooleanPart(ref GarlaDor.ModelInternal.dotBooleanPart_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// RunTqlQuery sits among the modify strings and takes one ref dotUseTql_t. Its name is
		/// kept exactly as written.
		/// </summary>
		private static string _signature0126 = "RunTqlQuery(ref GarlaDor.ModelInternal.dotUseTql_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0127 = "ExportModifyFittingOrCutPlane(ref GarlaDor.ModelInternal.dotFittingOrCutPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0128 = "ExportModifyEdgeChamfer(ref GarlaDor.ModelInternal.dotEdgeChamfer_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0129 = "ExportModifySurfaceTreatment(ref GarlaDor.ModelInternal.dotSurfaceTreatment_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0130 = "ExportModifyWeld(ref GarlaDor.ModelInternal.dotWeld_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0131 = "ExportModifySingleRebar(ref GarlaDor.ModelInternal.dotSingleRebar_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0132 = "ExportModifyRebarGroup(ref GarlaDor.ModelInternal.dotRebarGroup_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0133 = "ExportModifyRebarMesh(ref GarlaDor.ModelInternal.dotRebarMesh_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0134 = "ExportModifyRebarStrand(ref GarlaDor.ModelInternal.dotRebarStrand_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0135 = "ExportModifyRebarSplice(ref GarlaDor.ModelInternal.dotRebarSplice_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0136 = "ExportModifyControlPlane(ref GarlaDor.ModelInternal.dotControlObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0137 = "ExportModifyControlPolycurve(ref GarlaDor.ModelInternal.dotControlObject_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0138 = "ExportModifyControlSpline(ref GarlaDor.ModelInternal.dotControlObject_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0139 = "ExportModifyGridPlane(ref GarlaDor.ModelInternal.dotGridPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0140 = "ExportModifyGrid(ref GarlaDor.ModelInternal.dotGrid_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0141 = "ExportModifyReferenceModel(ref GarlaDor.ModelInternal.dotReferenceModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0142 = "ExportModifyTask(ref GarlaDor.ModelInternal.dotTask_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0143 = "ExportModifyTaskDependency(ref GarlaDor.ModelInternal.dotTaskDependency_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0144 = "ExportModifyTaskWorktype(ref GarlaDor.ModelInternal.dotTaskWorktype_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0145 = "ExportModifyLoad(ref GarlaDor.ModelInternal.dotLoadCommonAttributes_t,ref GarlaDor.ModelInternal.dotLoadClassAttributes_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0146 = "ExportModifyLoadGroup(ref GarlaDor.ModelInternal.dotLoadGroup_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0147 = "ExportModifyAssembly(ref GarlaDor.ModelInternal.dotAssembly_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0148 = "ExportModifyComponent(ref GarlaDor.ModelInternal.dotBaseComponent_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0149 = "ExportModifyPourObject(ref GarlaDor.ModelInternal.dotPourObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0150 = "ExportModifyPourUnit(ref GarlaDor.ModelInternal.dotPourUnit_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The pour unit add and remove strings return System.Boolean, while select and modify of a
		/// pour unit, in _signature0119 and _signature0150, return System.Int32.
		/// </summary>
		private static string _signature0151 = "ExportAddToPourUnit(ref GarlaDor.ModelInternal.dotPourUnit_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0152 = "ExportRemoveFromPourUnit(ref GarlaDor.ModelInternal.dotClientId_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// An empty parameter list is written as () with nothing inside. Splitting empty text on
		/// commas yields one empty element, so a parser has to read () as zero parameters, not as
		/// one parameter with no type.
		/// </summary>
		private static string _signature0153 = "ExportCalculatePourUnits();System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The metadata group from here to _signature0159 mixes return types. Append and delete
		/// return System.Boolean, while add, update and both get forms return System.Int32.
		/// </summary>
		private static string _signature0154 = "ExportAppendMetadata(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0155 = "ExportAddShapeMetadata(System.String,System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0156 = "ExportUpdateShapeMetadata(System.String,System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0157 = "ExportGetShapeMetadataVal(System.String,System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0158 = "ExportGetShapeAllMetadataKeys(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0159 = "ExportDeleteMetadata(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportGetHandlePoints passes dotClientId_t without ref, while ExportSetHandlePoints on
		/// the next line passes it with ref. Its point list uses GarlaDor.Geometry3d.Point
		/// rather than the dotPoint_t struct used elsewhere.
		/// </summary>
		private static string _signature0160 = "ExportGetHandlePoints(GarlaDor.ModelInternal.dotClientId_t,System.String,ref System.Collections.Generic.List<GarlaDor.Geometry3d.Point>);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0161 = "ExportSetHandlePoints(ref GarlaDor.ModelInternal.dotClientId_t,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0162 = "ExportRefreshReferenceFile(ref GarlaDor.ModelInternal.dotReferenceModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0163 = "ExportGetReferenceModelRevisionIds(ref GarlaDor.ModelInternal.dotReferenceModel_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Selecting, removing and setting a reference model revision each begin with two by-value
		/// System.Int32. Only select adds a third parameter, a ref dotReferenceModelRevision_t.
		/// </summary>
		private static string _signature0164 = "ExportSelectReferenceModelRevision(System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotReferenceModelRevision_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0165 = "ExportRemoveReferenceModelRevision(System.Int32,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0166 = "ExportSetAsCurrentRevision(System.Int32,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// A ref dotClientId_t as the only parameter also occurs in ExportGetPointClouds at
		/// _signature0177 and in GetImportedExternalReferenceModels at _signature0263.
		/// </summary>
		private static string _signature0167 = "ExportGetBasePoints(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0168 = "ExportSelectBasePoint(System.String,ref GarlaDor.ModelInternal.dotBasePointData_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0169 = "ExportCreateBasePoint(ref GarlaDor.ModelInternal.dotBasePointData_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0170 = "ExportModifyBasePoint(ref GarlaDor.ModelInternal.dotBasePointData_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0171 = "ExportDeleteBasePoint(ref GarlaDor.ModelInternal.dotBasePointData_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportConvertToBasePoint and ExportConvertFromBasePoint on the next line take the same
		/// System.String and ref dotPoint_t. Because the point is ref, the callee can replace the
		/// caller's point in place.
		/// </summary>
		private static string _signature0172 = "ExportConvertToBasePoint(System.String,ref GarlaDor.Internal.dotPoint_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0173 = "ExportConvertFromBasePoint(System.String,ref GarlaDor.Internal.dotPoint_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0174 = "ExportSetAsCurrentBasePoint(System.String,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0175 = "ExportAttachPointCloud(ref GarlaDor.ModelInternal.dotPointCloud_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0176 = "ExportDetachPointCloud(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0177 = "ExportGetPointClouds(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0178 = "ExportGetPointCloudVisibleInViews(ref GarlaDor.ModelInternal.dotClientId_t,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0179 = "ExportSelectPointCloud(System.String,ref GarlaDor.ModelInternal.dotPointCloud_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0180 = "ExportSetPointCloudVisibility(System.String,System.Int32,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0181 = "ExportDaoFindObject(System.Int32,System.String,System.String,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0182 = "ExportCleanDrawingFiles(System.Boolean,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0183 = "ExportHierarchicDefinition(ref GarlaDor.ModelInternal.dotHierarchicDefinition_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0184 = "ExportHierarchicObject(ref GarlaDor.ModelInternal.dotHierarchicObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0185 = "ExportHierarchicObjectChildrenOperation(ref GarlaDor.ModelInternal.dotHierarchicList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportGetBuildingHierarchyChildObjectGuids here and ExportBuildingHierarchyOperation on
		/// the next line take the same struct, dotBuildingHierarchyOperation_t.
		/// </summary>
		private static string _signature0186 = "ExportGetBuildingHierarchyChildObjectGuids(ref GarlaDor.ModelInternal.dotBuildingHierarchyOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0187 = "ExportBuildingHierarchyOperation(ref GarlaDor.ModelInternal.dotBuildingHierarchyOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0188 = "ExportBuildingHierarchySiteOperation(ref GarlaDor.ModelInternal.dotBuildingHierarchySiteOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Like ExportBuildingSpacesOperation in _signature0193, this adds a ref List of
		/// dotContourPoint_t after its struct. The other hierarchy operations take only their
		/// struct.
		/// </summary>
		private static string _signature0189 = "ExportBuildingHierarchyBuildingOperation(ref GarlaDor.ModelInternal.dotBuildingHierarchyBuildingOperation_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0190 = "ExportBuildingHierarchyStoreyOperation(ref GarlaDor.ModelInternal.dotBuildingHierarchyStoreyOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0191 = "ExportBuildingHierarchyOverrideOperation(ref GarlaDor.ModelInternal.dotBuildingHierarchyOverrideOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0192 = "ExportBuildingHierarchyGetObjectsOperation(ref GarlaDor.ModelInternal.dotBuildingHierarchyGetObjectsOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0193 = "ExportBuildingSpacesOperation(ref GarlaDor.ModelInternal.dotBuildingSpacesSpaceOperation_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// dotIdentifier_t is written under GarlaDor.Internal, not GarlaDor.ModelInternal, in every
		/// string where it appears.
		/// </summary>
		private static string _signature0194 = "ExportDeleteObject(ref GarlaDor.Internal.dotIdentifier_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// dotEnumerator_t is passed by ref here alone. In ExportGetSnapshotFromDatabase at
		/// _signature0198 it is followed by a by-value System.Boolean.
		/// </summary>
		private static string _signature0195 = "ExportEnumerateObjects(ref GarlaDor.ModelInternal.dotEnumerator_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0196 = "ExportSetStringPropertyToDatabase(ref GarlaDor.ModelInternal.dotStringProperty_t,ref System.Collections.Generic.List<System.String>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0197 = "ExportGetStringPropertyFromDatabase(ref GarlaDor.ModelInternal.dotStringProperty_t,ref System.Collections.Generic.List<System.String>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The return type is a generic serialization wrapper from a namespace outside GarlaDor,
		/// around List&lt;GarlaDor.Model.ModelObject&gt;. It uses GarlaDor.Model, not
		/// ModelInternal. _signature0198, _signature0199 and _signature0200 share this same return
		/// text.
		/// </summary>
		private static string _signature0198 = "ExportGetSnapshotFromDatabase(ref GarlaDor.ModelInternal.dotEnumerator_t,System.Boolean);Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>>;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0199 = "ExportFetchFromDatabase(ref System.Collections.Generic.List<System.String>,System.Boolean);Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>>;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This differs from the previous string only in the name and the list element,
		/// System.Int32 instead of System.String. Both take a trailing by-value System.Boolean.
		/// </summary>
		private static string _signature0200 = "ExportFetchFromDatabaseWithIds(ref System.Collections.Generic.List<System.Int32>,System.Boolean);Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>>;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Three nested Lists end with three closing angle brackets in a row. The parameter text
		/// has five parameters and four top-level commas, with no commas inside the brackets.
		/// </summary>
		private static string _signature0201 = "ExportGetSolidSerialized(ref GarlaDor.ModelInternal.dotSolid_t,ref System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>>>,ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>,ref System.Collections.Generic.List<System.Int32>,ref System.Collections.Generic.List<System.Int32>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0202 = "ExportGetSolidMerged(ref GarlaDor.ModelInternal.dotSolid_t,ref GarlaDor.ModelInternal.dotPolymesh_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This begins with two ref dotSolid_t and repeats the point list and the two Int32 lists a
		/// second time. That gives nine parameters, against five in _signature0201.
		/// </summary>
		private static string _signature0203 = "ExportGetCutSolidSerialized(ref GarlaDor.ModelInternal.dotSolid_t,ref GarlaDor.ModelInternal.dotSolid_t,ref System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>>>,ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>,ref System.Collections.Generic.List<System.Int32>,ref System.Collections.Generic.List<System.Int32>,ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>,ref System.Collections.Generic.List<System.Int32>,ref System.Collections.Generic.List<System.Int32>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0204 = "ExportGetSolid(ref GarlaDor.ModelInternal.dotSolid_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0205 = "ExportGetIntersectionSolid(ref GarlaDor.ModelInternal.dotIntersectionSolid_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0206 = "ExportGetIntersectionPoints(ref GarlaDor.ModelInternal.dotIntersectionPoints_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0207 = "ExportCommitChanges(ref GarlaDor.ModelInternal.dotModelCommit_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0208 = "ExportRunOrStopClashCheck(System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has five by-value parameters, four System.Int32 with one System.Double in fourth
		/// place, and no ref.
		/// </summary>
		private static string _signature0209 = "ExportRunClashCheckWithOptions(System.Int32,System.Int32,System.Int32,System.Double,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0210 = "ExportGetIntersectionBoundingBoxes(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0211 = "ExportGetDetectedClash(ref GarlaDor.ModelInternal.dotClash_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0212 = "ExportGetNumberOfClashes(ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Three ref values are passed, two System.String and one System.Boolean.
		/// ExportGetTrackEvent on the next line takes three ref System.String.
		/// </summary>
		private static string _signature0213 = "ExportGetCommandStatus(ref System.String,ref System.String,ref System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0214 = "ExportGetTrackEvent(ref System.String,ref System.String,ref System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0215 = "ExportGetViewIdFromCameraChangedEvent(ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has one ref dotIdentifier_t followed by four ref System.Int32, for five parameters.
		/// </summary>
		private static string _signature0216 = "ExportGetCommitData(ref GarlaDor.Internal.dotIdentifier_t,ref System.Int32,ref System.Int32,ref System.Int32,ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0217 = "ExportGetDotType(ref GarlaDor.ModelInternal.dotModelObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0218 = "ExportGetPartMark(ref GarlaDor.ModelInternal.dotPartMark_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0219 = "ExportGetCoordinateSystem(ref GarlaDor.ModelInternal.dotModelObject_t,ref GarlaDor.Internal.dotCoordinateSystem_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Setting, testing and deleting a user-defined assembly coordinate system, here and on the
		/// next two lines, all begin with ref dotAssembly_t. Only set adds a ref
		/// dotCoordinateSystem_t from GarlaDor.Internal.
		/// </summary>
		private static string _signature0220 = "ExportSetUserDefinedAssemblyCoordSys(ref GarlaDor.ModelInternal.dotAssembly_t,ref GarlaDor.Internal.dotCoordinateSystem_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0221 = "ExportHasUserDefinedAssemblyCoordSys(ref GarlaDor.ModelInternal.dotAssembly_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0222 = "ExportDeleteUserDefinedAssemblyCoordSys(ref GarlaDor.ModelInternal.dotAssembly_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Get and set of a plane share a single ref dotPlane_t. The transformation plane pair on
		/// the next two lines does the same with dotTransformationPlane_t.
		/// </summary>
		private static string _signature0223 = "ExportGetPlane(ref GarlaDor.ModelInternal.dotPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0224 = "ExportSetPlane(ref GarlaDor.ModelInternal.dotPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0225 = "ExportGetTransformationPlane(ref GarlaDor.ModelInternal.dotTransformationPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0226 = "ExportSetTransformationPlane(ref GarlaDor.ModelInternal.dotTransformationPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This list holds GarlaDor.Model.ContourPoint, not the dotContourPoint_t struct from
		/// GarlaDor.ModelInternal that other contour lists use. The two spellings are different
		/// text.
		/// </summary>
		private static string _signature0227 = "ExportGetPointInputChangedEvent(ref System.Collections.Generic.List<GarlaDor.Model.ContourPoint>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0228 = "ExportStartPolyLineInputGeometry(ref GarlaDor.ModelInternal.dotInputGeometry_t,ref System.Collections.Generic.List<GarlaDor.Model.ContourPoint>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0229 = "ExportSetProperty(ref GarlaDor.ModelInternal.dotSetProperty_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The list is passed by value here, while ExportSetProperty above takes a single
		/// dotSetProperty_t with ref.
		/// </summary>
		private static string _signature0230 = "ExportSetProperties(System.Collections.Generic.List<GarlaDor.ModelInternal.dotSetProperty_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0231 = "ExportGetAllReportProperties(ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotGetProperties_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has a ref dotGetProperties_t, then two ref List&lt;System.Object&gt;, the same pair
		/// of object lists as in the component attribute strings.
		/// </summary>
		private static string _signature0232 = "ExportGetAllProperties(ref GarlaDor.ModelInternal.dotGetProperties_t,ref System.Collections.Generic.List<System.Object>,ref System.Collections.Generic.List<System.Object>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0233 = "ExportGetProperties(ref GarlaDor.ModelInternal.dotGetProperties_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// dotModelInfo_t is also the only parameter of ExportGetDataBaseVersionInfoFromModel at
		/// _signature0384 and ExportCreateNewModel at _signature0386.
		/// </summary>
		private static string _signature0234 = "ExportGetSetModelInfo(ref GarlaDor.ModelInternal.dotModelInfo_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0235 = "ExportGetProjectInfo(ref GarlaDor.ModelInternal.dotProjectInfo_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0236 = "ExportModifyProjectInfo(ref GarlaDor.ModelInternal.dotProjectInfo_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0237 = "ExportGetFabricatorProject(ref GarlaDor.ModelInternal.dotFabricatorProject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0238 = "ExportModifyFabricatorProject(ref GarlaDor.ModelInternal.dotFabricatorProject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0239 = "ExportInitializeComponentStacks();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0240 = "ExportAddComponentAttributeToStack(ref GarlaDor.ModelInternal.dotComponentAttribute_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0241 = "ExportAddComponentInputToStack(ref GarlaDor.ModelInternal.dotComponentInputObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0242 = "ExportGetComponentInput(ref GarlaDor.ModelInternal.dotComponentInputObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0243 = "ExportLoadComponentAttributes(ref GarlaDor.ModelInternal.dotBaseComponent_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0244 = "ExportGetComponentAttribute(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotComponentAttribute_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The numbering strings begin with ref dotNumberingQuery_t here, followed on the next line
		/// by an empty parameter list, then two that take ref dotIdentifier_t parameters.
		/// </summary>
		private static string _signature0245 = "ExportGetNumberingUpToDate(ref GarlaDor.ModelInternal.dotNumberingQuery_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0246 = "ExportGetIsNumberingAllowed();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0247 = "ExportGetSimilarNumberedObjects(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0248 = "ExportNumGetObjectsTransformation(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.Internal.dotCoordinateSystem_t,ref GarlaDor.Internal.dotCoordinateSystem_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0249 = "ExportCreateReport(ref GarlaDor.ModelInternal.dotCreateReportFromModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0250 = "ExportDisplayReport(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0251 = "ExportDisplayPrompt(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0252 = "ExportGetAttributeFiles(ref GarlaDor.ModelInternal.dotGetAttributeFiles_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0253 = "ExportGetAttributeFilesWithPrefix(ref GarlaDor.ModelInternal.dotGetAttributeFiles_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Both this and the next string take dotTryGetSubdirectoryFromFileName_t and return
		/// System.Boolean. They share the parameter text but differ in name.
		/// </summary>
		private static string _signature0254 = "ExportTryGetSubdirectoryFromFileName(ref GarlaDor.ModelInternal.dotTryGetSubdirectoryFromFileName_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0255 = "ExportSetAttributeFileSubdirectory(ref GarlaDor.ModelInternal.dotTryGetSubdirectoryFromFileName_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0256 = "ExportClearAttributeFileCache();System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0257 = "ExportWriteToSessionLog(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0258 = "ExportWriteErrorToSessionLog(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportCreateNC and ExportCreateNCStructure on the next line both start with ref
		/// dotCreateNCFromModel_t. The structure form adds six more ref parameters.
		/// </summary>
		private static string _signature0259 = "ExportCreateNC(ref GarlaDor.ModelInternal.dotCreateNCFromModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The six types after the first have no _t suffix, unlike most struct names here, and must
		/// be written exactly so. There are seven parameters in all.
		/// </summary>
		private static string _signature0260 = "ExportCreateNCStructure(ref GarlaDor.ModelInternal.dotCreateNCFromModel_t,ref GarlaDor.ModelInternal.dotDstvHeader,ref GarlaDor.ModelInternal.dotDstvContours,ref GarlaDor.ModelInternal.dotDstvHoles,ref GarlaDor.ModelInternal.dotDstvMarks,ref GarlaDor.ModelInternal.dotDstvBentLines,ref GarlaDor.ModelInternal.dotDstvNumerations);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// From here the names mostly drop the Export prefix. This name reads Refence, unlike
		/// Reference in the names around it. An ordinal match on the name needs this exact
		/// spelling.
		/// </summary>
		private static string _signature0261 = "ImportExternalRefenceModel(ref GarlaDor.ModelInternal.dotExternalReferenceModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0262 = "GetOverlayModel(System.String,ref GarlaDor.ModelInternal.dotExternalReferenceModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0263 = "GetImportedExternalReferenceModels(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0264 = "RemoveExternalReferenceModel(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0265 = "ShowExternalReferenceModel(System.String,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0266 = "HideExternalReferenceModel(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0267 = "SetExternalReferenceModelObjectVisibilities(System.String,System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0268 = "SelectObjectsInExternalReferenceModel(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0269 = "ZoomToExternalReferenceModel(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0270 = "ZoomViewToExternalReferenceModel(System.String,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0271 = "SetSelectedExternalReferenceModel(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0272 = "GetExternalReferenceModelLayers(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0273 = "SetExternalReferenceModelLayerVisibilities(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The model name comes first, then four by-value System.Double and a trailing ref
		/// dotClientId_t, for six parameters.
		/// </summary>
		private static string _signature0274 = "SetExternalReferenceModelObjectColoring(System.String,System.Double,System.Double,System.Double,System.Double,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0275 = "ResetExternalReferenceModelColoring(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has eight by-value parameters: two System.String, four System.Int32 and two
		/// System.String, with no ref. StopExternalReferenceModelChangeDetection on the next line
		/// takes none.
		/// </summary>
		private static string _signature0276 = "StartExternalReferenceModelChangeDetection(System.String,System.String,System.Int32,System.Int32,System.Int32,System.Int32,System.String,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0277 = "StopExternalReferenceModelChangeDetection();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0278 = "GetExternalReferenceModelSelections(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0279 = "GetOverlayModelSelectedEntityGuids(System.String,ref System.Collections.Generic.List<System.String>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0280 = "SelectObjectsFromModel(System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0281 = "LaunchExternalReferenceModelComparisonTolerancesDialog();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0282 = "LaunchExternalReferenceModelComparisonSetsDialog();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0283 = "GetExternalReferenceModelComparisonTolerances(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0284 = "GetExternalReferenceModelComparisonSets(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0285 = "ChangeDetectionInitInProgress();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0286 = "CancelChangeDetectionInit();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0287 = "GetExternalReferenceModelPath(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0288 = "GetHiddenExternalObjects(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0289 = "GetOverlayModelHiddenEntityGuids(System.String,ref System.Collections.Generic.List<System.String>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0290 = "GetExternalReferenceModelEntitiesCount(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The two guid conversions, here and on the next line, share parameter text: a
		/// System.String and a ref dotClientId_t. Only the name gives the direction.
		/// </summary>
		private static string _signature0291 = "ConvertTsGuidToIfcGuid(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0292 = "ConvertIfcGuidToTsGuid(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// These mirror each other. Each takes a model name, an input list by value and a result
		/// list by ref. The element types swap between System.String and System.Int32.
		/// </summary>
		private static string _signature0293 = "GetOverlayModelEntityIdsFromIfcGuids(System.String,System.Collections.Generic.List<System.String>,ref System.Collections.Generic.List<System.Int32>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0294 = "GetOverlayModelEntitiesIfcGuidsFromIds(System.String,System.Collections.Generic.List<System.Int32>,ref System.Collections.Generic.List<System.String>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0295 = "GetReferenceModelObjectAttributes(System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This is a model name followed by two ref System.String.
		/// </summary>
		private static string _signature0296 = "GetOverlayModelTCIdAndVersionId(System.String,ref System.String,ref System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0297 = "GetAllowedReferenceModelFileExtensions(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0298 = "GetReferenceModelObjectFaces(System.Int32,ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0299 = "IsValidProfile(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0300 = "ImportBuildingHierarchyDataFromReferenceModel(System.String,System.Int32,System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has seven parameters: two System.String, a ref dotClientId_t, a ref
		/// dotSemanticConversionSettings_t and three by-value System.Double.
		/// </summary>
		private static string _signature0301 = "ImportSemantic(System.String,System.String,ref GarlaDor.ModelInternal.dotClientId_t,ref GarlaDor.ModelInternal.dotSemanticConversionSettings_t,System.Double,System.Double,System.Double);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// GarlaDor.Model.Internal in the callback type and GarlaDor.ModelInternal
		/// in the struct type differ only by one dot, and both spellings appear in this same
		/// string. The callback is an interface type passed by value, as are the other callback
		/// interfaces further down.
		/// </summary>
		private static string _signature0302 = "ExportModel(System.String,System.String,System.String,System.String,System.String,System.Int32,ref GarlaDor.ModelInternal.dotCreateTrimBimFromModel_t,GarlaDor.Model.Internal.IProgressReportCallback);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0303 = "ConvertReferenceModels();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0304 = "CreateExportObjectList(System.String,System.Boolean,ref GarlaDor.ModelInternal.dotExportSelectionInfo_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The strings at _signature0305 and _signature0307 to _signature0309 each take one ref
		/// struct whose name ends in FromModel_t. _signature0306 between them takes two
		/// System.String instead.
		/// </summary>
		private static string _signature0305 = "ExportCreateIFC(ref GarlaDor.ModelInternal.dotCreateIFCFromModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0306 = "ConvertIFC4toSemantic(System.String,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0307 = "ExportCreateRevit(ref GarlaDor.ModelInternal.dotCreateRevitFromModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0308 = "ExportCreateDgn(ref GarlaDor.ModelInternal.dotCreateDgnFromModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0309 = "ExportCreateDwg(ref GarlaDor.ModelInternal.dotCreateDwgFromModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// dotIdentifier_t is passed by value here. Elsewhere it carries ref, as in _signature0194
		/// and _signature0318.
		/// </summary>
		private static string _signature0310 = "GetDSTVCoordinateSystem(GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.Internal.dotCoordinateSystem_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0311 = "ExportRunMacro(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0312 = "IsMacroRunning();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0313 = "ExportSaveAsWebModel(ref GarlaDor.ModelInternal.dotSaveAsWebModel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0314 = "ExportConvertPartToItem(System.Int32,ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0315 = "ExportCreateShapeFromGeometry(System.Int32,ref System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0316 = "ExportManipulateObject(ref GarlaDor.ModelInternal.dotManipulateObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportObjectsMatchToFilter takes a ref dotClientId_t, and ExportObjectMatchesToFilter on
		/// the next line a ref dotIdentifier_t. Both take a by-value filter string second.
		/// </summary>
		private static string _signature0317 = "ExportObjectsMatchToFilter(ref GarlaDor.ModelInternal.dotClientId_t,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0318 = "ExportObjectMatchesToFilter(ref GarlaDor.Internal.dotIdentifier_t,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0319 = "ExportInitFilterCache();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0320 = "ExportClearFilterCache();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0321 = "ExportProgressBarOperation(ref GarlaDor.ModelInternal.dotProgressBar_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0322 = "ExportDrawTemporaryText(ref GarlaDor.ModelInternal.dotDrawText_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0323 = "ExportDrawTemporaryTextToView(ref GarlaDor.ModelInternal.dotDrawText_t,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0324 = "ExportDrawTemporaryPolyLine(ref GarlaDor.ModelInternal.dotDrawPolyLine_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Drawing a polyline with an id uses dotGraphicPolyLine_t, while the plain polyline string
		/// above uses dotDrawPolyLine_t.
		/// </summary>
		private static string _signature0325 = "ExportDrawTemporaryPolyLineWithId(ref GarlaDor.ModelInternal.dotGraphicPolyLine_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0326 = "ExportRemoveTemporaryGraphicsObjects(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0327 = "ExportDrawTemporaryPolygonSurface(ref GarlaDor.ModelInternal.dotDrawPolygonSurface_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0328 = "ExportSetObjectPhase(ref GarlaDor.ModelInternal.dotPhase_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0329 = "ExportSetGetPhaseProperty(ref GarlaDor.ModelInternal.dotSetGetProperty_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0330 = "ExportGetObjectPhase(ref GarlaDor.ModelInternal.dotPhase_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0331 = "ExportGetObjectLastModified(ref GarlaDor.Internal.dotIdentifier_t,ref System.Int32,ref System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0332 = "ExportGetObjectNumberedStatus(ref GarlaDor.Internal.dotIdentifier_t,ref System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0333 = "ExportGetPhaseNumbers(ref GarlaDor.ModelInternal.dotPhaseNumbers_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0334 = "ExportGetModificationStamp(ref GarlaDor.ModelInternal.dotModificationStamp_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0335 = "ExportInsertView(System.Int32,System.Int32,ref GarlaDor.ModelInternal.dotView_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0336 = "ExportInsertViewByStandardFile(System.String,ref GarlaDor.ModelInternal.dotView_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0337 = "ExportModifyView(ref GarlaDor.ModelInternal.dotView_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0338 = "ExportSelectView(ref GarlaDor.ModelInternal.dotView_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0339 = "ExportGetViews(ref GarlaDor.ModelInternal.dotViewSelector_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0340 = "ExportGetCurrentView(ref GarlaDor.ModelInternal.dotView_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0341 = "ExportGetActiveView(ref GarlaDor.ModelInternal.dotView_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0342 = "ExportGetViewPointFromCurrentView(ref GarlaDor.Internal.dotPoint_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0343 = "ExportSetRepresentation(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0344 = "ExportViewHideUnselected(System.Boolean,System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Creating, deleting and modifying a clip plane, in _signature0347 to _signature0349,
		/// share the parameter text ref dotView_t, ref dotClipPlane_t. This string uses
		/// dotGetClipPlanes_t as its second type.
		/// </summary>
		private static string _signature0345 = "ExportGetClipPlanes(ref GarlaDor.ModelInternal.dotView_t,ref GarlaDor.ModelInternal.dotGetClipPlanes_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0346 = "ExportGetObjectExtremaBoxData(ref GarlaDor.ModelInternal.dotGetObjectExtremaBoxData_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0347 = "ExportCreateClipPlane(ref GarlaDor.ModelInternal.dotView_t,ref GarlaDor.ModelInternal.dotClipPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0348 = "ExportDeleteClipPlane(ref GarlaDor.ModelInternal.dotView_t,ref GarlaDor.ModelInternal.dotClipPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0349 = "ExportModifyClipPlane(ref GarlaDor.ModelInternal.dotView_t,ref GarlaDor.ModelInternal.dotClipPlane_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0350 = "ExportSetTransformPlaneAsWorkFloor();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// dotTemporaryStatesEnum has no _t suffix and is still passed with ref.
		/// </summary>
		private static string _signature0351 = "ExportSetTemporaryState(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotTemporaryStatesEnum);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0352 = "ExportSetTemporaryStates(ref GarlaDor.ModelInternal.dotSetTemporaryStates_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The _FAST suffix is part of the name. This variant adds a ref
		/// List&lt;GarlaDor.Identifier&gt; in front of the same dotSetTemporaryStates_t
		/// that ExportSetTemporaryStates takes alone. It uses the Identifier class, not the
		/// dotIdentifier_t struct.
		/// </summary>
		private static string _signature0353 = "ExportSetTemporaryStates_FAST(ref System.Collections.Generic.List<GarlaDor.Identifier>,ref GarlaDor.ModelInternal.dotSetTemporaryStates_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0354 = "ExportSetTemporaryColor(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotColor_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0355 = "ExportGetTemporaryColor(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotColor_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0356 = "ExportSetTemporaryColors(ref GarlaDor.ModelInternal.dotSetTemporaryColors_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0357 = "ExportGetTemporaryColors(ref GarlaDor.ModelInternal.dotGetTemporaryColors_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Setting and resetting temporary visibility, here and on the next line, take the same
		/// dotSetTemporaryStates_t as ExportSetTemporaryStates in _signature0352.
		/// </summary>
		private static string _signature0358 = "ExportSetTemporaryVisibility(ref GarlaDor.ModelInternal.dotSetTemporaryStates_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0359 = "ExportResetTemporaryVisibility(ref GarlaDor.ModelInternal.dotSetTemporaryStates_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This pairs with ExportSetTemporaryColors in the same way: a ref
		/// List&lt;GarlaDor.Identifier&gt; comes first, then the same struct.
		/// </summary>
		private static string _signature0360 = "ExportSetTemporaryColors_FAST(ref System.Collections.Generic.List<GarlaDor.Identifier>,ref GarlaDor.ModelInternal.dotSetTemporaryColors_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0361 = "ExportClearTemporaryState(ref GarlaDor.Internal.dotIdentifier_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0362 = "ExportClearTemporaryColor(ref GarlaDor.Internal.dotIdentifier_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0363 = "ExportClearAllTemporaryStates();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0364 = "ExportUnhideParts();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Get and set of a view camera share the parameter text ref dotView_t, ref dotCamera_t.
		/// </summary>
		private static string _signature0365 = "ExportGetViewCamera(ref GarlaDor.ModelInternal.dotView_t,ref GarlaDor.ModelInternal.dotCamera_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0366 = "ExportSetViewCamera(ref GarlaDor.ModelInternal.dotView_t,ref GarlaDor.ModelInternal.dotCamera_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// ExportAllowAutoSave and the two change-manager strings that follow each take a single
		/// by-value System.Boolean.
		/// </summary>
		private static string _signature0367 = "ExportAllowAutoSave(System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0368 = "ExportChangeManagerAllowSave(System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0369 = "ExportChangeManagerAllowNumbering(System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0370 = "ExportShadowArea(ref GarlaDor.ModelInternal.dotAreaPolygons_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0371 = "ExportShadowAreaComplement(ref GarlaDor.ModelInternal.dotAreaPolygons_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0372 = "ExportGetColorRepresentationForObject(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.ModelInternal.dotColor_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0373 = "ExportGetReferenceModelObjectByExternalGuid(System.Int32,ref GarlaDor.Internal.dotIdentifier_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0374 = "ExportCheckObject1ModifiedAfterObject2(ref GarlaDor.Internal.dotIdentifier_t,ref GarlaDor.Internal.dotIdentifier_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0375 = "ExportObjectIncludedToCopyOrMoveOperation(ref GarlaDor.Internal.dotIdentifier_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0376 = "ExportObjectsIncludedToCopyOrMoveOperation(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The struct here is GarlaDor.Internal.dotGetAdvancedOption_t, under Internal, and its
		/// name says Get although the method name says Set. Both are kept as written.
		/// </summary>
		private static string _signature0377 = "ExportSetAdvancedOption(ref GarlaDor.Internal.dotGetAdvancedOption_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0378 = "ExportGetBeamPositioningBox(ref GarlaDor.ModelInternal.dotBeamPositioningBox_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0379 = "GrdrShowPreviewDrawing(System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0380 = "ExportDasStartCommand(System.String,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0381 = "ExportDasStartAction(System.String,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0382 = "ExportSaveOperation(ref GarlaDor.ModelInternal.dotSaveOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0383 = "ExportUndoOperation(ref GarlaDor.ModelInternal.dotUndoOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0384 = "ExportGetDataBaseVersionInfoFromModel(ref GarlaDor.ModelInternal.dotModelInfo_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0385 = "ExportBhMoveObjects(ref GarlaDor.ModelInternal.dotClientId_t,ref GarlaDor.Internal.dotPoint_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0386 = "ExportCreateNewModel(ref GarlaDor.ModelInternal.dotModelInfo_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0387 = "ExportSharingOperation(ref GarlaDor.ModelInternal.dotSharingOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0388 = "ExportModel2Operation(ref GarlaDor.ModelInternal.dotModel2Operation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0389 = "ExportExternalDrawOperation(ref GarlaDor.ModelInternal.dotExternalDrawOperation_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0390 = "ExportTranslateLabel(ref GarlaDor.ModelInternal.dotTranslateLabel_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The Export and Import list handlers come in six pairs from here to _signature0402: Int,
		/// Double, String, Path, Point and Edge. Each pair sits on adjacent fields and shares one
		/// ref dotnet…List_t struct.
		/// </summary>
		private static string _signature0391 = "ExportIntListHandler(ref GarlaDor.ModelInternal.dotnetIntList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0392 = "ImportIntListHandler(ref GarlaDor.ModelInternal.dotnetIntList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0393 = "ExportDoubleListHandler(ref GarlaDor.ModelInternal.dotnetDoubleList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0394 = "ImportDoubleListHandler(ref GarlaDor.ModelInternal.dotnetDoubleList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0395 = "ExportStringListHandler(ref GarlaDor.ModelInternal.dotnetStringList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0396 = "ImportStringListHandler(ref GarlaDor.ModelInternal.dotnetStringList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0397 = "ExportPathListHandler(ref GarlaDor.ModelInternal.dotnetPathList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0398 = "ImportPathListHandler(ref GarlaDor.ModelInternal.dotnetPathList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0399 = "ExportPointListHandler(ref GarlaDor.ModelInternal.dotnetPointList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0400 = "ImportPointListHandler(ref GarlaDor.ModelInternal.dotnetPointList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0401 = "ExportEdgeListHandler(ref GarlaDor.ModelInternal.dotnetEdgeList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0402 = "ImportEdgeListHandler(ref GarlaDor.ModelInternal.dotnetEdgeList_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0403 = "ExportGetModificationStampGuid(ref System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0404 = "ExportGetWriteOutStampGuid(ref System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Create, modify and select of a rebar set, here and on the next two lines, share
		/// identical six-parameter text. The additions from _signature0408 to _signature0410 share
		/// a three-parameter text of their own.
		/// </summary>
		private static string _signature0405 = "ExportCreateRebarSet(ref GarlaDor.ModelInternal.dotRebarSet_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotLegFace_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotGuideline_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingZone_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingElement_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0406 = "ExportModifyRebarSet(ref GarlaDor.ModelInternal.dotRebarSet_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotLegFace_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotGuideline_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingZone_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingElement_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0407 = "ExportSelectRebarSet(ref GarlaDor.ModelInternal.dotRebarSet_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotLegFace_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotGuideline_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingZone_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingElement_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0408 = "ExportCreateRebarSetAddition(ref GarlaDor.ModelInternal.dotRebarSetAddition_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotLegFace_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0409 = "ExportModifyRebarSetAddition(ref GarlaDor.ModelInternal.dotRebarSetAddition_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotLegFace_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0410 = "ExportSelectRebarSetAddition(ref GarlaDor.ModelInternal.dotRebarSetAddition_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotLegFace_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0411 = "ExportGetSetModstamp(ref GarlaDor.ModelInternal.dotModStamp_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0412 = "ExportModStampCompare(ref GarlaDor.ModelInternal.dotModStampCompare_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0413 = "ExportCreateRebarPropertyStrip(ref GarlaDor.ModelInternal.dotRebarPropertyStrip_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingElement_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0414 = "ExportModifyRebarPropertyStrip(ref GarlaDor.ModelInternal.dotRebarPropertyStrip_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingElement_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0415 = "ExportSelectRebarPropertyStrip(ref GarlaDor.ModelInternal.dotRebarPropertyStrip_t,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotSpacingElement_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0416 = "ExportCreateRebarEndDetailStrip(ref GarlaDor.ModelInternal.dotRebarEndDetailStrip_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0417 = "ExportModifyRebarEndDetailStrip(ref GarlaDor.ModelInternal.dotRebarEndDetailStrip_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0418 = "ExportSelectRebarEndDetailStrip(ref GarlaDor.ModelInternal.dotRebarEndDetailStrip_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0419 = "ExportCreateRebarSplitter(ref GarlaDor.ModelInternal.dotRebarSplitter_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0420 = "ExportModifyRebarSplitter(ref GarlaDor.ModelInternal.dotRebarSplitter_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0421 = "ExportSelectRebarSplitter(ref GarlaDor.ModelInternal.dotRebarSplitter_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0422 = "ExportSingleRebarGetRebarSet(System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0423 = "ExportGetShapeMetadata(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0424 = "ExportCreateSurfaceObject(ref GarlaDor.ModelInternal.dotSurfaceObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0425 = "ExportSelectSurfaceObject(ref GarlaDor.ModelInternal.dotSurfaceObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0426 = "ExportModifySurfaceObject(ref GarlaDor.ModelInternal.dotSurfaceObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0427 = "ExportCreateLegSurfaceObject(ref GarlaDor.ModelInternal.dotLegSurfaceObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0428 = "ExportSelectLegSurfaceObject(ref GarlaDor.ModelInternal.dotLegSurfaceObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0429 = "ExportModifyLegSurfaceObject(ref GarlaDor.ModelInternal.dotLegSurfaceObject_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0430 = "ExportCreateSurfaceByFace(ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0431 = "ExportCreateSurfaceByFaceAndAttrib(ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,System.Int32,System.String,System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0432 = "ExportCreateLegSurfaceByFace(ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t,System.Int32,System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The return type is a generic List&lt;System.Int32&gt;, so the second part contains angle
		/// brackets, like the Tuple return in _signature0061.
		/// </summary>
		private static string _signature0433 = "ExportGetAssociateSurfaces(System.Int32);System.Collections.Generic.List<System.Int32>;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0434 = "ExportGetParentObject(System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0435 = "ExportGetAssemblyId(System.Int32,ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0436 = "ExportGetObjectAssemblyPrimary(System.Int32,ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0437 = "ExportGetSurfaceGeometryType(System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0438 = "ExportSelectConversionLink(ref GarlaDor.ModelInternal.dotConversionLink_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0439 = "ExportCreateConversionLink(ref GarlaDor.ModelInternal.dotConversionLink_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0440 = "ExportDeleteConversionLink(ref GarlaDor.ModelInternal.dotConversionLink_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0441 = "ExportGetDatabaseVersion(ref System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0442 = "ExportRunDataRetrieverCommand(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0443 = "ExportFingerprint(ref GarlaDor.ModelInternal.dotPolymesh_t,ref System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0444 = "ExportCompareFingerprints(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This list mixes GarlaDor.Geometry3d.Point, ModelInternal.GraphicLine,
		/// Model.UI.GraphicPolyLine, ModelInternal.GraphicFace and ModelInternal.GraphicText. Each
		/// is written with its own namespace.
		/// </summary>
		private static string _signature0445 = "ExportRenderGraphicContainer(ref GarlaDor.ModelInternal.dotGraphicObjectContainer_t,ref System.Collections.Generic.List<GarlaDor.Geometry3d.Point>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.GraphicLine>,ref System.Collections.Generic.List<GarlaDor.Model.UI.GraphicPolyLine>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.GraphicFace>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.GraphicText>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0446 = "ExportDeleteGraphicObjectContainer(ref GarlaDor.ModelInternal.dotGraphicObjectContainer_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0447 = "ExportDeleteAllGraphicObjectContainers(ref GarlaDor.ModelInternal.dotGraphicObjectContainer_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0448 = "ExportMarkObjectModifiedForOrganizer(System.Int32);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0449 = "ExportGetPartContour(System.Int32,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0450 = "ExportModelTestingFeaturesHandler(ref GarlaDor.ModelInternal.dotModelTestingFeaturesHandler_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0451 = "ExportGetPartExtrema(System.Int32,ref GarlaDor.Internal.dotPoint_t,ref GarlaDor.Internal.dotPoint_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0452 = "ExportBatchEditorHandler(ref GarlaDor.ModelInternal.dotBatchEditorHandler_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0453 = "ExportFabricationHandler(ref GarlaDor.ModelInternal.dotFabricationHandler_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Set passes the IPrintingController interface by value, while get on the next line takes
		/// it with ref, so the two strings differ in the ref prefix.
		/// </summary>
		private static string _signature0454 = "ExportSetPrintingController(GarlaDor.ModelInternal.IPrintingController);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0455 = "ExportGetPrintingController(ref GarlaDor.ModelInternal.IPrintingController);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0456 = "ExportCalculateContourPolycurve(ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>,ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0457 = "ExportGetObjectAttribute(System.Int32,System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The underscore belongs to the name. Only parentheses, commas, angle brackets and
		/// semicolons act as separators, so underscores can appear in names as they do in the _FAST
		/// names.
		/// </summary>
		private static string _signature0458 = "AutomatedTesting_BroadcastMessage(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0459 = "WriteTrbCreatedEvent();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// SnapshotSettings comes from GarlaDor.Model.UI and is passed by value, between an
		/// Int32 and a Boolean.
		/// </summary>
		private static string _signature0460 = "ExportCreateViewSnapshotToFile(System.String,System.Int32,GarlaDor.Model.UI.SnapshotSettings,System.Boolean);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// The callback interface type lies under GarlaDor.Model.Internal and is passed by value.
		/// RegisterAssertCallback in _signature0480 does the same with IAssertEventCallback.
		/// </summary>
		private static string _signature0461 = "StartLiveSharing(GarlaDor.Model.Internal.IChangeSetCreatedCallback);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0462 = "StopLiveSharing();System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0463 = "CreateBaseline(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// An array type is written as the element type followed by empty square brackets.
		/// System.Byte[] is a return type here and in _signature0477, and a parameter in
		/// _signature0465.
		/// </summary>
		private static string _signature0464 = "GetPendingChangeSets(System.String);System.Byte[];GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0465 = "AddChangeSet(System.String,System.String,System.Byte[]);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0466 = "RemoveChangeSet(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0467 = "GetEventTimeGuid(System.String);System.String;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0468 = "EventsDbTimeOrdered(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0469 = "WriteEventToDatabase(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0470 = "RenameEvent(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0471 = "HighlightSelectedBoltParts(System.Int32);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0472 = "HighlightConnectedObjects(ref System.Collections.Generic.List<System.Int32>);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0473 = "UnhighlightConnectedObjects();System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0474 = "GetTSLanguageCultureString();System.String;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0475 = "GetAvailableProfiles(ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0476 = "GetAvailableMaterials(System.String,ref GarlaDor.ModelInternal.dotClientId_t);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0477 = "GetNumberingTemporaryRecordList();System.Byte[];GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0478 = "GetNumberingSettings(ref GarlaDor.ModelInternal.dotNumberingSettingsType_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0479 = "GetReportProperty(System.String,System.Int32,ref GarlaDor.ModelInternal.dotClientId_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0480 = "RegisterAssertCallback(GarlaDor.Model.Internal.IAssertEventCallback);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0481 = "RunNumberingCommandWithPreview(System.Boolean,System.Boolean);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0482 = "AcceptNumberingResults();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0483 = "RejectNumberingResults();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This name has ABM in capitals, while GetAbmSettings and SetAbmSettings have Abm.
		/// Comparing with == or the default string.Equals is ordinal and case-sensitive, so the
		/// casing must be kept.
		/// </summary>
		private static string _signature0484 = "CheckABMNumbering(ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotCheckABMResult_t>);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0485 = "GetDeletedSubmittedPartsCount(System.String);System.Int32;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This list and the one on the next line are passed by value. CheckABMNumbering above
		/// takes its list with ref.
		/// </summary>
		private static string _signature0486 = "ProcessABMNumbering(System.Collections.Generic.List<System.Int32>);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0487 = "UnnumberProcurementParts(System.Collections.Generic.List<System.Int32>);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// This has four parameters: a List&lt;System.Int32&gt; by value, a System.String and then
		/// two ref System.String.
		/// </summary>
		private static string _signature0488 = "SendCustomPartsToABMNumbering(System.Collections.Generic.List<System.Int32>,System.String,ref System.String,ref System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0489 = "GetAbmSettings(ref GarlaDor.ModelInternal.dotAbmSettings_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0490 = "SetAbmSettings(ref GarlaDor.ModelInternal.dotAbmSettings_t);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0491 = "ClearOldFabricatorSettings();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0492 = "IsValidFabricatorProfile(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0493 = "GetNormalizedPlateProfileName(System.Int32,System.Int32,ref System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0494 = "IsValidFabricatorMaterial(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0495 = "IsValidFabricatorFinish(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0496 = "IsProfileAccepted(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0497 = "IsMaterialAccepted(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0498 = "IsFinishAccepted(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		/// <summary>
		/// Adding and deleting accepted values follows one shape, and only the material forms take
		/// two System.String. The profile and finish forms take one, as their Is…Accepted
		/// counterparts do.
		/// </summary>
		private static string _signature0499 = "AddAcceptedProfile(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0500 = "AddAcceptedMaterial(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0501 = "AddAcceptedFinish(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0502 = "DeleteAcceptedProfile(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0503 = "DeleteAcceptedMaterial(System.String,System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0504 = "DeleteAcceptedFinish(System.String);System.Boolean;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0505 = "ClearVirtualBarCache();System.Int32;GarlaDor.ModelInternal.ICDelegate";
		private static string _signature0506 = "GetHiddenObjects(ref System.Collections.Generic.List<System.Int32>);System.Int32;GarlaDor.ModelInternal.ICDelegate";

        /// <summary>
        /// Unlike the static strings, this is an instance field, so each proxy gets a fresh array
        /// of 626 object slots with indices 0 to 625, all null at first. The length is fixed, and
        /// an index below zero or at 626 or above throws IndexOutOfRangeException. Despite its name
        /// it is a plain array, not a System.Collections.Hashtable, so it is read by integer index,
        /// not by key.
        /// </summary>
        private object[] _hashtable = new object[626];
		
	}

}
#line 1345 "ModelInternalRemotingProxies.cs"
