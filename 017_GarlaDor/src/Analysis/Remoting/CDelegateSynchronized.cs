/*
 * Connects ICDelegate to the application's native library through P/Invoke. Nearly every member is
 * a one-line wrapper that passes its struct by reference and returns the native int unchanged,
 * with no check and no exception on any value. Four members deal with lists. Two of them send a
 * managed list as an unmanaged buffer and an element count. The other two receive a pointer and a
 * count from the application, and TakeList copies those into a new managed list and then releases
 * the memory. No member keeps state between calls: each call stands alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Internal;

namespace GarlaDor.Analysis.Remoting
{
    /// <summary>
    /// The host side of ICDelegate: each call goes to the application's native entry point of the
    /// same name with a "dot" prefix. Calls must run on the host's synchronization thread; as
    /// ISynchronizeInvoke this queues them there. Lists go to the application as a buffer and a
    /// count (CoTaskMemList), and come back as a buffer the application allocated with its count.
    /// </summary>
    internal sealed class CDelegateSynchronized : DotNetKit.SynchronizeInvoke, ICDelegate
    {
        /// <summary>
        /// DllImport needs a compile-time constant, so this one name serves every entry point
        /// below. The runtime resolves the library on the first call of any of them, not when the
        /// class loads. A missing library therefore shows up only then, as a DllNotFoundException.
        /// </summary>
        private const string Application = "GarlaDor_Application.dll";

        /// <summary>
        /// Each import below names its EntryPoint explicitly, so the managed method name and the
        /// native symbol are matched by that string alone. Renaming either the C# method or the
        /// string breaks only that one call, at its first use, with an EntryPointNotFoundException.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetDotType")]
        private static extern int dotExportGetDotType(ref DotAnalysisObject AnalysisObject);

        /// <summary>
        /// Passing a struct by ref hands the application a pointer to it. The application can read
        /// the caller's fields and write results back into the same struct. Struct layout must
        /// therefore match the native definition field for field.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportEnumerateAnalysisObjects")]
        private static extern int dotExportEnumerateAnalysisObjects(ref DotAnalysisObjectEnumerator Enumerator);

        /// <summary>
        /// Model insert, select, modify and delete all take the same DotAnalysisModel type. Which
        /// fields the application reads or fills is decided natively, not here.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisModel")]
        private static extern int dotExportInsertAnalysisModel(ref DotAnalysisModel AnalysisModel);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModel")]
        private static extern int dotExportSelectAnalysisModel(ref DotAnalysisModel AnalysisModel);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisModel")]
        private static extern int dotExportModifyAnalysisModel(ref DotAnalysisModel AnalysisModel);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisModel")]
        private static extern int dotExportDeleteAnalysisModel(ref DotAnalysisModel AnalysisModel);

        /// <summary>
        /// Takes its struct by ref like the others. Only the native side decides whether it is
        /// filled as output or read as input.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportFetchAnalysisModelIssue")]
        private static extern int dotExportFetchAnalysisModelIssue(ref DotAnalysisModelIssue analysisModelIssue);

        [DllImport(Application, EntryPoint = "dotExportAnalysisModelObjectOperation")]
        private static extern int dotExportAnalysisModelObjectOperation(ref DotAnalysisModelObjectOperation AnalysisModelObjectOperation);

        /// <summary>
        /// Setting and getting the active model share DotAnalysisModel with the insert, select,
        /// modify and delete imports above. One struct can therefore be filled by one call and
        /// passed on to another.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportSetActiveAnalysisModel")]
        private static extern int dotExportSetActiveAnalysisModel(ref DotAnalysisModel AnalysisModel);

        [DllImport(Application, EntryPoint = "dotExportGetActiveAnalysisModel")]
        private static extern int dotExportGetActiveAnalysisModel(ref DotAnalysisModel AnalysisModel);

        /// <summary>
        /// Parts, nodes, node links, bars and areas follow the same four-call pattern below. Each
        /// has its own struct type, passed by ref.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisPart")]
        private static extern int dotExportInsertAnalysisPart(ref DotAnalysisPart AnalysisPart);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisPart")]
        private static extern int dotExportSelectAnalysisPart(ref DotAnalysisPart AnalysisPart);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisPart")]
        private static extern int dotExportModifyAnalysisPart(ref DotAnalysisPart AnalysisPart);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisPart")]
        private static extern int dotExportDeleteAnalysisPart(ref DotAnalysisPart AnalysisPart);

        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisNode")]
        private static extern int dotExportInsertAnalysisNode(ref DotAnalysisNode AnalysisNode);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisNode")]
        private static extern int dotExportSelectAnalysisNode(ref DotAnalysisNode AnalysisNode);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisNode")]
        private static extern int dotExportModifyAnalysisNode(ref DotAnalysisNode AnalysisNode);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisNode")]
        private static extern int dotExportDeleteAnalysisNode(ref DotAnalysisNode AnalysisNode);

        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisNodeLink")]
        private static extern int dotExportInsertAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisNodeLink")]
        private static extern int dotExportSelectAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisNodeLink")]
        private static extern int dotExportModifyAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisNodeLink")]
        private static extern int dotExportDeleteAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink);

        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisBar")]
        private static extern int dotExportInsertAnalysisBar(ref DotAnalysisBar AnalysisBar);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisBar")]
        private static extern int dotExportSelectAnalysisBar(ref DotAnalysisBar AnalysisBar);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisBar")]
        private static extern int dotExportModifyAnalysisBar(ref DotAnalysisBar AnalysisBar);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisBar")]
        private static extern int dotExportDeleteAnalysisBar(ref DotAnalysisBar AnalysisBar);

        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisArea")]
        private static extern int dotExportInsertAnalysisArea(ref DotAnalysisArea AnalysisArea);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisArea")]
        private static extern int dotExportSelectAnalysisArea(ref DotAnalysisArea AnalysisArea);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisArea")]
        private static extern int dotExportModifyAnalysisArea(ref DotAnalysisArea AnalysisArea);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisArea")]
        private static extern int dotExportDeleteAnalysisArea(ref DotAnalysisArea AnalysisArea);

        /// <summary>
        /// Volumes have only a select import here, and members only select and modify. Unlike parts
        /// or bars, the managed side exposes no insert or delete for them.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisVolume")]
        private static extern int dotExportSelectAnalysisVolume(ref DotAnalysisVolume AnalysisVolume);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisMember")]
        private static extern int dotExportModifyAnalysisMember(ref DotAnalysisMember AnalysisMember);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisMember")]
        private static extern int dotExportSelectAnalysisMember(ref DotAnalysisMember AnalysisMember);

        /// <summary>
        /// The decomposed-load imports below are select-only, one struct type per load kind, and
        /// share no struct with each other.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDecomposedNodeLoad")]
        private static extern int dotExportSelectAnalysisDecomposedNodeLoad(ref DotAnalysisDecomposedNodeLoad AnalysisDecomposedNodeLoad);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDecomposedBarLoad")]
        private static extern int dotExportSelectAnalysisDecomposedBarLoad(ref DotAnalysisDecomposedBarLoad AnalysisDecomposedBarLoad);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDecomposedAreaLoad")]
        private static extern int dotExportSelectAnalysisDecomposedAreaLoad(ref DotAnalysisDecomposedAreaLoad AnalysisDecomposedAreaLoad);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDecomposedMemberLoad")]
        private static extern int dotExportSelectAnalysisDecomposedMemberLoad(ref DotAnalysisDecomposedMemberLoad AnalysisDecomposedMemberLoad);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDecomposedSelfweightLoad")]
        private static extern int dotExportSelectAnalysisDecomposedSelfweightLoad(ref DotAnalysisDecomposedSelfweightLoad AnalysisDecomposedSelfweightLoad);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDecomposedTemperatureLoad")]
        private static extern int dotExportSelectAnalysisDecomposedTemperatureLoad(ref DotAnalysisDecomposedTemperatureLoad AnalysisDecomposedTemperatureLoad);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisEdge")]
        private static extern int dotExportModifyAnalysisEdge(ref DotAnalysisEdge AnalysisEdge);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisEdge")]
        private static extern int dotExportSelectAnalysisEdge(ref DotAnalysisEdge AnalysisEdge);

        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisPosition")]
        private static extern int dotExportInsertAnalysisPosition(ref DotAnalysisPosition AnalysisPosition);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisPosition")]
        private static extern int dotExportSelectAnalysisPosition(ref DotAnalysisPosition AnalysisPosition);

        /// <summary>
        /// Moving a position takes its own DotAnalysisPositionMove struct, not the
        /// DotAnalysisPosition used by insert and select.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportMoveAnalysisPosition")]
        private static extern int dotExportMoveAnalysisPosition(ref DotAnalysisPositionMove AnalysisPositionMove);

        /// <summary>
        /// The model property groups below come in select and modify pairs, each pair sharing one
        /// struct type.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModelDesignProperties")]
        private static extern int dotExportSelectAnalysisModelDesignProperties(ref DotAnalysisModelDesignProperties AnalysisModelDesignProperties);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisModelDesignProperties")]
        private static extern int dotExportModifyAnalysisModelDesignProperties(ref DotAnalysisModelDesignProperties AnalysisModelDesignProperties);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModelJobProperties")]
        private static extern int dotExportSelectAnalysisModelJobProperties(ref DotAnalysisModelJobProperties AnalysisModelJobProperties);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisModelJobProperties")]
        private static extern int dotExportModifyAnalysisModelJobProperties(ref DotAnalysisModelJobProperties AnalysisModelJobProperties);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModelModalAnalysisProperties")]
        private static extern int dotExportSelectAnalysisModelModalAnalysisProperties(ref DotAnalysisModelModalAnalysisProperties AnalysisModelModalAnalysisProperties);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisModelModalAnalysisProperties")]
        private static extern int dotExportModifyAnalysisModelModalAnalysisProperties(ref DotAnalysisModelModalAnalysisProperties AnalysisModelModalAnalysisProperties);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModelOutputProperties")]
        private static extern int dotExportSelectAnalysisModelOutputProperties(ref DotAnalysisModelOutputProperties AnalysisModelOutputProperties);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisModelOutputProperties")]
        private static extern int dotExportModifyAnalysisModelOutputProperties(ref DotAnalysisModelOutputProperties AnalysisModelOutputProperties);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModelSeismicProperties")]
        private static extern int dotExportSelectAnalysisModelSeismicProperties(ref DotAnalysisModelSeismicProperties AnalysisModelSeismicProperties);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisModelSeismicProperties")]
        private static extern int dotExportModifyAnalysisModelSeismicProperties(ref DotAnalysisModelSeismicProperties AnalysisModelSeismicProperties);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModelSpectrumProperties")]
        private static extern int dotExportSelectAnalysisModelSpectrumProperties(ref DotAnalysisModelSpectrumProperties AnalysisModelSpectrumProperties);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisModelSpectrumProperties")]
        private static extern int dotExportModifyAnalysisModelSpectrumProperties(ref DotAnalysisModelSpectrumProperties AnalysisModelSpectrumProperties);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDesignParameter")]
        private static extern int dotExportSelectAnalysisDesignParameter(ref DotAnalysisDesignParameter analysisDesignParameter);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisDesignParameter")]
        private static extern int dotExportModifyAnalysisDesignParameter(ref DotAnalysisDesignParameter analysisDesignParameter);

        /// <summary>
        /// The Multi variant uses a separate struct type, DotAnalysisDesignParameterMulti, while
        /// keeping the same parameter name as the single variant above.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisDesignParameterMulti")]
        private static extern int dotExportSelectAnalysisDesignParameterMulti(ref DotAnalysisDesignParameterMulti analysisDesignParameter);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisDesignParameterMulti")]
        private static extern int dotExportModifyAnalysisDesignParameterMulti(ref DotAnalysisDesignParameterMulti analysisDesignParameter);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisModelConnectivityRule")]
        private static extern int dotExportSelectAnalysisModelConnectivityRule(ref DotAnalysisModelConnectivityRule AnalysisModelConnectivityRule);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisFace")]
        private static extern int dotExportSelectAnalysisFace(ref DotAnalysisFace AnalysisFace);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisVolumeItem")]
        private static extern int dotExportSelectAnalysisVolumeItem(ref DotAnalysisVolumeItem AnalysisVolumeItem);

        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisCrossSection")]
        private static extern int dotExportInsertAnalysisCrossSection(ref DotAnalysisCrossSection AnalysisCrossSection);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisCrossSection")]
        private static extern int dotExportDeleteAnalysisCrossSection(ref DotAnalysisCrossSection AnalysisCrossSection);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisCrossSection")]
        private static extern int dotExportSelectAnalysisCrossSection(ref DotAnalysisCrossSection AnalysisCrossSection);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisMaterial")]
        private static extern int dotExportSelectAnalysisMaterial(ref DotAnalysisMaterial AnalysisMaterial);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisRigidDiaphragm")]
        private static extern int dotExportSelectAnalysisRigidDiaphragm(ref DotAnalysisRigidDiaphragm AnalysisRigidDiaphragm);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisLoadGroup")]
        private static extern int dotExportSelectAnalysisLoadGroup(ref DotAnalysisLoadGroup AnalysisLoadGroup);

        /// <summary>
        /// Querying load groups uses its own DotAnalysisLoadGroupQuery struct rather than the
        /// DotAnalysisLoadGroup taken by select.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportQueryAnalysisLoadGroup")]
        private static extern int dotExportQueryAnalysisLoadGroup(ref DotAnalysisLoadGroupQuery loadGroupQuery);

        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisLoadCombination")]
        private static extern int dotExportInsertAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination);

        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisLoadCombination")]
        private static extern int dotExportSelectAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination);

        [DllImport(Application, EntryPoint = "dotExportModifyAnalysisLoadCombination")]
        private static extern int dotExportModifyAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisLoadCombination")]
        private static extern int dotExportDeleteAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination);

        /// <summary>
        /// The result imports take two structs, a case and a value, both by ref. The application
        /// may therefore write back into either.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisResult")]
        private static extern int dotExportInsertAnalysisResult(ref dotADResultCase_t pResultCase, ref dotADResultValue_t pResultValue);

        [DllImport(Application, EntryPoint = "dotExportDeleteAnalysisResults")]
        private static extern int dotExportDeleteAnalysisResults(ref dotADResultCase_t pResultCase, ref dotADResultValue_t pResultValue);

        [DllImport(Application, EntryPoint = "dotExportGetAnalysisResultCase")]
        private static extern int dotExportGetAnalysisResultCase(ref dotADResultCase_t pResultCase);

        [DllImport(Application, EntryPoint = "dotExportQueryAnalysisResult")]
        private static extern int dotExportQueryAnalysisResult(ref dotADResultCase_t pResultCase, ref dotADResultValue_t pResultValue);

        /// <summary>
        /// This struct type keeps the native lowercase _t naming, unlike the Dot-prefixed types
        /// used by most other imports.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportAnalysisObjectOperation")]
        private static extern int dotExportAnalysisObjectOperation(ref dotAnalysisObjectOperation_t pOperation);

        /// <summary>
        /// The change-management imports each take a single dedicated struct by ref, like the CRUD
        /// imports above.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportAnalysisChangeManagementObjectsTimes")]
        private static extern int dotExportAnalysisChangeManagementObjectsTimes(ref DotAnalysisChangeManagementObjectsTimes pObjectsTimes);

        [DllImport(Application, EntryPoint = "dotExportAnalysisChangeManagementTime")]
        private static extern int dotExportAnalysisChangeManagementTime(ref DotAnalysisChangeManagementTime pTime);

        [DllImport(Application, EntryPoint = "dotExportAnalysisChangeManagementPartBarData")]
        private static extern int dotExportAnalysisChangeManagementPartBarData(ref DotAnalysisChangeManagementPartBarData pPartBarData);

        [DllImport(Application, EntryPoint = "dotExportAnalysisChangeManagementOperation")]
        private static extern int dotExportAnalysisChangeManagementOperation(ref DotAnalysisChangeManagementOperation pOperation);

        [DllImport(Application, EntryPoint = "dotExportAnalysisChangeManagementPartDiff")]
        private static extern int dotExportAnalysisChangeManagementPartDiff(ref DotAnalysisChangeManagementPartDiff pPartDiff);

        [DllImport(Application, EntryPoint = "dotExportAnalysisEngineOperation")]
        private static extern int dotExportAnalysisEngineOperation(ref DotAnalysisEngine pAnalysisEngine);

        /// <summary>
        /// Declared unsafe because the point list goes as a raw void pointer with a separate count.
        /// The application sees only a contiguous block of nPoints structs, so the managed element
        /// layout must match the native point layout.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportInsertAnalysisSubSection")]
        private static extern unsafe int dotExportInsertAnalysisSubSection(ref DotAnalysisSubSection AnalysisSubSection, void* points, int nPoints);

        /// <summary>
        /// The application allocates the point buffer and returns it through out parameters.
        /// Ownership of that memory passes to the caller, which must free it with the CoTaskMem
        /// allocator; ExportSelectAnalysisSubSection does this through TakeList.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportSelectAnalysisSubSection")]
        private static extern int dotExportSelectAnalysisSubSection(ref DotAnalysisSubSection AnalysisSubSection, out IntPtr points, out int nPoints);

        /// <summary>
        /// The first struct is passed by ref, and sort is passed through as a plain int. The
        /// matching results come back as an application-allocated buffer with its count, which the
        /// caller must free.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetAnalysisResults")]
        private static extern int dotExportGetAnalysisResults(ref dotADResultValue_t resultValue, int sort, out IntPtr pResultValues, out int nResultValues);

        /// <summary>
        /// Sends a block of selected objects with an explicit count. The append flag is a plain
        /// int, so its meaning is set only by the native side.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportUISetSelectedAnalysisObjects")]
        private static extern unsafe int dotExportUISetSelectedAnalysisObjects(void* objects, int nObjects, int append);

        /// <summary>
        /// Each one-line wrapper below forwards its ref parameter directly, so whatever the
        /// application writes lands in the caller's own struct. The int result comes back
        /// unchanged.
        /// </summary>
        public int ExportGetDotType(ref DotAnalysisObject AnalysisObject) => dotExportGetDotType(ref AnalysisObject);
        /// <summary>
        /// Both the enumerator and its results live in the caller's struct. Repeated calls see
        /// whatever state the application left in it.
        /// </summary>
        public int ExportEnumerateAnalysisObjects(ref DotAnalysisObjectEnumerator Enumerator) => dotExportEnumerateAnalysisObjects(ref Enumerator);
        /// <summary>
        /// Insert, select, modify and delete wrappers all pass the same struct instance through. A
        /// caller can fill one struct once and reuse it across calls.
        /// </summary>
        public int ExportInsertAnalysisModel(ref DotAnalysisModel AnalysisModel) => dotExportInsertAnalysisModel(ref AnalysisModel);
        public int ExportSelectAnalysisModel(ref DotAnalysisModel AnalysisModel) => dotExportSelectAnalysisModel(ref AnalysisModel);
        public int ExportModifyAnalysisModel(ref DotAnalysisModel AnalysisModel) => dotExportModifyAnalysisModel(ref AnalysisModel);
        public int ExportDeleteAnalysisModel(ref DotAnalysisModel AnalysisModel) => dotExportDeleteAnalysisModel(ref AnalysisModel);
        /// <summary>
        /// Only the ref field values reach the application. The parameter name differs in case from
        /// its neighbours, but this does not change behaviour.
        /// </summary>
        public int ExportFetchAnalysisModelIssue(ref DotAnalysisModelIssue analysisModelIssue) => dotExportFetchAnalysisModelIssue(ref analysisModelIssue);
        public int ExportAnalysisModelObjectOperation(ref DotAnalysisModelObjectOperation AnalysisModelObjectOperation) => dotExportAnalysisModelObjectOperation(ref AnalysisModelObjectOperation);
        /// <summary>
        /// Has the same signature as ExportGetActiveAnalysisModel. Only the entry point differs, so
        /// swapping the two calls compiles without error.
        /// </summary>
        public int ExportSetActiveAnalysisModel(ref DotAnalysisModel AnalysisModel) => dotExportSetActiveAnalysisModel(ref AnalysisModel);
        public int ExportGetActiveAnalysisModel(ref DotAnalysisModel AnalysisModel) => dotExportGetActiveAnalysisModel(ref AnalysisModel);
        public int ExportInsertAnalysisPart(ref DotAnalysisPart AnalysisPart) => dotExportInsertAnalysisPart(ref AnalysisPart);
        public int ExportSelectAnalysisPart(ref DotAnalysisPart AnalysisPart) => dotExportSelectAnalysisPart(ref AnalysisPart);
        public int ExportModifyAnalysisPart(ref DotAnalysisPart AnalysisPart) => dotExportModifyAnalysisPart(ref AnalysisPart);
        public int ExportDeleteAnalysisPart(ref DotAnalysisPart AnalysisPart) => dotExportDeleteAnalysisPart(ref AnalysisPart);
        public int ExportInsertAnalysisNode(ref DotAnalysisNode AnalysisNode) => dotExportInsertAnalysisNode(ref AnalysisNode);
        public int ExportSelectAnalysisNode(ref DotAnalysisNode AnalysisNode) => dotExportSelectAnalysisNode(ref AnalysisNode);
        public int ExportModifyAnalysisNode(ref DotAnalysisNode AnalysisNode) => dotExportModifyAnalysisNode(ref AnalysisNode);
        public int ExportDeleteAnalysisNode(ref DotAnalysisNode AnalysisNode) => dotExportDeleteAnalysisNode(ref AnalysisNode);
        public int ExportInsertAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink) => dotExportInsertAnalysisNodeLink(ref AnalysisNodeLink);
        public int ExportSelectAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink) => dotExportSelectAnalysisNodeLink(ref AnalysisNodeLink);
        public int ExportModifyAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink) => dotExportModifyAnalysisNodeLink(ref AnalysisNodeLink);
        public int ExportDeleteAnalysisNodeLink(ref DotAnalysisNodeLink AnalysisNodeLink) => dotExportDeleteAnalysisNodeLink(ref AnalysisNodeLink);
        public int ExportInsertAnalysisBar(ref DotAnalysisBar AnalysisBar) => dotExportInsertAnalysisBar(ref AnalysisBar);
        public int ExportSelectAnalysisBar(ref DotAnalysisBar AnalysisBar) => dotExportSelectAnalysisBar(ref AnalysisBar);
        public int ExportModifyAnalysisBar(ref DotAnalysisBar AnalysisBar) => dotExportModifyAnalysisBar(ref AnalysisBar);
        public int ExportDeleteAnalysisBar(ref DotAnalysisBar AnalysisBar) => dotExportDeleteAnalysisBar(ref AnalysisBar);
        public int ExportInsertAnalysisArea(ref DotAnalysisArea AnalysisArea) => dotExportInsertAnalysisArea(ref AnalysisArea);
        public int ExportSelectAnalysisArea(ref DotAnalysisArea AnalysisArea) => dotExportSelectAnalysisArea(ref AnalysisArea);
        public int ExportModifyAnalysisArea(ref DotAnalysisArea AnalysisArea) => dotExportModifyAnalysisArea(ref AnalysisArea);
        public int ExportDeleteAnalysisArea(ref DotAnalysisArea AnalysisArea) => dotExportDeleteAnalysisArea(ref AnalysisArea);
        /// <summary>
        /// Single forwards like this one add no validation. A malformed struct reaches native code
        /// exactly as given.
        /// </summary>
        public int ExportSelectAnalysisVolume(ref DotAnalysisVolume AnalysisVolume) => dotExportSelectAnalysisVolume(ref AnalysisVolume);
        public int ExportModifyAnalysisMember(ref DotAnalysisMember AnalysisMember) => dotExportModifyAnalysisMember(ref AnalysisMember);
        public int ExportSelectAnalysisMember(ref DotAnalysisMember AnalysisMember) => dotExportSelectAnalysisMember(ref AnalysisMember);
        /// <summary>
        /// The decomposed-load wrappers are select-only pass-throughs, in the same order as their
        /// imports.
        /// </summary>
        public int ExportSelectAnalysisDecomposedNodeLoad(ref DotAnalysisDecomposedNodeLoad AnalysisDecomposedNodeLoad) => dotExportSelectAnalysisDecomposedNodeLoad(ref AnalysisDecomposedNodeLoad);
        public int ExportSelectAnalysisDecomposedBarLoad(ref DotAnalysisDecomposedBarLoad AnalysisDecomposedBarLoad) => dotExportSelectAnalysisDecomposedBarLoad(ref AnalysisDecomposedBarLoad);
        public int ExportSelectAnalysisDecomposedAreaLoad(ref DotAnalysisDecomposedAreaLoad AnalysisDecomposedAreaLoad) => dotExportSelectAnalysisDecomposedAreaLoad(ref AnalysisDecomposedAreaLoad);
        public int ExportSelectAnalysisDecomposedMemberLoad(ref DotAnalysisDecomposedMemberLoad AnalysisDecomposedMemberLoad) => dotExportSelectAnalysisDecomposedMemberLoad(ref AnalysisDecomposedMemberLoad);
        public int ExportSelectAnalysisDecomposedSelfweightLoad(ref DotAnalysisDecomposedSelfweightLoad AnalysisDecomposedSelfweightLoad) => dotExportSelectAnalysisDecomposedSelfweightLoad(ref AnalysisDecomposedSelfweightLoad);
        public int ExportSelectAnalysisDecomposedTemperatureLoad(ref DotAnalysisDecomposedTemperatureLoad AnalysisDecomposedTemperatureLoad) => dotExportSelectAnalysisDecomposedTemperatureLoad(ref AnalysisDecomposedTemperatureLoad);
        public int ExportModifyAnalysisEdge(ref DotAnalysisEdge AnalysisEdge) => dotExportModifyAnalysisEdge(ref AnalysisEdge);
        public int ExportSelectAnalysisEdge(ref DotAnalysisEdge AnalysisEdge) => dotExportSelectAnalysisEdge(ref AnalysisEdge);
        public int ExportInsertAnalysisPosition(ref DotAnalysisPosition AnalysisPosition) => dotExportInsertAnalysisPosition(ref AnalysisPosition);
        public int ExportSelectAnalysisPosition(ref DotAnalysisPosition AnalysisPosition) => dotExportSelectAnalysisPosition(ref AnalysisPosition);
        /// <summary>
        /// Takes the move-specific struct. Passing a DotAnalysisPosition here would not compile.
        /// </summary>
        public int ExportMoveAnalysisPosition(ref DotAnalysisPositionMove AnalysisPositionMove) => dotExportMoveAnalysisPosition(ref AnalysisPositionMove);
        public int ExportSelectAnalysisModelDesignProperties(ref DotAnalysisModelDesignProperties AnalysisModelDesignProperties) => dotExportSelectAnalysisModelDesignProperties(ref AnalysisModelDesignProperties);
        public int ExportModifyAnalysisModelDesignProperties(ref DotAnalysisModelDesignProperties AnalysisModelDesignProperties) => dotExportModifyAnalysisModelDesignProperties(ref AnalysisModelDesignProperties);
        public int ExportSelectAnalysisModelJobProperties(ref DotAnalysisModelJobProperties AnalysisModelJobProperties) => dotExportSelectAnalysisModelJobProperties(ref AnalysisModelJobProperties);
        public int ExportModifyAnalysisModelJobProperties(ref DotAnalysisModelJobProperties AnalysisModelJobProperties) => dotExportModifyAnalysisModelJobProperties(ref AnalysisModelJobProperties);
        public int ExportSelectAnalysisModelModalAnalysisProperties(ref DotAnalysisModelModalAnalysisProperties AnalysisModelModalAnalysisProperties) => dotExportSelectAnalysisModelModalAnalysisProperties(ref AnalysisModelModalAnalysisProperties);
        public int ExportModifyAnalysisModelModalAnalysisProperties(ref DotAnalysisModelModalAnalysisProperties AnalysisModelModalAnalysisProperties) => dotExportModifyAnalysisModelModalAnalysisProperties(ref AnalysisModelModalAnalysisProperties);
        public int ExportSelectAnalysisModelOutputProperties(ref DotAnalysisModelOutputProperties AnalysisModelOutputProperties) => dotExportSelectAnalysisModelOutputProperties(ref AnalysisModelOutputProperties);
        public int ExportModifyAnalysisModelOutputProperties(ref DotAnalysisModelOutputProperties AnalysisModelOutputProperties) => dotExportModifyAnalysisModelOutputProperties(ref AnalysisModelOutputProperties);
        public int ExportSelectAnalysisModelSeismicProperties(ref DotAnalysisModelSeismicProperties AnalysisModelSeismicProperties) => dotExportSelectAnalysisModelSeismicProperties(ref AnalysisModelSeismicProperties);
        public int ExportModifyAnalysisModelSeismicProperties(ref DotAnalysisModelSeismicProperties AnalysisModelSeismicProperties) => dotExportModifyAnalysisModelSeismicProperties(ref AnalysisModelSeismicProperties);
        public int ExportSelectAnalysisModelSpectrumProperties(ref DotAnalysisModelSpectrumProperties AnalysisModelSpectrumProperties) => dotExportSelectAnalysisModelSpectrumProperties(ref AnalysisModelSpectrumProperties);
        public int ExportModifyAnalysisModelSpectrumProperties(ref DotAnalysisModelSpectrumProperties AnalysisModelSpectrumProperties) => dotExportModifyAnalysisModelSpectrumProperties(ref AnalysisModelSpectrumProperties);
        public int ExportSelectAnalysisDesignParameter(ref DotAnalysisDesignParameter analysisDesignParameter) => dotExportSelectAnalysisDesignParameter(ref analysisDesignParameter);
        public int ExportModifyAnalysisDesignParameter(ref DotAnalysisDesignParameter analysisDesignParameter) => dotExportModifyAnalysisDesignParameter(ref analysisDesignParameter);
        /// <summary>
        /// Multi and single design-parameter wrappers differ only in struct type and entry point.
        /// </summary>
        public int ExportSelectAnalysisDesignParameterMulti(ref DotAnalysisDesignParameterMulti analysisDesignParameter) => dotExportSelectAnalysisDesignParameterMulti(ref analysisDesignParameter);
        public int ExportModifyAnalysisDesignParameterMulti(ref DotAnalysisDesignParameterMulti analysisDesignParameter) => dotExportModifyAnalysisDesignParameterMulti(ref analysisDesignParameter);
        public int ExportSelectAnalysisModelConnectivityRule(ref DotAnalysisModelConnectivityRule AnalysisModelConnectivityRule) => dotExportSelectAnalysisModelConnectivityRule(ref AnalysisModelConnectivityRule);
        public int ExportSelectAnalysisFace(ref DotAnalysisFace AnalysisFace) => dotExportSelectAnalysisFace(ref AnalysisFace);
        public int ExportSelectAnalysisVolumeItem(ref DotAnalysisVolumeItem AnalysisVolumeItem) => dotExportSelectAnalysisVolumeItem(ref AnalysisVolumeItem);
        public int ExportInsertAnalysisCrossSection(ref DotAnalysisCrossSection AnalysisCrossSection) => dotExportInsertAnalysisCrossSection(ref AnalysisCrossSection);
        public int ExportDeleteAnalysisCrossSection(ref DotAnalysisCrossSection AnalysisCrossSection) => dotExportDeleteAnalysisCrossSection(ref AnalysisCrossSection);
        public int ExportSelectAnalysisCrossSection(ref DotAnalysisCrossSection AnalysisCrossSection) => dotExportSelectAnalysisCrossSection(ref AnalysisCrossSection);
        public int ExportSelectAnalysisMaterial(ref DotAnalysisMaterial AnalysisMaterial) => dotExportSelectAnalysisMaterial(ref AnalysisMaterial);
        public int ExportSelectAnalysisRigidDiaphragm(ref DotAnalysisRigidDiaphragm AnalysisRigidDiaphragm) => dotExportSelectAnalysisRigidDiaphragm(ref AnalysisRigidDiaphragm);
        public int ExportSelectAnalysisLoadGroup(ref DotAnalysisLoadGroup AnalysisLoadGroup) => dotExportSelectAnalysisLoadGroup(ref AnalysisLoadGroup);
        public int ExportQueryAnalysisLoadGroup(ref DotAnalysisLoadGroupQuery loadGroupQuery) => dotExportQueryAnalysisLoadGroup(ref loadGroupQuery);
        public int ExportInsertAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination) => dotExportInsertAnalysisLoadCombination(ref AnalysisLoadCombination);
        public int ExportSelectAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination) => dotExportSelectAnalysisLoadCombination(ref AnalysisLoadCombination);
        public int ExportModifyAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination) => dotExportModifyAnalysisLoadCombination(ref AnalysisLoadCombination);
        public int ExportDeleteAnalysisLoadCombination(ref DotAnalysisLoadCombination AnalysisLoadCombination) => dotExportDeleteAnalysisLoadCombination(ref AnalysisLoadCombination);
        /// <summary>
        /// Both structs are forwarded by ref, so changes the application makes to either the case
        /// or the value reach the caller.
        /// </summary>
        public int ExportInsertAnalysisResult(ref dotADResultCase_t pResultCase, ref dotADResultValue_t pResultValue) => dotExportInsertAnalysisResult(ref pResultCase, ref pResultValue);
        public int ExportDeleteAnalysisResults(ref dotADResultCase_t pResultCase, ref dotADResultValue_t pResultValue) => dotExportDeleteAnalysisResults(ref pResultCase, ref pResultValue);
        public int ExportGetAnalysisResultCase(ref dotADResultCase_t pResultCase) => dotExportGetAnalysisResultCase(ref pResultCase);
        public int ExportQueryAnalysisResult(ref dotADResultCase_t pResultCase, ref dotADResultValue_t pResultValue) => dotExportQueryAnalysisResult(ref pResultCase, ref pResultValue);
        /// <summary>
        /// A generic object operation forwarded as is. The wrapper adds no handling of its result.
        /// </summary>
        public int ExportAnalysisObjectOperation(ref dotAnalysisObjectOperation_t pOperation) => dotExportAnalysisObjectOperation(ref pOperation);
        public int ExportAnalysisChangeManagementObjectsTimes(ref DotAnalysisChangeManagementObjectsTimes pObjectsTimes) => dotExportAnalysisChangeManagementObjectsTimes(ref pObjectsTimes);
        public int ExportAnalysisChangeManagementTime(ref DotAnalysisChangeManagementTime pTime) => dotExportAnalysisChangeManagementTime(ref pTime);
        public int ExportAnalysisChangeManagementPartBarData(ref DotAnalysisChangeManagementPartBarData pPartBarData) => dotExportAnalysisChangeManagementPartBarData(ref pPartBarData);
        public int ExportAnalysisChangeManagementOperation(ref DotAnalysisChangeManagementOperation pOperation) => dotExportAnalysisChangeManagementOperation(ref pOperation);
        public int ExportAnalysisChangeManagementPartDiff(ref DotAnalysisChangeManagementPartDiff pPartDiff) => dotExportAnalysisChangeManagementPartDiff(ref pPartDiff);
        /// <summary>
        /// This is the last single-struct wrapper. The list-handling members follow.
        /// </summary>
        public int ExportAnalysisEngineOperation(ref DotAnalysisEngine pAnalysisEngine) => dotExportAnalysisEngineOperation(ref pAnalysisEngine);

        /// <summary>
        /// The list parameter is not ref here. The ref given to the CoTaskMemList constructor
        /// therefore refers to this method's local copy, and if the constructor replaced the list,
        /// the caller's variable would stay as it was.
        /// </summary>
        public unsafe int ExportInsertAnalysisSubSection(ref DotAnalysisSubSection AnalysisSubSection, List<dotPoint_t> points)
        {
            // The using statement disposes the buffer after the native call returns, and also if
            // it throws. The pointer handed to the application is meant for this call only. The
            // count passed is points.Count, read after the buffer object is built.
            using (var buffer = new CoTaskMemList<dotPoint_t>(ref points))
                return dotExportInsertAnalysisSubSection(ref AnalysisSubSection, buffer.BufferPtr, points.Count);
        }

        /// <summary>
        /// The incoming value of points is ignored: it is always replaced by a new list built from
        /// the application's buffer. The native int is still returned for the caller to check.
        /// </summary>
        public int ExportSelectAnalysisSubSection(ref DotAnalysisSubSection AnalysisSubSection, ref List<dotPoint_t> points)
        {
            // The application returns its own buffer and count through out parameters. The managed
            // side never allocates memory for this read.
            int result = dotExportSelectAnalysisSubSection(ref AnalysisSubSection, out IntPtr buffer, out int count);
            // A count is read only when the result is positive. For example, result 1 with count 4
            // gives four points, while result 0 or a negative result with count 4 gives an empty
            // list. Any non-null buffer is freed in either case.
            points = TakeList<dotPoint_t>(buffer, result > 0 ? count : 0);
            // Returns the native result unchanged, so callers must tell success from failure
            // themselves. The points list is empty but never null on failure.
            return result;
        }

        /// <summary>
        /// resultValue is taken by value, so the ref passed to the application points at this
        /// method's copy. Anything the application writes into it does not reach the caller.
        /// </summary>
        public int ExportGetAnalysisResults(dotADResultValue_t resultValue, int sort, ref List<dotADResultValue_t> pResultValues)
        {
            // sort is passed through unchanged. How the returned results are ordered is decided
            // natively.
            int result = dotExportGetAnalysisResults(ref resultValue, sort, out IntPtr buffer, out int count);
            // The same rule as for sub-section points applies: with a result of zero or less the
            // list is empty whatever count came back, and the buffer is still released.
            pResultValues = TakeList<dotADResultValue_t>(buffer, result > 0 ? count : 0);
            // pResultValues now holds a fresh list even when the call failed. The caller should
            // check this int before relying on its contents.
            return result;
        }

        /// <summary>
        /// The objects parameter is a local copy of the reference, so a ref reassignment by the
        /// constructor stays inside this method. append is forwarded as an int with no conversion.
        /// </summary>
        public unsafe int ExportUISetSelectedAnalysisObjects(List<dotADSelectedObject_t> objects, int append)
        {
            // The buffer is disposed as soon as the native call returns. The count passed is
            // objects.Count at the moment of the call.
            using (var buffer = new CoTaskMemList<dotADSelectedObject_t>(ref objects))
                return dotExportUISetSelectedAnalysisObjects(buffer.BufferPtr, objects.Count, append);
        }

        /// <summary>
        /// Reads count items from a buffer the application allocated (CoTaskMem) and frees it.
        /// </summary>
        private static List<T> TakeList<T>(IntPtr buffer, int count)
        {
            // The capacity is the number of items to read. With a count of 0 the result is an
            // empty list, which is what both readers pass on failure.
            var list = new List<T>(count);
            // Each item is at offset i times the marshaled size of T, not its managed size. For
            // example, with a size of 24 and a count of 3 the offsets are 0, 24 and 48.
            // PtrToStructure copies each item into a new managed value, so the list keeps no
            // pointer into the buffer.
            for (int i = 0; i < count; i++)
                list.Add((T)Marshal.PtrToStructure(buffer + i * Marshal.SizeOf(typeof(T)), typeof(T)));
            // Freeing is skipped for a null pointer. Any other buffer is freed here even when no
            // items were read, because ownership passed from the application with the call.
            if (buffer != IntPtr.Zero)
                Marshal.FreeCoTaskMem(buffer);
            // Always returns a new list, never null. After the free above, the items remain valid
            // because they were copied out first.
            return list;
        }
    }
}
