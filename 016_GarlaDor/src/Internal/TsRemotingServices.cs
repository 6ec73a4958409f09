/*
 * Declares contracts shared across a remoting boundary: interfaces marked with RemotingService
 * name the marshaler type that carries their calls, and the structs are the payloads those calls
 * pass. Most ICDelegate methods take their struct by ref, so an implementation can read input
 * fields and write results into the same argument. Struct strings marked ByValTStr are marshaled
 * as inline fixed-size character buffers, which gives each struct a fixed unmanaged size. C#
 * structs default to sequential layout, so field order here defines that layout. The enums are
 * numbered implicitly, so member order fixes the values exchanged.
 */
using global::System;
using global::System.CodeDom.Compiler;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.Globalization;
using global::System.IO;
using global::System.Linq;
using global::System.Reflection;
using global::System.Resources;
using global::System.Runtime.InteropServices;
using global::System.Runtime.Versioning;
using global::System.Text;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::System.Windows.Forms;
using global::Brimeto.Remoting;
using global::GarlaDor.Filtering;
using global::GarlaDor.Internal;
using global::GarlaDor.RemotingHelper;
using global::GarlaDor.GarlaDorInternal.Filtering.Generators;
using global::GarlaDor.GarlaDorInternal.MateriaClient;

namespace GarlaDor.Internal
{
	/// <summary>
	/// The in modifier makes the callback contravariant: an IAsyncCallCompletion&lt;object&gt; can
	/// be passed where an IAsyncCallCompletion&lt;string&gt; is expected, because it accepts any
	/// result the narrower one would.
	/// </summary>
	[RemotingService(typeof(IAsyncCallCompletionMarshaler<>))]
	public interface IAsyncCallCompletion<in TResult>
	{
		void OnCompleted(TResult result);

		void OnException(Exception exception);
	}

	/// <summary>
	/// INVALID takes value 0, so a default-initialized TsBuildTypes value reads as INVALID.
	/// </summary>
	public enum TsBuildTypes
	{
		INVALID,
		DAILY,
		BETA_VERSION,
		TESTPACKAGE_VERSION,
		RC_SP_FINAL_VERSION,
		RELEASE
	}

	[Serializable]
	[Guid("D57C3B21-8C95-48C8-B433-414AE9AECD1B")]
	public struct dotProgramVersion_t
	{
		/// <summary>
		/// SizeConst counts characters including the terminating null, so at most 255 characters of
		/// this string cross the boundary; the interop marshaler truncates longer strings.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aProgramVersion;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aBuildNumber;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aRevisionDate;

		/// <summary>
		/// The 1024-character buffers of this field and the three that follow hold at most 1023
		/// characters each.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCopyRightText;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aLocalAppDataFolder;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aCommonAppDataFolder;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aFullTSRegistryKeyText;

		public int BuildType;
	}

	[Serializable]
	[Guid("DF3B408C-6570-4FBB-BE93-A5CCC23DCF13")]
	public struct dotClashCheckOptions_t
	{
		public double BoltHeadDiameter;

		public double NutThickness;

		public int GetSet;
	}

	[Serializable]
	[Guid("62313790-0541-47DC-8FD3-4CE284969600")]
	public struct dotComponentOptions_t
	{
		/// <summary>
		/// With SizeConst 10, a profile name fits at most 9 characters; every other buffer in this
		/// struct likewise holds one character less than its SizeConst.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
		public string PlateProfileName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
		public string FoldedPlateProfileName;

		public double BoltEdgeDistanceFactor;

		public int BoltEdgeDistanceReference;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string BoltStandard;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string BoltSize;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string PartMaterial;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string PartWeldedToPrimaryStartNumber;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string PartWeldedToSecondaryStartNumber;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string LoosePartStartNumber;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string AssemblyLoosePartStartNumber;

		public int GetSet;
	}

	[Serializable]
	[Guid("A7E8F693-9B73-421C-9EDA-C2195361E02B")]
	public struct dotModuleManagerQuery_t
	{
		/// <summary>
		/// The 80-character buffer limits the module name to 79 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aModule;

		public int IsPresent;

		public ModuleManager.ProgramConfigurationEnum Configuration;
	}
}

namespace GarlaDor.RemotingHelper
{
	/// <summary>
	/// Return&lt;T&gt; takes no arguments, so the caller chooses the result type only through the
	/// type argument, as in Return&lt;int&gt;().
	/// </summary>
	public interface IReturnStrategy
	{
		T Return<T>();
	}
}

