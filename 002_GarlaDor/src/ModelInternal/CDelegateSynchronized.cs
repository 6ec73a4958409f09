/*
 * Declares, as static extern methods, the managed signatures through which this class calls the
 * exports of the native GarlaDor_Application.dll: property and solid queries, create, select and
 * modify calls for model objects, views, temporary graphics, reference models, numbering and
 * change sharing. Data crosses the boundary in a few fixed shapes. A struct is passed by ref, so
 * the host sees the caller's input fields and its writes come back in the same struct. A raw
 * pointer comes back with a count beside it. A StringBuilder is a buffer the caller sizes. A
 * delegate becomes a function pointer the host can call. Most calls report through an Int32 or a
 * bool, and a few return nothing at all. Apart from one constant, the declarations keep no managed
 * state, so each call stands on its own on this side.
 */
using DotNetKit;
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [Guid("144F66AD-2538-4be8-8D9A-85D7C3F7E7E3")]
    sealed internal partial class CDelegateSynchronized : SynchronizeInvoke, ICDelegate
    {
        /// <summary>
        /// Being a const, its value is fixed when the class is built, and every reference to it
        /// reads true. Changing it needs a rebuild, not a run-time setting. Because it is private,
        /// only members of this class can read it.
        /// </summary>
        private const bool AKitSynchronization = true;

        /// <summary>
        /// Entry points into GarlaDor_Application.dll. Unless a declaration says otherwise,
        /// calls use the platform default convention, which is StdCall on 32-bit Windows. A string
        /// goes in as a temporary ANSI copy that is freed when the call returns, so native code
        /// must not keep that pointer. A bool without MarshalAs travels as a 4-byte Win32 BOOL. The
        /// library is loaded on the first call, so a missing file shows up there as
        /// DllNotFoundException. This import returns one result through three outs: a string
        /// pointer, a double or an int. stringValue is a raw native pointer that the marshaler
        /// neither converts to text nor frees. SuppressUnmanagedCodeSecurity drops the security
        /// stack walk on each call, so the UnmanagedCode permission is checked once, when the
        /// caller is compiled.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", EntryPoint = "dotExportGetProperty")]
        [SuppressUnmanagedCodeSecurity]
        public static extern int dotExportGetProperty(
        int Id,
        String name,
        int SourceType,
        int UDAValueType,
        out IntPtr stringValue,
        out double pDoubleValue,
        out int pIntValue);

        /// <summary>
        /// Returns one solid's mesh through plain pointers that the host fills. Vertices and
        /// normals come as dotPoint_t arrays, each with its own count. An int array marks where
        /// each loop or face begins, and pnLoopsAndFaces is its count. pShellIndices and
        /// pFaceOriginIds come back with no count parameter of their own. The marshaler copies
        /// nothing back through these pointers and frees none of them, so they are read in an
        /// unsafe block and the memory stays native. Arguments bind by position, not by name, so
        /// the order here has to match the export exactly.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", EntryPoint = "dotExportGetSolid2")]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe int dotExportGetSolid2(
            int SolidId,
            int CreationType,
            dotFormingStates_t FormingStates,
            int QueryType,
            out dotPoint_t* pResultVertices,
            out int pnVertices,
            out dotPoint_t* pResultNormals,
            out int pnNormals,
            out int* pResultLoopOrFaceBeginsAt,
            out int pnLoopsAndFaces,
            out int pShellCount,
            out int* pShellIndices,
            out int* pFaceOriginIds
            );

        /// <summary>
        /// Takes the same four leading arguments as dotExportGetSolid2, but every result travels in
        /// one dotPolymesh_t passed by ref. The struct the caller prepares goes in, and whatever
        /// the host writes into it is there after the call. The call site needs no unsafe code,
        /// unlike the pointer-based variant.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", EntryPoint = "dotExportGetSolid2AndMerge")]
        [SuppressUnmanagedCodeSecurity]
        public static extern int dotExportGetSolid2AndMerge(
                int solidId,
                int creationType,
                dotFormingStates_t formingStates,
                int queryType,
                ref dotPolymesh_t pPolymeshes
                );


        /// <summary>
        /// Takes two solids, each described by its id, forming states and creation type. Here the
        /// forming states come before the creation type, the reverse of dotExportGetSolid2. Besides
        /// the face data it returns edges: pEdgeVertices, pEdgeTypes and pEdgeShellIndices share
        /// the single count pnEdgeCount. pShellIndices comes before its count pnShellCount here,
        /// while dotExportGetSolid2 puts the shell count first. All pointer outs are native memory
        /// the marshaler never touches.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", EntryPoint = "dotExportGetSolidCut")]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe int dotExportGetSolidCut(
            int SolidId1,
            dotFormingStates_t FormingStates1,
            int CreationType1,
            int SolidId2,
            dotFormingStates_t FormingStates2,
            int CreationType2,
            out dotPoint_t* pResultVertices,
            out int pnVertices,
            out dotPoint_t* pResultNormals,
            out int pnNormals,
            out int* pResultLoopOrFaceBeginsAt,
            out int pnLoopsAndFaces,
            out int* pFaceOriginPartIds,
            out int* pShellIndices,
            out int pnShellCount,
            out dotPoint_t* pEdgeVertices,
            out int* pEdgeTypes,
            out int* pEdgeShellIndices,
            out int pnEdgeCount
            );


        /// <summary>
        /// Cdecl here, where most imports in this class use the platform default. On 32-bit that
        /// makes the caller pop the arguments, and a mismatch with how the export was built leaves
        /// the stack unbalanced. On 64-bit Windows there is one convention and the setting has no
        /// effect. The byte array is blittable, so it is pinned and passed as a pointer to its
        /// first element. Size is the only length the host sees, so it should not exceed
        /// bytes.Length. The call returns nothing, so it reports no status.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", EntryPoint = "RenderContainer", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RenderContainer(byte[] bytes, int Size);


        /// <summary>
        /// Sets one named int value. The value goes by value in four bytes with no conversion. The
        /// method is internal, so only code in this assembly can call it.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportSetIntValue(
            string pName,
            int Value);


        /// <summary>
        /// ref int passes the address of the caller's variable, so the host writes the result
        /// straight into it. C# requires the variable to be assigned before the call, and that
        /// value is what the host sees on entry. The bool return is the only sign of success this
        /// signature offers.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetIntValue(
            string pName,
            ref int pValue);


        /// <summary>
        /// Double counterpart of dotExportSetIntValue. The eight-byte double is passed by value
        /// unchanged.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportSetDoubleValue(
            string pName,
            double Value);


        /// <summary>
        /// Double counterpart of dotExportGetIntValue: the address of the caller's double goes to
        /// the host, which can write the result into it.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetDoubleValue(
            string pName,
            ref double pValue);


        /// <summary>
        /// The MarshalAs(LPStr) on aValue states outright what the default character set already
        /// does for pName. Both strings therefore reach the host as ANSI copies, and characters the
        /// current ANSI code page cannot hold may come through altered.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportSetStringValue(
            string pName,
            [MarshalAs(UnmanagedType.LPStr)] string aValue);


        /// <summary>
        /// A StringBuilder is marshaled as a writable native buffer sized from its current
        /// Capacity, and the text is copied back into the builder after the call. No length travels
        /// with it, so the host cannot learn the size from this signature. Set Capacity large
        /// enough for the longest value before calling.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetStringValue(
            string pName,
            StringBuilder aValue);


        /// <summary>
        /// Follows the same buffer rule as dotExportGetStringValue: only the pointer reaches the
        /// host, so Value's Capacity has to be set before the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetEnvironmentString(
            string pName,
            StringBuilder Value);


        /// <summary>
        /// Both results come back through ref doubles, in the order elasticity then Poisson. Both
        /// variables have to be assigned before the call, and their incoming values are visible to
        /// the host.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetMaterialProperties(
            string pMaterialName,
            ref double pElasticity,
            ref double pPoisson);

        /// <summary>
        /// Three dotPoint_t values come back through ref, in the parameter order X, Y, Z. If
        /// dotPoint_t is blittable, it is pinned and the host writes into the caller's struct
        /// directly. Otherwise the marshaler copies it in and back.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetPartCoordinateSystem(
            int Id,
            ref dotPoint_t pX,
            ref dotPoint_t pY,
            ref dotPoint_t pZ);

        /// <summary>
        /// Unlike the bool-returning dotExportGetPartCoordinateSystem, this one returns Int32 and
        /// takes SubId and Chamfered as extra ints. Id, SubId and Chamfered are all Int32, so
        /// swapping two of them still compiles and sends the wrong values. It is public while its
        /// neighbour is internal. Because the class itself is internal, code outside this assembly
        /// can reach neither.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetPolybeamCoordinateSystem(
            Int32 Id,
            Int32 SubId,
            Int32 Chamfered,
            ref dotPoint_t pX,
            ref dotPoint_t pY,
            ref dotPoint_t pZ);


        /// <summary>
        /// Sends ContourSize contour points through a raw pointer and gets back a polygon pointer
        /// and its size through outs. The input block has to stay at a fixed address for the call,
        /// for example inside a fixed statement or from stackalloc. The returned pointer is native
        /// memory that the marshaler does not free.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern unsafe Int32 dotExportCalculateContourPolygon(
            dotContourPoint_t* pContour,
            int ContourSize,
            out dotPoint_t* ppPolygon,
            out int pPolygonSize );


        /// <summary>
        /// Returns the part's extrema as two dotPoint_t values through ref, minimum first and
        /// maximum second. Both are the same type, so swapped arguments compile without error.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetPartExtrema(
            int PartId,
            ref dotPoint_t pMin,
            ref dotPoint_t pMax);


        /// <summary>
        /// Fills one dotProfileData_t through ref for the given Id. Success is reported only
        /// through the 4-byte bool return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern bool dotExportGetProfileData(
            int Id,
            ref dotProfileData_t pProfileData);


        /// <summary>
        /// Takes only the profile string. The answer is the Int32 return; no other channel exists
        /// in this signature.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportIsValidProfile(string aProfile);

        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportImportBuildingHierarchyDataFromReferenceModel(string aReferenceModelFile, int referenceModelId, bool includeSpaces);

        /// <summary>
        /// One of many imports in this class that take a single struct by ref. The caller sets the
        /// input fields, the host's writes land in the same struct, and the Int32 return is the
        /// only other result.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetSolid(
            ref dotSolid_t pSolid
            );

        /// <summary>
        /// Takes the same single-struct-by-ref shape as dotExportGetSolid, but with
        /// dotIntersectionSolid_t. The two struct types are separate and cannot be passed in place
        /// of each other.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetIntersectionSolid(
            ref dotIntersectionSolid_t pSolid
            );
        
        /// <summary>
        /// The intersection points come back inside dotIntersectionPoints_t, the only parameter, so
        /// every result but the status travels in that struct.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetIntersectionPoints(
            ref dotIntersectionPoints_t pIntersectionPoints
            );

        /// <summary>
        /// dotModelObject_t is also the first argument of dotExportGetCoordinateSystem, so one
        /// struct of this type can be passed to both calls.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetDotType(
            ref dotModelObject_t pModelObject
            );


        /// <summary>
        /// The single dotModelInfo_t goes both ways through ref.
        /// dotExportGetDataBaseVersionInfoFromModel and dotExportCreateNewModel take the same
        /// struct type.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetSetModelInfo(
            ref dotModelInfo_t pInfo
            );

        /// <summary>
        /// Get and modify share dotProjectInfo_t, so a struct filled by this call can be edited and
        /// passed by ref to dotExportModifyProjectInfo.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetProjectInfo(
            ref dotProjectInfo_t pInfo
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyProjectInfo(
            ref dotProjectInfo_t pInfo
            );

        /// <summary>
        /// Like the project info pair, get and modify share one struct type,
        /// dotFabricatorProject_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetFabricatorProject(
            ref dotFabricatorProject_t pInfo
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyFabricatorProject(
            ref dotFabricatorProject_t pInfo
            );

        /// <summary>
        /// The query struct goes in and comes back by ref. The Int32 return is the only other
        /// result.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetNumberingUpToDate(
            ref dotNumberingQuery_t pDotNumberingQuery
            );

        /// <summary>
        /// Takes no arguments, so the whole answer is the Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetIsNumberingAllowed();

        /// <summary>
        /// A dotIdentifier_t and a dotClientId_t both go by ref. Anything the call hands back
        /// besides its Int32 has to come through one of these two.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetSimilarNumberedObjects(
            ref dotIdentifier_t pIdentifier,
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// Takes two identifiers and then two coordinate systems, all by ref and in this order. The
        /// two pairs share a type, so swapped arguments within a pair compile without error.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportNumGetObjectsTransformation(
            ref dotIdentifier_t object1Id,
            ref dotIdentifier_t object2Id,
            ref dotCoordinateSystem_t cs1,
            ref dotCoordinateSystem_t cs2
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateReport(
            ref dotCreateReportFromModel_t aReport
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDisplayReport(string FileName);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDisplayPrompt(string Message);


        /// <summary>
        /// This call and dotExportGetAttributeFilesWithPrefix take the same dotGetAttributeFiles_t,
        /// so one struct layout serves both and a filled struct can be passed to either.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetAttributeFiles(
            ref dotGetAttributeFiles_t data
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetAttributeFilesWithPrefix(
            ref dotGetAttributeFiles_t data
            );

        /// <summary>
        /// Returns a 4-byte bool. It shares the dotTryGetSubdirectoryFromFileName_t struct type
        /// with dotExportAddAttributeFileSubdir.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportTryGetSubdirectoryFromFileName(
             ref dotTryGetSubdirectoryFromFileName_t Data
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportAddAttributeFileSubdir(
             ref dotTryGetSubdirectoryFromFileName_t Data
            );

        /// <summary>
        /// Takes no arguments and returns a 4-byte bool.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportClearAttributeFileCache();


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportWriteToSessionLog(string Message);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportWriteErrorToSessionLog(string Message);


        /// <summary>
        /// dotCreateNCFromModel_t also heads the argument list of dotExportCreateNCStructure, so
        /// the same request struct can drive either call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateNC(
            ref dotCreateNCFromModel_t aNC
            );


        /// <summary>
        /// Seven structs go by ref in a fixed order: the request first, then header, contours,
        /// holes, marks, bent lines and numerations. Each is its own in and out block, and because
        /// arguments bind by position, the order has to match the export.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateNCStructure(
            ref dotCreateNCFromModel_t aDotCreateNCFromModel,
            ref dotDstvHeader pDstvHeader,
            ref dotDstvContours pDstvContours,
            ref dotDstvHoles pDstvHoles,
            ref dotDstvMarks pDstvMarks,
            ref dotDstvBentLines pDstvBentLines,
            ref dotDstvNumerations pDstvNumeration
            );


        /// <summary>
        /// dotExternalReferenceModel_t travels both ways through ref. The Int32 return is the only
        /// other result.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportExternalReferenceModel(
            ref dotExternalReferenceModel_t aExternalReferenceModel
            );


        /// <summary>
        /// aPath goes in only, as an ANSI copy, so anything the host reports back comes through the
        /// ref dotExternalReferenceModel_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetOverlayModel(
            string aPath,
            ref dotExternalReferenceModel_t aExternalReferenceModel
            );

        /// <summary>
        /// The ref dotClientId_t is the only parameter. Any list this call produces has no other
        /// channel than that struct and the Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetImportedExternalReferenceModels(
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// Takes only the path. The host sees an ANSI copy that exists just for the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotRemoveExternalReferenceModel(
            string aPath
            );


        /// <summary>
        /// restrictToWorkArea is an Int32, not a bool, so it is passed as a plain 4-byte integer
        /// with no bool conversion.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotShowExternalReferenceModel(
            string aPath,
            Int32 restrictToWorkArea
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotHideExternalReferenceModel(
            string aPath
            );


        /// <summary>
        /// isVisible is an Int32 passed as is, not a marshaled bool. It sits between the path and
        /// the ref dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotSetExternalReferenceModelObjectVisibilities(
            string aPath,
            Int32 isVisible,
            ref dotClientId_t pClientId
            );


        /// <summary>
        /// The path goes in only. Any result beyond the Int32 can come back only through the ref
        /// dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotSelectObjectsInExternalReferenceModel(
            string aPath,
            ref dotClientId_t pClientId
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotZoomToExternalReferenceModel(
            string aPath
            );


        /// <summary>
        /// aViewId follows the path as a plain Int32 by value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotZoomViewToExternalReferenceModel(
            string aPath,
            Int32 aViewId
            );


        /// <summary>
        /// Private, so only members of this class can call it. It returns nothing; its only results
        /// are the pointer and count written through the outs. nIds is the only length that comes
        /// with pIds, and the marshaler neither copies nor frees that native block.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern unsafe void dotExportGetHiddenObjects(
            out int* pIds,
            out int nIds);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotSetSelectedExternalReferenceModel(
            string aPath
            );


        /// <summary>
        /// Layer data can only come back through the ref dotClientId_t, since aPath is in-only.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetExternalReferenceModelLayers(
            string aPath,
            ref dotClientId_t pClientId
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotSetExternalReferenceModelLayerVisibilities(
            string aPath,
            ref dotClientId_t pClientId
            );


        /// <summary>
        /// The arguments run path first, then four colour components by value in the order red,
        /// green, blue, alpha, then the ref dotClientId_t. All four colour components are doubles,
        /// so swapped ones compile without error.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotSetExternalReferenceModelObjectColoring(
            string aPath,
            double red,
            double green,
            double blue,
            double alpha,
            ref dotClientId_t pClientId
            );


        /// <summary>
        /// Takes the same path and ref dotClientId_t pair as
        /// dotSetExternalReferenceModelObjectColoring, without the colour values.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotResetExternalReferenceModelColoring(
            string aPath,
            ref dotClientId_t pClientId
            );


        /// <summary>
        /// Two version strings, four Int32 switches and two title strings, all by value. The
        /// switches are plain integers, not marshaled bools. All eight parameters of each kind
        /// share a type, so their order is checked only by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotStartExternalReferenceModelChangeDetection(
            string aCurrenVersion,
            string aNewVersion,
            Int32 changed,
            Int32 inserted,
            Int32 deleted,
            Int32 unchanged,
            string comparisonSetTitle,
            string tolerancesTitle
            );


        /// <summary>
        /// Takes no arguments; the only result is the Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotStopExternalReferenceModelChangeDetection();


        /// <summary>
        /// Selections can only come back through the ref dotClientId_t, the sole parameter.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetExternalReferenceModelSelections(
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// Cdecl, like the other overlay-model guid imports that follow, while most of this class
        /// uses the platform default. ppGuids is a raw native pointer, and nGuids is the only
        /// length given with it. This signature does not state the element layout, so the pointer
        /// has to be read the way the host lays it out. The marshaler does not free the pointer.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", CallingConvention = CallingConvention.Cdecl)]
        [SuppressUnmanagedCodeSecurity]
        public static extern Int32 dotGetOverlayModelSelectedEntityGuids(
            String Path,
            out IntPtr ppGuids,
            out int nGuids
            );

        /// <summary>
        /// zoomTo is an Int32 flag by value, ahead of the ref dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotSelectObjectsFromModel(
            Int32 zoomTo,
            ref dotClientId_t pClientId
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotLaunchExternalReferenceModelComparisonTolerancesDialog();

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotLaunchExternalReferenceModelComparisonSetsDialog();

        /// <summary>
        /// Like the comparison-sets query, results come only through the ref dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetExternalReferenceModelComparisonTolerances(
            ref dotClientId_t pClientId
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetExternalReferenceModelComparisonSets(
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// Takes no arguments; the state is read from the Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotChangeDetectionInitInProgress();

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetHiddenExternalObjects(
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// Same shape as dotGetOverlayModelSelectedEntityGuids: Cdecl, a path in, and a native
        /// pointer and count out. The out parameter here is named pGuids rather than ppGuids, but
        /// both are plain IntPtr outs.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", CallingConvention = CallingConvention.Cdecl)]
        [SuppressUnmanagedCodeSecurity]
        public static extern Int32 dotGetOverlayModelHiddenEntityGuids(
            String Path,
            out IntPtr pGuids,
            out int nGuids
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotCancelChangeDetectionInit();

        /// <summary>
        /// The guid string is in-only, so the path can come back only through the ref
        /// dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetExternalReferenceModelPath(
            string aModelTsGuid,
            ref dotClientId_t pClientId);

        /// <summary>
        /// The count comes back through ref int pCount, which has to be assigned before the call.
        /// The Int32 return is a separate value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetExternalReferenceModelEntitiesCount(
            string aPath,
            ref int pCount);

        /// <summary>
        /// The string is an in-only ANSI copy, so the converted guid can only return through the
        /// ref dotClientId_t. dotConvertIfcGuidToTsGuid has the same shape in the other direction.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotConvertTsGuidToIfcGuid(
            string aTsGuid,
            ref dotClientId_t pClientId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotConvertIfcGuidToTsGuid(
            string aIfcGuid,
            ref dotClientId_t pClientId);

        /// <summary>
        /// Sends nGuids guids as a native block that the caller prepares. The IntPtr is passed
        /// unchanged, so the marshaler neither builds nor frees that block. nIds ints come back
        /// through the out pointer, which is native memory.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", CallingConvention = CallingConvention.Cdecl)]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe Int32 dotGetOverlayModelEntityIdsFromIfcGuids(
            String Path,
            IntPtr ppGuids,
            Int32 nGuids,
            out int* pIds,
            out int nIds
            );

        /// <summary>
        /// The types run opposite to dotGetOverlayModelEntityIdsFromIfcGuids. An int pointer with
        /// its count goes in, and it has to stay fixed for the call. A native guid block with its
        /// count comes out.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", CallingConvention = CallingConvention.Cdecl)]
        [SuppressUnmanagedCodeSecurity]
        public static extern unsafe Int32 dotGetOverlayModelEntitiesIfcGuidsFromIds(
            String Path,
            int* pIds,
            Int32 nIds,
            out IntPtr ppGuids,
            out int nGuids
            );

        /// <summary>
        /// The object id goes by value; attribute data can only return through the ref
        /// dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetReferenceModelObjectAttributes(
            int refererenceModelObjectId,
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// Two IntPtr outs, each a raw pointer the host sets. Reading them as text needs a
        /// Marshal.PtrToString method matching the host's encoding, and nothing in this declaration
        /// frees them.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetOverlayModelTCIdAndVersionId(
            String pPath,
            out IntPtr ppTcModelId,
            out IntPtr ppTcModelVersionId
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetAllowedReferenceModelFileExtensions(
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// maxFaceCount goes by value between the identifier and the ref dotClientId_t. The faces
        /// themselves can only come back through that struct.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetReferenceModelObjectFaces(
            ref dotIdentifier_t pReferenceObjectIdentifier,
            Int32 maxFaceCount,
            ref dotClientId_t pClientId
            );

        /// <summary>
        /// Two strings, two ref structs and three doubles, in that order. OffsetX, OffsetY and
        /// OffsetZ are all doubles, so swapped offsets compile without error.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportSemantic(
            string aPath,
            string aBasePointGuid,
            ref dotClientId_t pClientId,
            ref dotSemanticConversionSettings_t pSettings,
            Double OffsetX,
            Double OffsetY,
            Double OffsetZ
            );

        /// <summary>
        /// The callback delegate is turned into a native function pointer for the call. It has to
        /// stay referenced by managed code for as long as the host may call it. If the host calls
        /// it only during dotExportModel, the argument itself keeps it alive until the call
        /// returns. selectedOnly is an Int32 here, while dotCreateExportObjectList takes its own
        /// selectedOnly as a bool.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModel(
            string outPath,
            string basePointGuid,
            string basePointExportType,
            string exportType,
            string propertiesPath,
            int selectedOnly,
            ref dotCreateTrimBimFromModel_t info,
            ProgressReportFunctionPtr callback
            );

        /// <summary>
        /// dotCreateIFCFromModel_t travels both ways by ref; the Int32 return is the only other
        /// result.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateIFC(
            ref dotCreateIFCFromModel_t aIFC
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotConvertReferenceModels();

        /// <summary>
        /// selectedOnly is a C# bool, so the host receives a 4-byte value. info returns by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotCreateExportObjectList(
            string outPath,
            bool selectedOnly,
            ref dotExportSelectionInfo_t info
            );

        /// <summary>
        /// Both paths are in-only ANSI strings, so the Int32 return is the only result.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotConvertIFC4toSemantic(
            string ifc4File,
            string outputPath
            );

        /// <summary>
        /// The query struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExecuteTql(
            ref dotUseTql_t tql
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateRevit(
            ref dotCreateRevitFromModel_t aRevit
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateDgn(
            ref dotCreateDgnFromModel_t aDgn
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateDwg(
            ref dotCreateDwgFromModel_t aDwg
            );

        /// <summary>
        /// PartId is passed by value, so the host works on a copy and any change it makes is lost.
        /// Only the coordinate system comes back, through ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetDSTVCoordinateSystem(
            dotIdentifier_t PartId,
            ref dotCoordinateSystem_t pCoordinateSystem
            );

        /// <summary>
        /// MacroCallback becomes a native function pointer. The delegate has to stay referenced
        /// until the host can no longer call it. A delegate created inline and then dropped can be
        /// collected while the host still holds its pointer.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportRunMacroWithCallback(
            string FileName,
            MacroCallback Callback
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportIsMacroRunning();

        /// <summary>
        /// Two imports with near-identical names differ in what they take. ObjectsMatchToFilter
        /// takes a dotClientId_t and a FileName; ObjectMatchesToFilter takes a dotIdentifier_t and
        /// a FilterName. The struct types keep the compiler from mixing them up.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportObjectsMatchToFilter(
            ref dotClientId_t pObjectId,
            string FileName
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportObjectMatchesToFilter(
            ref dotIdentifier_t pObjectId,
            string FilterName
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportInitFilterCache();

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportClearFilterCache();


        /// <summary>
        /// The progress bar struct goes in and comes back by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportProgressBarOperation(
            ref dotProgressBar_t pProgressBar
            );


        /// <summary>
        /// dotExportDrawTemporaryTextToView takes the same dotDrawText_t and adds a ViewId.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDrawTemporaryText(
            ref dotDrawText_t pArgument
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDrawTemporaryTextToView(
            ref dotDrawText_t pArgument,
            Int32 ViewId
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDrawTemporaryPolyLine(
            ref dotDrawPolyLine_t pArgument
            );

        /// <summary>
        /// Takes dotGraphicPolyLine_t where dotExportDrawTemporaryPolyLine takes dotDrawPolyLine_t.
        /// They are separate struct types and not interchangeable.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDrawTemporaryPolyLineWithId(
            ref dotGraphicPolyLine_t pArgument
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportRemoveTemporaryGraphicsObjects(
            ref dotClientId_t pArgument
            );

        /// <summary>
        /// Draws a container of temporary graphics under its Guid and schema. Its items come in
        /// kind order (points, lines, polylines, faces, texts, as many of each as the counts say),
        /// each item's points one after another in pItemPoints, pItemPointCounts giving the number
        /// of points of each item, and pTexts the texts in the order of the text items.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportRenderGraphicContainer(
            ref dotGraphicObjectContainer_t pId,
            Int32 nPoints,
            Int32 nLines,
            Int32 nPolyLines,
            Int32 nSurfaces,
            Int32 nTexts,
            dotPoint_t* pItemPoints,
            Int32* pItemPointCounts,
            string[] pTexts
            );

        /// <summary>
        /// Takes the same dotGraphicObjectContainer_t as dotExportRenderGraphicContainer and
        /// dotExportDeleteAllGraphicObjectContainers.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDeleteGraphicObjectContainer(
            ref dotGraphicObjectContainer_t pId
            );

        /// <summary>Removes every container of the schema that pId names.</summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDeleteAllGraphicObjectContainers(
            ref dotGraphicObjectContainer_t pId
            );

        /// <summary>
        /// Starts the input of a polyline through the given points, which the host reads during
        /// the call only.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportStartPolyLineInputGeometry(
            ref dotInputGeometry_t pInputGeometry,
            dotContourPoint_t* pPoints,
            Int32 nPoints
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDrawTemporaryPolygonSurface(
            ref dotDrawPolygonSurface_t pArgument
            );



        /// <summary>
        /// Set and get share dotPhase_t, so a struct read by dotExportGetObjectPhase can be changed
        /// and passed here.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetObjectPhase(
            ref dotPhase_t pArgument
            );


        /// <summary>
        /// One dotSetGetProperty_t by ref carries both the request and any answer.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetGetPhaseProperty(
            ref dotSetGetProperty_t pArgument
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetObjectPhase(
            ref dotPhase_t pArgument
            );

        /// <summary>
        /// bool is not blittable, so for ref bool the marshaler makes a 4-byte temporary. It copies
        /// the caller's value in and converts the host's value back after the call. The ref int is
        /// passed as the address of the caller's variable.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetObjectLastModified(
            ref dotIdentifier_t pIdentifier,
            ref int pTime,
            ref bool pLocallyModified);

        /// <summary>
        /// Same ref bool handling as dotExportGetObjectLastModified: a 4-byte temporary copied in
        /// and back.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetObjectNumberedStatus(
            ref dotIdentifier_t pIdentifier,
            ref bool pLocallyNumbered);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetPhaseNumbers(
            ref dotPhaseNumbers_t pArgument
            );

        /// <summary>
        /// The stamp struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetModificationStamp(
            ref dotModificationStamp_t pModStmp
            );

        /// <summary>
        /// The guid text is written into the StringBuilder buffer, which is sized only by its
        /// Capacity before the call. The same rule holds for dotExportGetWriteOutStampGuid.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetModificationStampGuid(
            StringBuilder pModStmp
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetWriteOutStampGuid(
            StringBuilder pModStmp
            );


        /// <summary>
        /// Takes no arguments and returns Int32. The stack-adding calls that follow each take one
        /// struct by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportInitializeComponentStacks();

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportAddComponentAttributeToStack(
            ref dotComponentAttribute_t pInfo
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportAddComponentInputToStack(
            ref dotComponentInputObject_t pInfo
            );


        /// <summary>
        /// Uses the same dotComponentInputObject_t type as dotExportAddComponentInputToStack,
        /// passed by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetComponentInput(
            ref dotComponentInputObject_t pInfo
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportLoadComponentAttributes(
            ref dotBaseComponent_t pBaseComponent
            );

        /// <summary>
        /// The identifier and attribute are both ref. The attribute struct has the same type as the
        /// one dotExportAddComponentAttributeToStack takes.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetComponentAttribute(
            ref dotIdentifier_t pIdentifier,
            ref dotComponentAttribute_t pAttribute
            );


        /// <summary>
        /// FileName is an in-only ANSI copy; the component struct goes both ways.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportComponentSaveAppliedAttributes(
            ref dotBaseComponent_t pBaseComponent,
            string FileName
            );

        /// <summary>
        /// TsExtension is a StringBuilder buffer, so set its Capacity before the call. The
        /// component struct still goes by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportComponentGetAttributeFileExtension(
            ref dotBaseComponent_t pBaseComponent,
            StringBuilder TsExtension
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportComponentLoadAndSaveToAppliedAttributes(
            ref dotBaseComponent_t pBaseComponent,
            string FileName
            );



        /// <summary>
        /// ignoreDefaultValues carries MarshalAs(U1), so it travels as a single byte, unlike the
        /// 4-byte bools elsewhere in this class. pProperties returns by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportComponentGetAppliedAttributes(
            ref dotBaseComponent_t pBaseComponent,
            [MarshalAs(UnmanagedType.U1)] bool ignoreDefaultValues,
            ref dotGetProperties_t pProperties
            );


        /// <summary>
        /// addNewAttributes is also marshaled as one byte through U1. It sits between the component
        /// and the properties, the same position as in dotExportComponentGetAppliedAttributes.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportComponentSetAppliedAttributes(
            ref dotBaseComponent_t pBaseComponent,
            [MarshalAs(UnmanagedType.U1)] bool addNewAttributes,
            ref dotGetProperties_t pProperties
            );

        /// <summary>
        /// The property name goes as an in-only ANSI string after the component struct.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportComponentDeleteAttribute(
             ref dotBaseComponent_t pBaseComponent,
            string pPropertyName
            );


        /// <summary>
        /// The part mark struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetPartMark(
            ref dotPartMark_t pPartMark
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetCoordinateSystem(
            ref dotModelObject_t pModelObject,
            ref dotCoordinateSystem_t pCoordinateSystem
            );

        /// <summary>
        /// Takes the assembly and coordinate system by ref. dotExportHasUserDefinedAssemblyCoordSys
        /// and dotExportDeleteUserDefinedAssemblyCoordSys take just the dotAssembly_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetUserDefinedAssemblyCoordSys(
            ref dotAssembly_t pAssembly,
            ref dotCoordinateSystem_t pCoordinateSystem
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportHasUserDefinedAssemblyCoordSys(
            ref dotAssembly_t pAssembly
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDeleteUserDefinedAssemblyCoordSys(
            ref dotAssembly_t pAssembly
        );


        /// <summary>
        /// Get and set share dotPlane_t, passed by ref in both directions.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetPlane(
            ref dotPlane_t pPlane
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetPlane(
            ref dotPlane_t pPlane
            );


        /// <summary>
        /// Get and set share dotTransformationPlane_t, which is a separate type from dotPlane_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetTransformationPlane(
            ref dotTransformationPlane_t pPlane
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetTransformationPlane(
            ref dotTransformationPlane_t pPlane
            );


        /// <summary>
        /// dotGetProperties_t also heads dotExportGetAllProperties and the component
        /// applied-attribute calls, so one struct type serves all of them.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetProperties(
            ref dotGetProperties_t pProperties
            );

        /// <summary>
        /// Every user property of the object (of the type asked for, or of every type for
        /// Int32.MinValue): pCount names as ANSI strings, each with its type (0 int, 1 double,
        /// 2 string) and its value at the same index of the array of that type. The host allocates
        /// the arrays and strings with CoTaskMemAlloc; the caller frees them.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportGetAllProperties(
            ref dotGetProperties_t pProperties,
            out IntPtr pNames,
            out Int32* pTypes,
            out Int32* pIntValues,
            out double* pDoubleValues,
            out IntPtr pStringValues,
            out Int32 pCount
            );


        /// <summary>
        /// dotSetProperty_t travels by ref; the Int32 return is the other result.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetProperty(
            ref dotSetProperty_t pProperty
            );


        /// <summary>
        /// void* carries an untyped block, so the marshaler checks nothing about it. The elements
        /// have to have exactly the layout the host expects, PropertyCount has to match how many
        /// there are, and the block has to stay at a fixed address for the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportSetProperties(
            Int32 PropertyCount,
            void* pProperties
            );


        /// <summary>
        /// Internal, with dotStringProperty_t by ref; dotExportSetStringTableProperty takes the
        /// same type.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportGetStringTableProperty(
            ref dotStringProperty_t pProperty
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportSetStringTableProperty(
            ref dotStringProperty_t pProperty
            );


        /// <summary>
        /// The commit struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCommitChanges(
            ref dotModelCommit_t pModelCommit
            );


        /// <summary>
        /// RunningClashCheck is a C# bool, so the host receives a 4-byte value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportRunOrStopClashCheck(
            bool RunningClashCheck
            );

        /// <summary>
        /// Takes three Int32 switches, then the double minDistance, then a fourth Int32. The
        /// switches are plain integers, and because four share a type, their order is checked only
        /// by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportRunClashCheckWithOptions(
            Int32 betweenReferenceModels,
            Int32 betweenReferenceModelsAndComponents,
            Int32 objectsInsideReferenceModels,
            double minDistance,
            Int32 betweenParts
            );

        /// <summary>
        /// Takes two identifiers and a client id, all by ref. The identifiers share a type, so
        /// their order is checked only by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetIntersectionBoundingBoxes(
            ref dotIdentifier_t Identifier1,
            ref dotIdentifier_t Identifier2,
            ref dotClientId_t ClientId);

        /// <summary>
        /// The clash struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetDetectedClash(
            ref dotClash_t pClash
            );

        /// <summary>
        /// The count is written through ref int pClash. The variable has to be assigned before the
        /// call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetNumberOfClashes(
            ref int pClash
            );

        /// <summary>
        /// Takes two StringBuilder buffers, sized by Capacity before the call, and a ref bool that
        /// is marshaled through a 4-byte temporary copied in and back.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetCommandStatus(
            StringBuilder TSCommand,
            StringBuilder TSCommandParameter,
            ref bool Status
            );

        /// <summary>
        /// Takes three StringBuilder buffers with no length argument, so each needs enough Capacity
        /// before the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetTrackEvent(
            StringBuilder tsCategory,
            StringBuilder tsEventName,
            StringBuilder tsEventContent);

        /// <summary>
        /// After the identifier come four ref ints, written in the order object type, subtype,
        /// commit type, commit source type. They share a type, so their order is checked only by
        /// position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetCommitData(
            ref dotIdentifier_t pId,
            ref int pObjectType,
            ref int pObjectSubType,
            ref int pCommitType,
            ref int pCommitSourceType);

        /// <summary>
        /// Returns int, and the view id comes back through ref Int32.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern int dotExportGetViewIdFromCameraChangedEvent(
            ref Int32 pViewId
            );

        /// <summary>The points of the last point input event, allocated by the host; the caller frees them.</summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe int dotExportGetPointInputChangedEvent(
            out dotContourPoint_t* pPoints,
            out Int32 nPoints
            );

        /// <summary>
        /// The struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern int dotExportSaveAsWebModel(
            ref dotSaveAsWebModel_t pSaveAsWebModel
            );

        /// <summary>
        /// The new id is written through ref int newItemId.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern int dotExportConvertPartToItem(
            int partId,
            ref int newItemId
            );

        /// <summary>
        /// maxChars goes separately from shapeName and should be no larger than shapeName.Capacity.
        /// The native buffer is sized from that Capacity, not from maxChars.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern int dotExportCreateShapeFromGeometry(
            int partId,
            int maxChars,
            StringBuilder shapeName
            );


        /// <summary>
        /// The manipulation struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportManipulateObject(
            ref dotManipulateObject_t pArgument
            );

        /// <summary>
        /// The points go through a raw pointer, and nContourPoints is the only length given. They
        /// have to stay fixed, for example in a fixed block, for the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportCreatePart(
            ref dotPart_t pPart,
            dotContourPoint_t* pContourPoints,
            Int32 nContourPoints
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateAssembly(
            ref dotAssembly_t pAssembly
            );

        /// <summary>
        /// The types give a pointer to an array of curve pointers and a separate int array.
        /// nBaseCurvesCount is the only count given directly. For two curves of 3 and 4 points,
        /// ppBaseCurves holds two pointers and pPointCountList holds {3, 4}. Every block has to
        /// stay fixed for the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern int dotExportCreateLoftedPlate(
            ref dotPart_t pPartParam,
                   dotPolycurvePoint_t** ppBaseCurves,
                   Int32 nBaseCurvesCount,
                   int* pPointCountList,
                   Int32 FaceType);


        /// <summary>
        /// Takes the same three curve inputs as dotExportCreateLoftedPlate, without the part and
        /// the face type, and returns Int32.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportValidateLoftedPlate(
                   dotPolycurvePoint_t** ppBaseCurves,
                   Int32 nBaseCurvesCount,
                   int* pPointCountList);


        /// <summary>
        /// NumberOfBolts and Diameter are doubles. The X and Y spacing lists go as two double
        /// pointers, each with its own int count, so nBoltDistX and nBoltdistY have to match the
        /// blocks behind the pointers.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportCreateBoltGroup(
            double NumberOfBolts,
            double Diameter,
            ref dotBoltGroup_t pBoltGroup,
            double* pBoltDistX,
            double* pBoltDistY,
            int nBoltDistX,
            int nBoltdistY);

        /// <summary>
        /// Has the same parameter list as dotExportCreateBoltGroup, so the same spacing blocks and
        /// counts can be passed.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportCreateSplitBoltGroup(
            double NumberOfBolts,
            double Diameter,
            ref dotBoltGroup_t pBoltGroup,
            double* pBoltDistX,
            double* pBoltDistY,
            int nBoltDistX,
            int nBoltdistY);


        /// <summary>
        /// The boolean part struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateBooleanPart(
            ref dotBooleanPart_t pBooleanPart
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateFittingOrCutPlane(
            ref dotFittingOrCutPlane_t pFittingOrCutPlane
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateEdgeChamfer(
            ref dotEdgeChamfer_t pEdgeChamfer
            );


        /// <summary>
        /// The contour points go by raw pointer with nContourPoints as their only length, the same
        /// shape as dotExportCreatePart.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportCreateSurfaceTreatment(
            ref dotSurfaceTreatment_t pTreatment,
            dotContourPoint_t* pContourPoints,
            Int32 nContourPoints
            );


        /// <summary>
        /// The weld struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateWeld(
            ref dotWeld_t pWeld
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateSingleRebar(
            ref dotSingleRebar_t pSingleRebar
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateRebarGroup(
            ref dotRebarGroup_t pRebarGroup
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateRebarMesh(
            ref dotRebarMesh_t pRebarMesh
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateRebarStrand(
            ref dotRebarStrand_t pRebarStrand
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateRebarSplice(
            ref dotRebarSplice_t pRebarSplice
            );


        /// <summary>
        /// The control object struct goes both ways by ref. The polycurve and spline variants that
        /// follow add point blocks.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateControlPlane(
            ref dotControlObject_t pControlObject
            );


        /// <summary>
        /// Polycurve points go by raw pointer with nPoints as their only length. They have to stay
        /// fixed for the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportCreateControlPolycurve(
            ref dotControlObject_t pControlObject,
            dotPolycurvePoint_t* pPoints,
            Int32 nPoints
            );


        /// <summary>
        /// After the nPoints points comes nSlopePoints, a separate count; both are plain Int32 by
        /// value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportCreateControlSpline(
            ref dotControlObject_t pControlObject,
            dotContourPoint_t* pPoints,
            Int32 nPoints,
            Int32 nSlopePoints
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateGridPlane(
            ref dotGridPlane_t pGridPlane
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateGrid(
            ref dotGrid_t pGrid
            );


        /// <summary>
        /// The reference model struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateReferenceModel(
            ref dotReferenceModel_t pReferenceModel
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateReferenceModelObjectAttributeEnumerator(
            ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateReferenceModelObjectAttribute(
            ref dotReferenceModelObjectAttribute_t pRMOAttribute);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateTask(
            ref dotTask_t pTask);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateTaskDependency(
            ref dotTaskDependency_t pTaskDependency);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateTaskWorktype(
            ref dotTaskWorktype_t pTaskWorktype);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportTaskObjectAttach(
            ref dotTaskObjectAttacher_t pSelector);


        /// <summary>
        /// Common attributes come first and class attributes second, both by ref.
        /// dotExportSelectLoad and dotExportModifyLoad repeat the same pair.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateLoad(
            ref dotLoadCommonAttributes_t pLoadCommonAttributes,
            ref dotLoadClassAttributes_t pLoadClassAttributes
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateLoadGroup(
            ref dotLoadGroup_t pLoadGroup
            );


        /// <summary>
        /// The base component struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateComponent(
            ref dotBaseComponent_t pBaseComponent
            );

        /// <summary>
        /// part1Id and part2Id are both Int32, so swapped ids compile without error. bendShape is a
        /// plain Int32.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateBentPlateByParts(
            Int32 part1Id, Int32 part2Id, Int32 bendShape);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateBentPlateByPartsAndRadius(
            Int32 part1Id, Int32 part2Id, double radius);

        /// <summary>
        /// The two doubles largerRadius and halfAperture come in that order, and swapping them
        /// compiles without error.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateConicalBentPlateByPartsAndRadiusAperture(
            Int32 part1Id, Int32 part2Id, double largerRadius, double halfAperture);

        /// <summary>
        /// firstRadius and secondRadius are both doubles, so their order is checked only by
        /// position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateConicalBentPlateByPartsAndTwoRadiuses(
            Int32 part1Id, Int32 part2Id, double firstRadius, double secondRadius);

        /// <summary>
        /// clientId comes first here and bendShape last, while
        /// dotExportConnectGeometryTreesWithRadius puts the double first and clientId last.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConnectGeometryTrees(
            ref dotClientId_t clientId, Int32 bendShape);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConnectGeometryTreesWithRadius(
            double radius, ref dotClientId_t clientId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConnectGeometryTreesWithRadiusAperture(
            double largestRadius, double halfAperture, ref dotClientId_t clientId);

        /// <summary>
        /// Takes four ref dotPoint_t values: side 1 start and end, then side 2 start and end. All
        /// four are the same type, so swapped points compile and send the wrong geometry.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConnectGeometryTreesByPoints(
            ref dotPoint_t side1Start, ref dotPoint_t side1End,
            ref dotPoint_t side2Start, ref dotPoint_t side2End,
            ref dotClientId_t clientId, Int32 bendShape);

        /// <summary>
        /// The radius comes first, then the same four ref points as
        /// dotExportConnectGeometryTreesByPoints, with the ref dotClientId_t last.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConnectGeometryTreesByPointsWithRadius(
            double radius,
            ref dotPoint_t side1Start, ref dotPoint_t side1End,
            ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId);

        /// <summary>
        /// largestRadius and halfAperture are both doubles and come first, followed by the four
        /// points and the client id.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConnectGeometryTreesByPointsWithRadiusAperture(
            double largestRadius, double halfAperture,
            ref dotPoint_t side1Start, ref dotPoint_t side1End,
            ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId);

        /// <summary>
        /// Takes two ref dotPolygon_t faces of the same type, so swapped faces compile without
        /// error. bendShape is last.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateBentPlateByFaces(
            Int32 part1Id, Int32 part2Id,
            ref dotPolygon_t face1, ref dotPolygon_t face2, Int32 bendShape);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateBentPlateByFacesAndRadius(
            Int32 part1Id, Int32 part2Id,
            ref dotPolygon_t face1, ref dotPolygon_t face2, double radius);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateConicalBentPlateByFacesAndRadiusAperture(
            Int32 part1Id, Int32 part2Id,
            ref dotPolygon_t face1, ref dotPolygon_t face2,
            double largestRadius, double halfAperture);

        /// <summary>
        /// Takes the node id and the new radius by value, with the client id by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyGeometryTreeCylindricalNodeRadius(
            Int32 geometryNodeId, double radius, ref dotClientId_t clientId);

        /// <summary>
        /// newMinRadius and newMaxRadius are both doubles, so their order is checked only by
        /// position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyConicalNodeRadiuses(
            Int32 geometryNodeId, double newMinRadius,
            double newMaxRadius, ref dotClientId_t clientId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyGeometryTreeConicalNodeByScale(
            Int32 geometryNodeId, double scale, ref dotClientId_t clientId);

        /// <summary>
        /// newCurveType is a plain Int32 after the node id, and the two are the same type.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyGeometryTreeCylindricalNodeCurveType(
            Int32 geometryNodeId, Int32 newCurveType, ref dotClientId_t clientId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetNewBentPlateRoot(
            Int32 geometryNodeId, ref dotClientId_t clientId);

        /// <summary>
        /// The angle is first. curvedNodeId and movingNodeId are both Int32, so swapping them
        /// compiles without error.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyBendAngle(
            double angle, Int32 curvedNodeId, Int32 movingNodeId,
            ref dotClientId_t clientId);

        /// <summary>
        /// The contour goes by ref dotContour_t, and the client id goes by ref as well.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyGeometryTreePolygonNode(
            Int32 geometryNodeId, ref dotContour_t points, ref dotClientId_t clientId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExplodeBentPlate(Int32 partId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExtractBentPlateFromComponent(Int32 partId);

        /// <summary>
        /// Two Int32 boundary counts come before the ref contour, and both share a type.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyBendSurfaceNode(
            Int32 geometryNodeId, Int32 firstBoundaryPoints,
            Int32 secondBoundaryPoints, ref dotContour_t surfacePoints,
            ref dotClientId_t clientId);

        /// <summary>
        /// Returns a double directly, so there is no separate status; the value itself is the whole
        /// answer.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern double dotExportGetBentPlateMinimumRadius(Int32 partId);

        /// <summary>
        /// Returns nothing. The two radii come back through ref doubles, which have to be assigned
        /// before the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern void dotExportGetBentPlateMaximumRadiuses(
            Int32 geometryNodeId, ref dotClientId_t clientId,
            ref double firstRadius, ref double secondRadius);

        /// <summary>
        /// Takes four inputs by ref and then pEndPoint. Because even the inputs are ref, any change
        /// the host makes to them is visible to the caller after the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportGetSpiralBeamEndPoint(
            double RotationAngle,
            double TotalRise,
            ref dotPoint_t pStartPoint,
            ref dotPoint_t pCenterPoint,
            ref dotVector_t pRotationAxisDirection,
            ref dotPoint_t pEndPoint);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDisplayComponentHelp(
            ref dotBaseComponent_t pBaseComponent);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDisplayAutoDefaultSettings(
            ref dotBaseComponent_t pBaseComponent);

        /// <summary>
        /// The explicit MarshalAs(LPStr) matches the default ANSI conversion.
        /// dotExportStartPluginCreation carries the same attribute.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportStartCustomComponentCreation(
            [MarshalAs(UnmanagedType.LPStr)] string ComponentName);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportStartPluginCreation(
            [MarshalAs(UnmanagedType.LPStr)] string ComponentName);

        /// <summary>
        /// checkCriteria goes by value and both structs by ref. The result is a 4-byte bool.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportValidatePolymesh(
            Int32 checkCriteria, ref dotPolymesh_t polymeshToValidate,
            ref dotPolymeshValidateInvalidInfo_t invalidPolygons);

        /// <summary>
        /// Takes two polymesh structs of the same type, input first and output second, so swapping
        /// them compiles.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportCleanPolymesh(
            ref dotPolymesh_t polymeshToClean, ref dotPolymesh_t polymeshCleaned);

        /// <summary>
        /// The dotPolymeshObject_t struct goes both ways by ref. dotExportSplitPart takes the same
        /// type after a part id.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreatePourBreak(
            ref dotPolymeshObject_t pPourBreak);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSplitPart(
            Int32 PartId, ref dotPolymeshObject_t pSplit);

        /// <summary>
        /// The father component id is written through ref int, which has to be assigned before the
        /// call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetFatherComponent(int ObjectId,
            ref int FatherComponentId
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetPartLine(
            ref dotPartLine_t pPartLine
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectPartWithGeometryTree(
            ref dotPart_t part);


        /// <summary>
        /// The select counterpart of dotExportCreatePart. The contour points come back through an
        /// out pointer and count instead of going in, and the pointer is native memory the
        /// marshaler does not free.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportSelectPart(
            ref dotPart_t pPart,
            out dotContourPoint_t* ppContourPoints,
            out Int32 pnContourPoints
            );


        /// <summary>
        /// FaceType goes both ways by ref. The curves come back as a pointer to an array of curve
        /// pointers plus a count list, mirroring the inputs of dotExportCreateLoftedPlate.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern int dotExportSelectLoftedPlate(
            ref dotPart_t pPartParam,
            ref int FaceType,
            out dotPolycurvePoint_t** pppBaseCurves,
            out Int32 pnBaseCurvesCount,
            out int* ppPointCountList);


        /// <summary>
        /// Format and parse share dotProfile_t by ref, so one struct can go through both.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportFormatProfile(ref dotProfile_t profile);

        /// <summary>
        /// allow is a C# bool sent as a 4-byte value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportAllowAutoSave(bool allow);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportParseProfile(ref dotProfile_t profile);

        /// <summary>
        /// NumberOfBolts and Diamter are ref doubles, passed in and written back. Three out blocks
        /// follow, X spacing, Y spacing and bolt positions, each with its own count.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportSelectBoltGroup(
            ref double NumberOfBolts,
            ref double Diamter,
            ref dotBoltGroup_t pBoltGroup,
            out double* ppBoltDistX,
            out double* ppBoltDistY,
            out Int32 pnBoltDistX,
            out Int32 pnBoltDistY,
            out dotPoint_t* ppBoltPositions,
            out Int32 pnBoltPositions
            );


        /// <summary>
        /// pnPoints is the only count returned with the three arrays: parts as ints, and two double
        /// blocks.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportGetBoltedPartsHoleElevations(
            Int32 boltId,
            out Int32 pnPoints,
            out Int32* ppParts,
            out double* ppFirstPoint,
            out double* ppSecondPoint
            );


        /// <summary>
        /// The struct goes both ways by ref. The select calls that follow take the same struct
        /// types as their create and modify counterparts.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectBooleanPart(
            ref dotBooleanPart_t pBooleanPart
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectFittingOrCutPlane(
            ref dotFittingOrCutPlane_t pFittingOrCutPlane
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectEdgeChamfer(
            ref dotEdgeChamfer_t pEdgeChamfer
        );


        /// <summary>
        /// The contour comes back as an out pointer with its count, the reverse of
        /// dotExportCreateSurfaceTreatment.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportSelectSurfaceTreatment(
            ref dotSurfaceTreatment_t pTreatment,
            out dotContourPoint_t* pContourPoints,
            out Int32 nContourPoints
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectWeld(
            ref dotWeld_t pWeld
        );

        /// <summary>
        /// The weld geometry struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetWeldGeometry(
            ref dotWeldGeometry_t pWeldGeometry
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectSingleRebar(
            ref dotSingleRebar_t pSingleRebar
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectRebarGroup(
            ref dotRebarGroup_t pRebarGroup
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectRebarGeometries(
            ref dotWire_t pWire
        );


        /// <summary>
        /// Returns bar curves in the same shape as dotExportSelectLoftedPlate: a pointer to curve
        /// pointers, a curve count and a per-curve count list.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportGetRebarComplexGeometries(
          ref dotRebarComplexGeometry_t pRebarData,
          out dotPolycurvePoint_t** ppBarPolycurvePoints,
          out Int32 pnBaseCurvesCount,
          out int* ppPointCountList
          );


        /// <summary>
        /// Three double blocks come back through outs, with no count parameter in this signature.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportGetRebarPluginData(
          ref dotRebarPluginData_t pData,
          out double* ppBendingRadii,
          out double* ppBendingAngles,
          out double* ppLegLengths
          );

        /// <summary>
        /// The output ids come as an out int pointer, and no count travels with it in this
        /// signature.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportGetVirtualBarIdentifiersByGuid(
          ref dotIdentifier_t pInputId,
          out int *ppOutputIds
          );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectRebarMesh(
            ref dotRebarMesh_t pRebarMesh
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectRebarStrand(
            ref dotRebarStrand_t pRebarStrand
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectRebarSplice(
            ref dotRebarSplice_t pRebarSplice
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectControlPlane(
            ref dotControlObject_t pControlObject
        );


        /// <summary>
        /// The polycurve points come back through an out pointer with pnPoints.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportSelectControlPolycurve(
            ref dotControlObject_t pControlObject,
            out dotPolycurvePoint_t* ppPoints,
            out Int32 pnPoints
            );


        /// <summary>
        /// The spline points come back through an out pointer with pnSplinePoints. No slope count
        /// is returned here, though dotExportCreateControlSpline takes one.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportSelectControlSpline(
            ref dotControlObject_t pControlObject,
            out dotContourPoint_t* ppSplinePoints,
            out Int32 pnSplinePoints
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectGridPlane(
            ref dotGridPlane_t pGridPlane
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectGrid(
            ref dotGrid_t pGrid
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectReferenceModel(
            ref dotReferenceModel_t pReferenceModel
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectReferenceModelObject(
            ref dotReferenceModelObject_t pReferenceModelObject
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectTask(
            ref dotTask_t pTask
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectTaskDependency(
            ref dotTaskDependency_t pTaskDependency
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectTaskWorktype(
            ref dotTaskWorktype_t pTaskWorktype
        );

        /// <summary>
        /// Uses the same pair of load structs by ref as dotExportCreateLoad.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectLoad(
            ref dotLoadCommonAttributes_t pLoadCommonAttributes,
            ref dotLoadClassAttributes_t pLoadClassAttributes
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectLoadGroup(
            ref dotLoadGroup_t pLoadGroup
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectAssembly(
            ref dotAssembly_t pAssembly
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectPourObject(
            ref dotPourObject_t pPourObject
        );

        /// <summary>
        /// The parameter is named pPourObject but its type is dotPourUnit_t.
        /// dotExportModifyPourUnit takes the same type.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectPourUnit(
            ref dotPourUnit_t pPourObject
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectPourBreak(
            ref dotPolymeshObject_t pPourBreak
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyPourBreak(
            ref dotPolymeshObject_t pPourBreak
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectComponent(
            ref dotBaseComponent_t pBaseComponent
        );


        /// <summary>
        /// The part struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyPartWithGeometryTree(
            ref dotPart_t part
        );


        /// <summary>
        /// Has the same shape as dotExportCreatePart: the points go in by raw pointer with
        /// nContourPoints, and they have to be fixed for the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportModifyPart(
            ref dotPart_t pPart,
            dotContourPoint_t* pContourPoints,
            Int32 nContourPoints
            );

        /// <summary>
        /// Has the same inputs as dotExportCreateLoftedPlate, in the same order, and returns Int32.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportModifyLoftedPlate(
            ref dotPart_t pPartParam,
            dotPolycurvePoint_t** ppBaseCurves,
            Int32 nBaseCurvesCount,
            int* pPointCountList,
            Int32 FaceType
            );


        /// <summary>
        /// Has the same list as dotExportCreateBoltGroup, with Int32 counts for the two spacing
        /// blocks.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportModifyBoltGroup(
            double NumberOfBolts,
            double Diamter,
            ref dotBoltGroup_t pBoltGroup,
            double* pBoltDistX,
            double* pBoltDistY,
            Int32 nBoltDistX,
            Int32 nBoltdistY);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyBooleanPart(
            ref dotBooleanPart_t pBooleanPart
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyFittingOrCutPlane(
            ref dotFittingOrCutPlane_t pFittingOrCutPlane
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyEdgeChamfer(
            ref dotEdgeChamfer_t pEdgeChamfer);


        /// <summary>
        /// The contour goes in by raw pointer, the same as the create call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportModifySurfaceTreatment(
            ref dotSurfaceTreatment_t pTreatment,
            dotContourPoint_t* pContourPoints,
            Int32 nContourPoints
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifySingleRebar(
            ref dotSingleRebar_t pSingleRebar
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyRebarGroup(
            ref dotRebarGroup_t pRebarGroup
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyRebarMesh(
            ref dotRebarMesh_t pRebarMesh
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyRebarStrand(
            ref dotRebarStrand_t pRebarStrand
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyRebarSplice(
            ref dotRebarSplice_t pRebarSplice
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyWeld(
            ref dotWeld_t pWeld
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyControlPlane(
            ref dotControlObject_t pControlObject
        );


        /// <summary>
        /// The points go in by raw pointer with nPoints, mirroring dotExportCreateControlPolycurve.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportModifyControlPolycurve(
            ref dotControlObject_t pControlObject,
            dotPolycurvePoint_t* pPoints,
            Int32 nPoints
            );


        /// <summary>
        /// nSlopes follows nSplinePoints as a separate Int32, the same position as nSlopePoints in
        /// the create call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static unsafe extern Int32 dotExportModifyControlSpline(
            ref dotControlObject_t pControlObject,
            dotContourPoint_t* pSplinePoints,
            Int32 nSplinePoints,
            Int32 nSlopes
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyGridPlane(
            ref dotGridPlane_t pGridPlane
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyGrid(
            ref dotGrid_t pGrid
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyReferenceModel(
            ref dotReferenceModel_t pReferenceModel
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyTask(
            ref dotTask_t pTask
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyTaskDependency(
            ref dotTaskDependency_t pTaskDependency
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyTaskWorktype(
            ref dotTaskWorktype_t pTaskWorktype
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyLoad(
            ref dotLoadCommonAttributes_t pLoadCommonAttributes,
            ref dotLoadClassAttributes_t pLoadClassAttributes
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyLoadGroup(
            ref dotLoadGroup_t pLoadGroup
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyAssembly(
            ref dotAssembly_t pAssembly
        );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyComponent(
            ref dotBaseComponent_t pBaseComponent
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyPourObject(
            ref dotPourObject_t pPourObject
        );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyPourUnit(
            ref dotPourUnit_t pPourUnit
        );

        /// <summary>
        /// Returns a 4-byte bool. The pour unit and the client id both go by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportAddToPourUnit(
            ref dotPourUnit_t inputPour,
            ref dotClientId_t clientId
        );

        /// <summary>
        /// Takes a single ref dotClientId_t and returns a bool.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportRemoveFromPourUnit(
            ref dotClientId_t objectIdsToBeRemoved
        );

        /// <summary>
        /// Takes no arguments and returns a 4-byte bool.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportCalculatePourUnits();


        /// <summary>
        /// guid is an in-only ANSI string, so any data handed back comes through the ref
        /// dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportAppendMetadataToShape(
            string guid,
            ref dotClientId_t clientId);

        /// <summary>
        /// guid and key come before the client id and are both strings, so their order is checked
        /// only by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportAddShapeMetadata(
            string guid,
            string key,
            ref dotClientId_t clientId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportUpdateShapeMetadata(
            string guid,
            string key,
            ref dotClientId_t clientId);

        /// <summary>
        /// Has no access modifier, so it is private to this class. dotExportGetShapeAllMetadataKeys
        /// is the same.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        static extern Int32 dotExportGetShapeMetadataVal(
           string guid,
           string key,
           ref dotClientId_t clientId);

        [DllImport("GarlaDor_Application.dll")]
        static extern Int32 dotExportGetShapeAllMetadataKeys(
           string guid,
           ref dotClientId_t clientId);


        /// <summary>
        /// Takes two strings, guid then key, by value, and returns a 4-byte bool.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportDeleteMetadataFromShape(
            string guid,
            string metadataKey);

        /// <summary>
        /// The client id comes first here, then the guid string, then the point list by ref. This
        /// is the reverse of the guid-first order in the metadata calls.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportGetShapeHandlePoints(
            ref dotClientId_t clientId,
            string guid,
            ref dotnetPointList_t handlePoints
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportSetShapeHandlePoints(
            ref dotClientId_t clientId,
            string guid);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportRefreshReferenceFile(
            ref dotReferenceModel_t pReferenceModel
            );

        /// <summary>
        /// Takes the reference model and the client id, both by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetReferenceModelRevisionIds(
            ref dotReferenceModel_t pReferenceModel, ref dotClientId_t ClientId
            );

        /// <summary>
        /// modelId and revisionId are both Int32, so swapped ids compile without error. The
        /// revision struct returns by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectReferenceModelRevision(
            Int32 modelId,
            Int32 revisionId,
            ref dotReferenceModelRevision_t pRevision
            );

        /// <summary>
        /// The same modelId and revisionId pair, by value, appears in
        /// dotExportSetAsCurrentRevision.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportRemoveReferenceModelRevision(
            Int32 modelId,
            Int32 revisionId
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetAsCurrentRevision(
            Int32 modelId,
            Int32 revisionId
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetBasePoints(
            ref dotClientId_t ClientId
            );

        /// <summary>
        /// The base point guid is in-only, so the data comes back through ref dotBasePointData_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectBasePoint(
            string guid,
            ref dotBasePointData_t pBasePoint
            );

        /// <summary>
        /// The create, modify and delete calls all take the same dotBasePointData_t by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateBasePoint(
            ref dotBasePointData_t pBasePoint
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyBasePoint(
            ref dotBasePointData_t pBasePoint
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDeleteBasePoint(
            ref dotBasePointData_t pBasePoint
            );

        /// <summary>
        /// The point goes in and comes back through the same ref dotPoint_t, so any result
        /// overwrites the caller's point. dotExportConvertFromBasePoint works the same way.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConvertToBasePoint(
            string basePointGuid,
            ref dotPoint_t pPoint
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportConvertFromBasePoint(
            string basePointGuid,
            ref dotPoint_t pPoint
            );

        /// <summary>
        /// value is a plain Int32 after the guid string.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetAsCurrentBasePoint(
            string basePointGuid, Int32 value
            );

        /// <summary>
        /// The point cloud struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportAttachPointCloud(
            ref dotPointCloud_t pPointCloud
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDetachPointCloud(
            string pointCloudGuid
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetPointClouds(
            ref dotClientId_t ClientId
            );

        /// <summary>
        /// The client id comes before the guid here, the opposite of dotExportSelectPointCloud.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetPointCloudVisibleInViews(
            ref dotClientId_t ClientId,
            string pointCloudGuid
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSelectPointCloud(
            string pointCloudGuid,
            ref dotPointCloud_t pPointCloud
            );

        /// <summary>
        /// viewObjectId and visible are both Int32 by value, so their order is checked only by
        /// position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetPointCloudVisibility(
            string pointCloudGuid,
            Int32 viewObjectId,
            Int32 visible
            );

        /// <summary>
        /// Takes two strings and two Int32s, parentId first and position last. The result is the
        /// Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDaoFindObject(
            Int32 parentId,
            string type,
            string name,
            Int32 position
            );

        /// <summary>
        /// Silent is sent as a 4-byte value. BackupPath is an in-only ANSI string.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCleanDrawingFiles(
            bool Silent,
            string BackupPath
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportHierarchicDefinition(
            ref dotHierarchicDefinition_t pHierarchicDefinition
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportHierarchicObject(
            ref dotHierarchicObject_t pHierarchicObject
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportHierarchicObjectChildrenOperation(
            ref dotHierarchicList_t pHierarchicList
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetBuildingHierarchyChildObjectGuids(
            ref dotBuildingHierarchyOperation_t Operation
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportBuildingHierarchyOperation(
            ref dotBuildingHierarchyOperation_t Operation
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportBuildingHierarchySiteOperation(
            ref dotBuildingHierarchySiteOperation_t Site
            );

        /// <summary>
        /// The contour points go by raw pointer with nContourPoints, after the ref building
        /// operation struct.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportBuildingHierarchyBuildingOperation(
            ref dotBuildingHierarchyBuildingOperation_t Building,
            dotContourPoint_t* pContourPoints,
            Int32 nContourPoints
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportBuildingHierarchyStoreyOperation(
            ref dotBuildingHierarchyStoreyOperation_t StoreyOperation
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportBuildingHierarchyOverrideOperation(
            ref dotBuildingHierarchyOverrideOperation_t OverrideOperation
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportBuildingHierarchyGetObjectsOperation(
            ref dotBuildingHierarchyGetObjectsOperation_t GetObjectsOperation
            );

        /// <summary>
        /// Both the pointer and the count are ref, so the caller's values go in and anything the
        /// host writes replaces them. If the caller owns the block passed in, keep a separate copy
        /// of the pointer in order to release it later.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportBuildingSpacesOperation(
            ref dotBuildingSpacesSpaceOperation_t operation,
            ref dotContourPoint_t* pContourPoints,
            ref Int32 nContourPoints);

        /// <summary>
        /// The identifier goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDeleteObject(
            ref dotIdentifier_t pIdentifier);

        /// <summary>
        /// Takes two Int32 ids by value, so their order is checked only by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCompareTwoObjects(
            Int32 ObjectId,
            Int32 ObjectToCompareId);

        /// <summary>
        /// The enumerator struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportEnumerateObjects(ref dotEnumerator_t pEnumerator);

        /// <summary>
        /// Internal. The select, highlight and pick calls each take their own struct type by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportUIObjectSelect(
            ref dotUIModelObjectSelector_t pSelector
            );

        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportUIObjectHighlight(
            ref dotUIModelObjectHighlighter_t pHighlightor
            );

        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportUIObjectPick(
            ref dotUIPicker_t pPicker
            );


        /// <summary>
        /// OpenView and UseAppliedValues are Int32 flags by value, ahead of the ref view struct.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportInsertView(
            Int32 OpenView,
            Int32 UseAppliedValues,
            ref dotView_t pView
            );


        /// <summary>
        /// The standard file name goes in-only, and the view returns by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportInsertViewByStandardFile(
            string pFileName,
            ref dotView_t pDotView
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportModifyView(
            ref dotView_t pView
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportSelectView(
            ref dotView_t pView
            );


        /// <summary>
        /// The view selector struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportGetViews(
            ref dotViewSelector_t pViews
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportGetCurrentView(
            ref dotView_t pView
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportGetActiveView(
            ref dotView_t pView
            );


        /// <summary>
        /// The view point is written through ref dotPoint_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportGetViewPointFromCurrentView(
            ref dotPoint_t pViewPoint
            );


        /// <summary>
        /// The explicit LPStr matches the default ANSI conversion for this single string.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetRepresentation(
            [MarshalAs(UnmanagedType.LPStr)] string Representation
            );


        /// <summary>
        /// Both bools are sent as 4-byte values. They share a type, so their order is checked only
        /// by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportViewHideUnselected(
            bool HideCompletely,
            bool DrawAsStick
            );


        /// <summary>
        /// Takes the view and the clip plane result struct, both by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetClipPlanes(
           ref dotView_t pDotView,
           ref dotGetClipPlanes_t pDotGetClipPlanes
           );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetObjectExtremaBoxData(
           ref dotGetObjectExtremaBoxData_t pDotGetObjectExtremaBoxData
           );


        /// <summary>
        /// The create, delete and modify clip plane calls all take the same view and dotClipPlane_t
        /// pair by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateClipPlane(
           ref dotView_t pDotView,
           ref dotClipPlane_t pDotClipPlane
           );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDeleteClipPlane(
           ref dotView_t pDotView,
           ref dotClipPlane_t pDotClipPlane
           );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModifyClipPlane(
           ref dotView_t pDotView,
           ref dotClipPlane_t pDotClipPlane
           );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetTransformPlaneAsWorkFloor();


        /// <summary>
        /// A ref enum is passed as a pointer to its underlying integer, so the host sees the
        /// caller's variable.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetTemporaryState(
            ref dotIdentifier_t pObjectId,
            ref dotTemporaryStatesEnum pNewState
            );


        /// <summary>
        /// Set states and set or reset visibility all take the same dotSetTemporaryStates_t by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetTemporaryStates(
           ref dotSetTemporaryStates_t pSetTemporaryStates
           );


        /// <summary>
        /// The colour goes by ref dotColor_t after the identifier.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetTemporaryColor(
            ref dotIdentifier_t pObjectId,
            ref dotColor_t pNewColor
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetTemporaryColors(
            ref dotGetTemporaryColors_t pTemporaryColors
            );

        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportGetTemporaryColor(
            ref dotIdentifier_t pObjectId,
            ref dotColor_t pNewColor
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetTemporaryColors(
            ref dotSetTemporaryColors_t pSetTemporaryColors
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetTemporaryVisibility(
            ref dotSetTemporaryStates_t pSetTemporaryState
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportResetTemporaryVisibility(
            ref dotSetTemporaryStates_t pSetTemporaryState
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportClearTemporaryState(
            ref dotIdentifier_t pObjectId
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportClearTemporaryColor(
            ref dotIdentifier_t pObjectId
            );


        /// <summary>
        /// Returns nothing, so no status comes back. dotExportUnhideParts is the same.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern void dotExportClearAllTemporaryStates();

        [DllImport("GarlaDor_Application.dll")]
        public static extern void dotExportUnhideParts();

        /// <summary>
        /// Get and set camera share the view and dotCamera_t pair by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetViewCamera(
            ref dotView_t pDotView,
            ref dotCamera_t pDotCamera);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetViewCamera(
            ref dotView_t pDotView,
            ref dotCamera_t pDotCamera);

        /// <summary>
        /// SaveFlag is sent as a 4-byte value. dotExportSetChangeManagementNumberingFlag takes its
        /// bool the same way.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetChangeManagementModelSaveFlag(
            bool SaveFlag);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetChangeManagementNumberingFlag(
            bool NumberingFlag);

        /// <summary>
        /// Internal. The SyncHandler delegate becomes a native function pointer. It has to stay
        /// referenced by managed code for as long as the host may call it, since the collector
        /// cannot see the native copy.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportDasStartCommand(
            string CommandName,
            string Parameter,
            SyncHandler Handler
            );


        /// <summary>
        /// Takes two in-only ANSI strings, with no callback, unlike dotExportDasStartCommand.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportDasStartAction(
            string ActionName,
            string Parameter
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportGetDataBaseVersionInfoFromModel(
            ref dotModelInfo_t ModelInfo
            );


        /// <summary>
        /// The client id and the move vector both go by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportBhMoveObjects(
            ref dotClientId_t client,
            ref dotPoint_t MoveVector
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportCreateNewModel(
            ref dotModelInfo_t ModelInfo
            );


        /// <summary>
        /// Internal, one struct by ref. The model, draw, label, save and undo operation calls that
        /// follow have the same shape.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportSharingOperation(
            ref dotSharingOperation_t pOperation
            );



        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportModel2Operation(
            ref dotModel2Operation_t pOperation
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportExternalDrawOperation(
            ref dotExternalDrawOperation_t pOperation
            );


        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportTranslateLabel(
            ref dotTranslateLabel_t pTranslateLabel
            );

        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportSaveOperation(
            ref dotSaveOperation_t pOperation
            );

        [DllImport("GarlaDor_Application.dll")]
        internal static extern Int32 dotExportUndoOperation(
            ref dotUndoOperation_t pOperation
            );

        /// <summary>
        /// Export and import list handlers come in pairs over the same list struct type, passed by
        /// ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportIntListHandler(
            ref dotnetIntList_t pIntList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportIntListHandler(
            ref dotnetIntList_t pIntList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportDoubleListHandler(
            ref dotnetDoubleList_t pDoubleList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportDoubleListHandler(
            ref dotnetDoubleList_t pDoubleList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportStringListHandler(
            ref dotnetStringList_t pStringList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportStringListHandler(
            ref dotnetStringList_t pStringList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportPathListHandler(
            ref dotnetPathList_t pStringList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportPathListHandler(
            ref dotnetPathList_t pStringList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportPointListHandler(
            ref dotnetPointList_t pPointList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportPointListHandler(
            ref dotnetPointList_t pPointList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportEdgeListHandler(
            ref dotnetEdgeList_t pEdgeList
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotImportEdgeListHandler(
            ref dotnetEdgeList_t pEdgeList
            );


        /// <summary>
        /// dotExportShadowAreaComplement takes the same dotAreaPolygons_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportShadowArea(
            ref dotAreaPolygons_t pArgument
            );


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportShadowAreaComplement(
            ref dotAreaPolygons_t pArgument
            );


        /// <summary>
        /// The identifier and the colour struct both go by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetColorRepresentationForObject(
            ref dotIdentifier_t pIdentifier,
            ref dotColor_t pColor);

        /// <summary>
        /// Five raw pointers follow the ref set struct, with no count in this parameter list. Each
        /// block has to stay fixed for the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportCreateRebarSet(
            ref dotRebarSet_t pRebarSet,
            dotLegFace_t* pLegFaces,
            dotGuideline_t* pGuidelines,
            dotContourPoint_t* pContourPoints,
            dotSpacingZone_t* pSpacingZones,
            dotSpacingElement_t* pSpacingElements
            );

        /// <summary>
        /// Has the same parameter list as dotExportCreateRebarSet.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportModifyRebarSet(
            ref dotRebarSet_t pRebarSet,
            dotLegFace_t* pLegFaces,
            dotGuideline_t* pGuidelines,
            dotContourPoint_t* pContourPoints,
            dotSpacingZone_t* pSpacingZones,
            dotSpacingElement_t* pSpacingElements
            );

        /// <summary>
        /// The five blocks come back as out pointers, in the same order as the create call takes
        /// them.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportSelectRebarSet(
            ref dotRebarSet_t pRebarSet,
            out dotLegFace_t* ppLegFaces,
            out dotGuideline_t* ppGuidelines,
            out dotContourPoint_t* ppContourPoints,
            out dotSpacingZone_t* ppSpacingZones,
            out dotSpacingElement_t* ppSpacingElements
            );


        /// <summary>
        /// Takes leg faces and contour points by raw pointer after the addition struct. The modify
        /// call takes the same three.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportCreateRebarSetAddition(
            ref dotRebarSetAddition_t pRebarSetAddition,
            dotLegFace_t* pLegFaces,
            dotContourPoint_t* pContourPoints
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportModifyRebarSetAddition(
            ref dotRebarSetAddition_t pRebarSetAddition,
            dotLegFace_t* pLegFaces,
            dotContourPoint_t* pContourPoints
            );

        /// <summary>
        /// The leg faces and contour points come back as out pointers.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern unsafe Int32 dotExportSelectRebarSetAddition(
            ref dotRebarSetAddition_t pRebarSetAddition,
            out dotLegFace_t* ppLegFaces,
            out dotContourPoint_t* ppContourPoints
            );

        /// <summary>
        /// The option struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportSetAdvancedOption(
            ref dotGetAdvancedOption_t pArgument
            );

        /// <summary>
        /// Private, with one struct by ref. dotExportModStampCompare has the same shape.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetSetModstamp(
            ref dotModStamp_t ModStampData
        );


        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportModStampCompare(
            ref dotModStampCompare_t ModStampCompare
        );

        /// <summary>
        /// The positioning box struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetBeamPositioningBox(
            ref dotBeamPositioningBox_t pBeamPositioningBox
            );

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGrdrShowPreviewDrawing(
           Int32 DrawingId);

        /// <summary>
        /// Private. Despite its name, ppSpacingElements is a single pointer passed in, not an out.
        /// The modify call takes it the same way.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern unsafe Int32 dotExportCreateRebarPropertyStrip(
            ref dotRebarPropertyStrip_t pStrip,
            dotSpacingElement_t* ppSpacingElements
            );

        [DllImport("GarlaDor_Application.dll")]
        private static extern unsafe Int32 dotExportModifyRebarPropertyStrip(
            ref dotRebarPropertyStrip_t pStrip,
            dotSpacingElement_t* ppSpacingElements
            );

        /// <summary>
        /// Here the spacing elements come back through an out pointer.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern unsafe Int32 dotExportSelectRebarPropertyStrip(
            ref dotRebarPropertyStrip_t pStrip,
            out dotSpacingElement_t* ppSpacingElements
            );

        /// <summary>
        /// Private create, modify and select calls for end detail strips and splitters, each taking
        /// one struct by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateRebarEndDetailStrip(
            ref dotRebarEndDetailStrip_t pStrip
            );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportModifyRebarEndDetailStrip(
            ref dotRebarEndDetailStrip_t pStrip
            );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportSelectRebarEndDetailStrip(
            ref dotRebarEndDetailStrip_t pStrip
            );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateRebarSplitter(
            ref dotRebarSplitter_t pStrip
            );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportModifyRebarSplitter(
            ref dotRebarSplitter_t pStrip
            );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportSelectRebarSplitter(
            ref dotRebarSplitter_t pStrip
            );

        /// <summary>
        /// Takes the bar id by value; the result is the Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportSingleRebarGetRebarSet(
           Int32 singleRebarId);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetShapeMetadata(
            string guid,
            ref dotClientId_t clientId
        );

        /// <summary>
        /// Private create, select and modify calls for surface objects and leg surface objects,
        /// each taking one struct by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateSurfaceObject(
           ref dotSurfaceObject_t pSurfaceObject
        );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportSelectSurfaceObject(
            ref dotSurfaceObject_t pSurfaceObject
        );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportModifySurfaceObject(
            ref dotSurfaceObject_t pSurfaceObject
        );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateLegSurfaceObject(
            ref dotLegSurfaceObject_t pSurfaceObject
        );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportSelectLegSurfaceObject(
            ref dotLegSurfaceObject_t pSurfaceObject
        );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportModifyLegSurfaceObject(
            ref dotLegSurfaceObject_t pSurfaceObject
        );

        /// <summary>
        /// hitPoint and faceNormal are both ref dotPoint_t, so swapping them compiles without
        /// error. id follows by value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateSurfaceByFace(
            ref dotPoint_t hitPoint,
            ref dotPoint_t faceNormal,
            Int32 id
        );

        /// <summary>
        /// Takes the same first three arguments as dotExportCreateSurfaceByFace, then two in-only
        /// strings, name and surfaceClass.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateSurfaceByFaceAndAttrib(
           ref dotPoint_t hitPoint,
           ref dotPoint_t faceNormal,
           Int32 id,
           string name,
           string surfaceClass
       );

        /// <summary>
        /// id and rebarSetId are both Int32 by value, so their order is checked only by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateLegSurfaceByFace(
            ref dotPoint_t hitPoint,
            ref dotPoint_t faceNormal,
            Int32 id,
            Int32 rebarSetId
        );

        /// <summary>
        /// The surface ids come as an out Int32 pointer, with no count in this signature.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportGetAssociateSurfaces(
            Int32 objectId,
            out Int32 * pSurfaceIds
        );

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetParentObject(Int32 surfaceId);

        /// <summary>
        /// The result is written through ref Int32. dotExportGetObjectAssemblyPrimary has the same
        /// shape.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetAssemblyId(Int32 identifier, ref Int32 rootAssemblyIdentifier);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetObjectAssemblyPrimary(Int32 objectId, ref Int32 objectAssemblyPrimaryId);

        //input surfaceId returns the type of a signe surface.
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetSurfaceGeometryType(Int32 surfaceId);
        /// <summary>
        /// Create, select and delete for conversion links all take the same dotConversionLink_t by
        /// ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCreateConversionLink(ref dotConversionLink_t pCreationData);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportSelectConversionLink(ref dotConversionLink_t pCreationData);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportDeleteConversionLink(ref dotConversionLink_t pCreationData);

        /// <summary>
        /// The two ref identifiers share a type, so their order is checked only by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportCheckObject1ModifiedAfterObject2(ref dotIdentifier_t object1, ref dotIdentifier_t object2);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportObjectIncludedToCopyOrMoveOperation(ref dotIdentifier_t object1);

        /// <summary>
        /// Takes only the ref dotClientId_t; the result is the Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportObjectsIncludedToCopyOrMoveOperation(
           ref dotClientId_t pClientId
       );

        /// <summary>
        /// The reference model id goes by value, and the external guid goes by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetReferenceModelObjectByExternalGuid(Int32 referenceModelId, ref dotIdentifier_t externalGuid);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetFirstReferenceModelObjectByExternalGuid(ref dotIdentifier_t externalGuid);

        /// <summary>
        /// The version is written through ref Int32.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportGetDatabaseVersion(ref Int32 Version);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportRunDataRetrieverCommand(string parameter);

        /// <summary>
        /// Returns a 4-byte bool. The result text goes into the StringBuilder, so size its Capacity
        /// before the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportFingerprint(ref dotPolymesh_t pInput, StringBuilder result);

        /// <summary>
        /// Two ANSI strings by value, with a 4-byte bool result.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern bool dotExportCompareFingerprints(string fingerprint1, string fingerprint2);

        /// <summary>
        /// The contour comes back through an out polycurve pointer with nPoints.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportGetPartContour(
            Int32 PartId,
            out dotPolycurvePoint_t* pPoints,
            out Int32 nPoints
        );

        /// <summary>
        /// Contour points go in by pointer with ContourSize, and a polycurve comes out by pointer
        /// with nPoints. This is the polycurve counterpart of dotExportCalculateContourPolygon.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static unsafe extern Int32 dotExportCalculateContourPolycurve(
            dotContourPoint_t* pContour,
            Int32 ContourSize,
            out dotPolycurvePoint_t* pPoints,
            out Int32 nPoints
        );


        /// <summary>
        /// The testing, batch editor and fabrication handlers each take one struct by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportModelTestingFeaturesHandler(
            ref dotModelTestingFeaturesHandler_t pHandler);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportBatchEditorHandler(
            ref dotBatchEditorHandler_t pHandler);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportFabricationHandler(
            ref dotFabricationHandler_t pHandler);

        /// <summary>
        /// Private; takes one int id by value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotExportMarkObjectModifiedForOrganizer(int objectId);

        /// <summary>
        /// Queries an attribute of the specified object
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportGetObjectAttribute(Int32 objectId, String attributeName, ref dotClientId_t clienId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotAutomatedTesting_BroadcastMessage(String testMessage);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotWriteTrbCreatedEvent();

        /// <summary>
        /// The settings go by value, so changes the host makes to its copy are lost. overwrite is
        /// sent as a 4-byte value.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotExportCreateViewSnapshotToFile(
            string filePath,
            Int32 viewId,
            Model.UI.SnapshotSettings settings,
            bool overwrite);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetAvailableProfiles(
            ref dotClientId_t pClientId);

        /// <summary>
        /// The profile name is in-only, so materials can only come back through the ref
        /// dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetAvailableMaterials(
            string profileName,
            ref dotClientId_t pClientId);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotClearOldFabricatorSettings();

        /// <summary>
        /// numOfDimensions goes by value, and the name is written into the StringBuilder, so size
        /// its Capacity first.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotGetNormalizedPlateProfileName(
            Int32 objectId,
            Int32 numOfDimensions,
            StringBuilder profile);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotIsValidFabricatorProfile(
            string profileName);

        /// <summary>
        /// Takes profile then material, both strings, so their order is checked only by position.
        /// The same pair appears in the accepted-material calls.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotIsValidFabricatorMaterial(
            string profileName,
            string materialName);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotIsValidFabricatorFinish(
            string finishName);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotIsProfileAccepted(
            string profileName);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotIsMaterialAccepted(
            string profileName,
            string materialName);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotIsFinishAccepted(
            string finishName);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotAddAcceptedProfile(
            string profileName);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotAddAcceptedMaterial(
            string profileName,
            string materialName);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotAddAcceptedFinish(
            string finishName);

        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotDeleteAcceptedProfile(
            string profileName);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotDeleteAcceptedMaterial(
           string profileName,
           string materialName);


        [DllImport("GarlaDor_Application.dll")]
        public static extern Int32 dotDeleteAcceptedFinish(
            string finishName);


        /// <summary>
        /// Registers a callback. The delegate becomes a native function pointer. If the host keeps
        /// it after the call returns, the delegate has to stay referenced from a managed field the
        /// whole time, because the collector does not see the native copy.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern void dotStartLiveSharing(
            LiveSharingChangeSetFunctionPtr p);

        /// <summary>
        /// Follows the same lifetime rule for the AssertEventFunctionPtr delegate: keep it
        /// referenced for as long as the host may call it.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern void dotRegisterAssertTrackingCB(
            AssertEventFunctionPtr p);

        /// <summary>
        /// Takes no arguments and returns nothing, so no status comes back.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern void dotEndLiveSharing();

        [DllImport("GarlaDor_Application.dll")]
        private static extern void dotCreateBaseline(string trimbimFilePath);

        /// <summary>
        /// Size is the only length returned with pData. The marshaler neither copies the bytes nor
        /// frees the block.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static unsafe extern Int32 dotGetPendingChangeSets(
            string eventName, out byte* pData, out Int32 Size);

        /// <summary>
        /// The byte array is pinned and passed as a pointer to its first element. size is the only
        /// length the host receives, so it should not exceed trimbimBlob.Length.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotAddChangeSet(
            string changeSetName, string baseModelPath, byte[] trimbimBlob, Int32 size);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotRemoveChangeSet(string changeSetName);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotSendInitialChangeSet();

        /// <summary>
        /// Cdecl, and returns IntPtr rather than string. A string return would make the marshaler
        /// free the native buffer with CoTaskMemFree after converting it. The IntPtr is left
        /// untouched, to be read with a Marshal.PtrToString method.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr dotGetDbEventTimeGuid(string eventName);

        /// <summary>
        /// Takes two guid strings, older then newer. Both are strings, so their order is checked
        /// only by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotEventsDbTimeOrdered(
            string OlderEventGuid, string NewerEventGuid);

        [DllImport("GarlaDor_Application.dll")]
        private static extern bool dotHighlightSelectedBoltParts(Int32 boltID);

        /// <summary>
        /// Takes nParts ints through a raw pointer that has to stay fixed for the call, and returns
        /// a 4-byte bool.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static unsafe extern bool dotHighlightConnectedObjects(Int32* pParts, Int32 nParts);

        /// <summary>
        /// Cdecl, with thirteen outs: twelve pointers and a final size, which is the only count.
        /// Pointer types pass through with no marshaling. The seven char** outs are pointers to
        /// pointers to C# char, which is two bytes wide, and they are read exactly as the host laid
        /// the memory out.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", CallingConvention = CallingConvention.Cdecl)]
        [SuppressUnmanagedCodeSecurity]
        private static unsafe extern Int32 dotCheckABMNumbering(
            out char** partGuids,
            out int* statuses,
            out char** abmMarks,
            out int* submitalNumbers,
            out char** preliminaryAbmMarks,
            out double* lengths,
            out double* oldLengths,
            out char** profiles,
            out char** oldProfiles,
            out char** materials,
            out char** oldMaterials,
            out double* widths,
            out Int32 size);


        /// <summary>
        /// FilePath is in-only, and the count is the Int32 return.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotGetDeletedSubmittedPartsCount(String FilePath);

        /// <summary>
        /// The part ids go by raw pointer with nParts, which has to match the block.
        /// dotUnnumberProcurementParts has the same shape.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static unsafe extern Int32 dotProcessABMNumberingWithGivenParts(Int32* pParts, Int32 nParts);


        [DllImport("GarlaDor_Application.dll")]
        private static unsafe extern Int32 dotUnnumberProcurementParts(Int32* pParts, Int32 nParts);


        /// <summary>
        /// After the part block and the properties path come two StringBuilder buffers with no
        /// length argument, so size their Capacity before the call.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static unsafe extern Int32 dotSendCustomPartsToABMNumbering(Int32* pParts, Int32 nParts, String propertiesPath, StringBuilder changesFilePath, StringBuilder allHistoryFilePath);

        /// <summary>
        /// Get and set share dotAbmSettings_t by ref, so a struct read here can be changed and
        /// passed to dotSetAbmSettings.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotGetAbmSettings(ref dotAbmSettings_t pAbmSettings);

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotSetAbmSettings(ref dotAbmSettings_t pAbmSettings);

        [DllImport("GarlaDor_Application.dll")]
        private static extern void dotUnhighlightConnectedObjects();


        /// <summary>
        /// Cdecl with an IntPtr return, handled like dotGetDbEventTimeGuid: the pointer is neither
        /// converted nor freed by the marshaler.
        /// </summary>
        [DllImport("GarlaDor_Application.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr dotGetTSLanguageCultureString();


        /// <summary>
        /// Writes a create/delete or modification event to database, given the unique event name.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern void dotWriteEventToDatabase(String EventName);


        /// <summary>
        /// Renames an existing event.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern bool dotRenameEvent(String OldEventName, String NewEventName);

        /// <summary>
        /// The settings come back as a native byte block with Size as its only length.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static unsafe extern Int32 dotGetNumberingTemporaryRecordList(out byte* pSettings, out Int32 Size);

        /// <summary>
        /// Both bools are sent as 4-byte values. They share a type, so their order is checked only
        /// by position.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotRunNumberingCommandWithPreview(bool NumberSelectedSeries, bool IsFullNumbering);

        /// <summary>
        /// Takes no arguments. dotRejectNumberingResults has the same shape.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotAcceptNumberingResults();

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotRejectNumberingResults();

        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotClearVirtualBarCache();

        /// <summary>
        /// The numbering settings struct goes both ways by ref.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotGetNumberingSettings(ref dotNumberingSettingsType_t pNumberingSettings);

        /// <summary>
        /// The property name and type go by value, and results come back only through the ref
        /// dotClientId_t.
        /// </summary>
        [DllImport("GarlaDor_Application.dll")]
        private static extern Int32 dotGetReportProperty(
            String property,
            Int32 type,
            ref dotClientId_t pDotClientId);

    }
}