namespace GarlaDor.GarlaDorInternal
{
	[RemotingService(typeof(ICDelegateMarshaler))]
	public interface ICDelegate
	{
		/// <summary>
		/// Every method except the last two takes one argument by ref, so the implementation can
		/// both read it and write results into it; the int or bool return value is separate from
		/// that written data.
		/// </summary>
		int ExportGetCurrentProgramVersion(ref dotProgramVersion_t pProgramVersion);

		int ExportGetCurrentUser(ref string user);

		int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument);

		int ExportGetToolOptionValue(ref string toolOptionName);

		int ExportGetSetClashCheckOptions(ref dotClashCheckOptions_t pArgument);

		int ExportGetSetComponentOptions(ref dotComponentOptions_t pArgument);

		int ExportFeatureSupportHandler(ref dotFeatureSupportHandler_t pArgument);

		int ExportTestingFeaturesHandler(ref dotTestingFeaturesHandler_t pArgument);

		int ExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery);

		int ExportGetAnalysisModuleQuery(ref DotAnalysisModuleManagerQuery pModuleQuery);

		int ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID);

		bool ExportGetSessionLogFile(ref dotGetAttributeFile_t data);

		bool ExportGetAttributeFile(ref dotGetAttributeFile_t data);

		string ExportGetModelSessionID();

		string ExportGetSessionID();
	}

	[Serializable]
	public struct dotFeatureSupportHandler_t
	{
		/// <summary>
		/// Input and output text travel in separate 1024-character buffers, each holding at most
		/// 1023 characters, while Command is marshaled as the enum's underlying integer.
		/// </summary>
		public dotFeatureSupportCommandEnum_e Command;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string InputParameter;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string OutputParameter;
	}

	[Serializable]
	[Guid("9CD62C03-B015-40F4-8826-E6F2A2206EA4")]
	public struct dotGetAttributeFile_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string FileName;

		/// <summary>
		/// LocationType uses an enum nested in Operation and crosses the boundary as that enum's
		/// underlying integer.
		/// </summary>
		public Operation.SharingAttributeFileLocationType LocationType;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string FilePath;
	}

	/// <summary>
	/// Members are numbered from Default = 0 in declaration order. Inserting or reordering one
	/// changes the number of every later member and of any Command value already stored or
	/// exchanged, so new members go at the end to keep existing numbers.
	/// </summary>
	public enum dotTestingFeaturesCommandEnum_e
	{
		Default,
		TestFeatures_GetState,
		TestFeatures_SetState,
		TestFeatures_EnableCustomLineWidth,
		MarksLearning_ExportData,
		MarksLearning_TrainMemoryTree,
		MarksLearning_Toggle_OnlyPrimaryParts,
		MarksLearning_ExportAllViews,
		MarksLearning_CreateMarks,
		MarksLearning_CreateMarksByMemoryTree,
		MarksLearning_Eval_SetCurrentStateAsTarget,
		MarksLearning_EvaluateCurrentState,
		IdealMatchClone_SetUsageOfTestSource,
		IdealMatchClone_GetBestTemplate,
		IdealMatchClone_CreateDrawingsByBestTemplates,
		ViewClustering_ClusterViewsInDrawings,
		ViewClustering_OnlyCollectData,
		ViewClustering_OnlyClusterViews,
		ViewClustering_GenerateClusteringPictures,
		ViewClustering_ExportViewsByClusters,
		ViewClustering_GetClustersForView,
		ViewClustering_CloneToTarget,
		MarkCollision_FindCollisions_AllDrawings,
		MarkCollision_RunMarkPlacingAndFindCollisions_AllDrawings,
		MarkCollision_RunMarkPlacing,
		MarkCollision_PrintCollisionsToLog,
		MarkCollision_SelectMarksWithCollisions,
		Drawing3dDim,
		LinkedDrawings_StartRecord,
		LinkedDrawings_StopRecord,
		LinkedDrawings_Playback,
		CloneEvaluation_ListDrawings,
		CloneEvaluation_ListDrawingsWithAssembly,
		CloneEvaluation_GenerateReportsForDrawings,
		CloneEvaluation_CloneDrawings,
		CloneEvaluation_DisplayIdMapperScore,
		CloneEvaluation_ShowAdvOptionsDiffs,
		Dissect_GetViewWorld,
		AssemblySimilarity_AssemblySimilarityComputeTokens,
		CopyObjects_CopyAllObjects,
		CreateView_CreateBasicView,
		CreateView_TakeSnapshot,
		CreateView_PourView,
		CreateView_TakePourSnapshot,
		AssemblySimilarity_CloneDrawing,
		CreateFabricationDrawing,
		AssemblySimilarity_PerformNumbering,
		CreateComponentByGuids,
		CreateJointView_TakeSnapshot,
		ConnectionSimilarity_CollectConnectionData,
		CreateBasicConnectionView,
		TrackingModelProperties_ReportModelQuantities,
		IdMapperEvaluation_ExportSelectedPairOfAssemblies,
		IdMapperEvaluation_ExportAssemblies,
		IdMapperEvaluation_ExportAllAssemblies,
		IdMapperEvaluation_ExportAllAssembliesShapes,
		ExportDrawingToSvg,
		ExportSelectedDrawingsToSvg,
		ExportSelectedDrawingsToSvgByDpm,
		FabDrawing_DumpPrefixes,
		SmartCompletion_GenerateAssemblyTrimBim,
		SedProto_DumpUdas,
		DimGroups_MarkGroups,
		DimensionCollision_ShowCollisions,
		MirrorDimensions_IfNeeded,
		MirrorDimensions_Enforce,
		TryFixDimensionPointsLocatedOverCut,
		QualityChecker_ObjectAnnotationData,
		QualityChecker_ObjectAnnotationData_CurrentDrawing,
		DrawingUpdate_RunModifications,
		/// <summary>
		/// This member sits after DrawingUpdate_RunModifications rather than beside the other
		/// QualityChecker entries; moving it would renumber it and every member after it.
		/// </summary>
		QualityChecker_ObjectAnnotationData_Unissued,
		SharedViews_ShareSelected,
		SharedViews_UnshareView,
		SharedViews_ForceClearSharing,
		SharedViews_GetAll,
		ViewPlacement_GetMode,
		ViewPlacement_SetMode,
		ViewPlacement_Execute
	}

	[Serializable]
	[Guid("1D0D28DB-061A-4249-AE61-94AF1A0BBDA1")]
	public struct dotTestingFeaturesHandler_t
	{
		/// <summary>
		/// Same shape as dotFeatureSupportHandler_t, but Command is drawn from the testing command
		/// enum.
		/// </summary>
		public dotTestingFeaturesCommandEnum_e Command;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string InputParameter;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string OutputParameter;
	}

	[RemotingService(typeof(IEventHandlerMarshaler))]
	public interface IEventHandler
	{
		void AddListener(IEvents EventListener);

		bool RemoveListener(IEvents EventListener);
	}

	[RemotingService(typeof(IEventsMarshaler))]
	public interface IEvents
	{
		event Events.GarlaDorExitDelegate GarlaDorExit;

		event Events.ModuleManagerUpdateDelegate ModuleManagerUpdate;

		/// <summary>
		/// The params array lets callers pass any number of extra values; with none, Parameters is
		/// an empty array.
		/// </summary>
		void OnGarlaDorExit(string EventName, params object[] Parameters);

		void OnModuleManagerUpdate();

		void Register();

		void UnRegister();
	}

	[RemotingService(typeof(IGarlaDorApplicationMarshaler))]
	internal interface IGarlaDorApplication
	{
		/// <summary>
		/// The completion is typed on a nullable AtcUser, so OnCompleted can receive null as its
		/// result.
		/// </summary>
		void BeginAtcUserAsync(bool askLogin, IAsyncCallCompletion<AtcUser?> endCallback);
	}
}

namespace GarlaDor.GarlaDorInternal.MateriaClient
{
	/// <summary>
	/// IGraph extends IDisposable, so a graph returned by LoadGraph can be released with a using
	/// block.
	/// </summary>
	public interface IGraph : IDisposable
	{
		event EventHandler<GraphComputeEventArgs> GraphComputed;

		Asset Asset { get; }

		List<GraphParameter> GetParameterList();

		void SetParameterList(List<GraphParameter> graphParameters);

		Task<bool> GetTrimBimToFile(string path);
	}

	public interface IMateriaClientAdapter : IDisposable
	{
		event EventHandler<ConnectionChangedEventArgs> ConnectionChanged;

		bool IsConnectionActive();

		Task<bool> Connect();

		void Disconnect();

		/// <summary>
		/// The second overload also takes a parameter list of the same type that SetParameterList
		/// accepts on a loaded graph.
		/// </summary>
		Task<IGraph> LoadGraph(Asset asset);

		Task<IGraph> LoadGraph(Asset asset, List<GraphParameter> graphParameters);

		Task<List<Asset>> SearchAssets(string StringSearch);
	}
}

namespace GarlaDor.GarlaDorInternal.Filtering
{
	public enum FilterExpressionGeneratorType
	{
		TEKLA,
		XML,
		C
	}

	/// <summary>
	/// Unlike FilterExpressionGeneratorType, this enum has no XML member, so XML output has no
	/// parser entry of the same name.
	/// </summary>
	public enum FilterExpressionParserType
	{
		TEKLA,
		C
	}
}
