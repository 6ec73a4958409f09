/*
 * Declares the calls the analysis layer makes for model data, covering models, parts, nodes,
 * loads, properties, sections, results, selection and change management. Each method takes a
 * request struct by ref, or lists for points, results and selections, and returns an int.
 * Operation.cs reaches ExportAnalysisObjectOperation through AnalysisDelegateProxy.Delegate and
 * reads any nonzero return as success. Most object kinds have a group of insert, select, modify
 * and delete calls that share one struct type. The attribute ties the interface to
 * ICDelegateMarshaler.
 */
namespace GarlaDor.Analysis.Remoting
{
  using System;
  using System.Collections.Generic;

  using Brimeto.Remoting;

  using GarlaDor.AnalysisInternal;
  using GarlaDor.Internal;
  using GarlaDor.Analysis.Remoting.RemotingPrivate.Hosts;

	[RemotingService( typeof( ICDelegateMarshaler ) )]
  public interface ICDelegate
  {
    // Analysis Object
    int ExportGetDotType(
      ref DotAnalysisObject AnalysisObject
    );

		// Analysis Object Enumerator
		int ExportEnumerateAnalysisObjects(
			ref DotAnalysisObjectEnumerator Enumerator
		);

    // Analysis Model
    int ExportInsertAnalysisModel(
      ref DotAnalysisModel AnalysisModel
    );

    /// <summary>
    /// This shares DotAnalysisModel with insert, modify and delete; because it is passed by ref,
    /// whatever the implementation writes into it is visible to the caller after return.
    /// </summary>
    int ExportSelectAnalysisModel(
      ref DotAnalysisModel AnalysisModel
    );

    int ExportModifyAnalysisModel(
      ref DotAnalysisModel AnalysisModel
    );

    int ExportDeleteAnalysisModel(
      ref DotAnalysisModel AnalysisModel
    );

		/// <summary>
		/// DotAnalysisModelIssue has Index and Count fields and fixed 99-slot arrays, so one
		/// issue's objects, ids and positions arrive in a single inline record.
		/// </summary>
		int ExportFetchAnalysisModelIssue(
			ref DotAnalysisModelIssue analysisModelIssue
		);

    /// <summary>
    /// This takes its own DotAnalysisModelObjectOperation, which is a different type from the
    /// dotAnalysisObjectOperation_t that ExportAnalysisObjectOperation takes.
    /// </summary>
    int ExportAnalysisModelObjectOperation(
      ref DotAnalysisModelObjectOperation AnalysisModelObjectOperation
    );

    /// <summary>
    /// Setting and getting the active model both pass DotAnalysisModel, the same type the model's
    /// other calls use.
    /// </summary>
    int ExportSetActiveAnalysisModel(
      ref DotAnalysisModel AnalysisModel
		);

    int ExportGetActiveAnalysisModel(
      ref DotAnalysisModel AnalysisModel
		);

		// Analysis Part
		int ExportInsertAnalysisPart(
      ref DotAnalysisPart AnalysisPart
    );

    int ExportSelectAnalysisPart(
      ref DotAnalysisPart AnalysisPart
    );

    int ExportModifyAnalysisPart(
      ref DotAnalysisPart AnalysisPart
    );

    int ExportDeleteAnalysisPart(
      ref DotAnalysisPart AnalysisPart
    );

		// Analysis Node
    int ExportInsertAnalysisNode(
      ref DotAnalysisNode AnalysisNode
    );

    /// <summary>
    /// Nodes, node links, bars and areas each repeat the insert, select, modify and delete set on
    /// their own struct type.
    /// </summary>
    int ExportSelectAnalysisNode(
      ref DotAnalysisNode AnalysisNode
    );

    int ExportModifyAnalysisNode(
      ref DotAnalysisNode AnalysisNode
    );

    int ExportDeleteAnalysisNode(
      ref DotAnalysisNode AnalysisNode
    );

    // Analysis NodeLink
		int ExportInsertAnalysisNodeLink(
			ref DotAnalysisNodeLink AnalysisNodeLink
		);

		int ExportSelectAnalysisNodeLink(
			ref DotAnalysisNodeLink AnalysisNodeLink
		);

		int ExportModifyAnalysisNodeLink(
			ref DotAnalysisNodeLink AnalysisNodeLink
		);

		int ExportDeleteAnalysisNodeLink(
			ref DotAnalysisNodeLink AnalysisNodeLink
		);

		// Analysis Bar
		int ExportInsertAnalysisBar(
			ref DotAnalysisBar AnalysisBar
		);

		int ExportSelectAnalysisBar(
			ref DotAnalysisBar AnalysisBar
		);

		int ExportModifyAnalysisBar(
			ref DotAnalysisBar AnalysisBar
		);

		int ExportDeleteAnalysisBar(
			ref DotAnalysisBar AnalysisBar
		);

		// Analysis Area
		int ExportInsertAnalysisArea(
			ref DotAnalysisArea AnalysisArea
		);

    int ExportSelectAnalysisArea(
      ref DotAnalysisArea AnalysisArea
    );

    int ExportModifyAnalysisArea(
      ref DotAnalysisArea AnalysisArea
    );

    int ExportDeleteAnalysisArea(
      ref DotAnalysisArea AnalysisArea
    );

		// Analysis Volume
    int ExportSelectAnalysisVolume(
			ref DotAnalysisVolume AnalysisVolume
		);

    // Analysis Member
		int ExportModifyAnalysisMember(
			ref DotAnalysisMember AnalysisMember
		);

    /// <summary>
    /// Members have only modify and select here, and volumes have only select, so neither can be
    /// inserted or deleted through this interface.
    /// </summary>
    int ExportSelectAnalysisMember(
      ref DotAnalysisMember AnalysisMember
    );

		/// <summary>
		/// Decomposed loads come in node, bar, area, member, self-weight and temperature forms, and
		/// each form has a select call only.
		/// </summary>
		int ExportSelectAnalysisDecomposedNodeLoad(
			ref DotAnalysisDecomposedNodeLoad AnalysisDecomposedNodeLoad
		);

		int ExportSelectAnalysisDecomposedBarLoad(
			ref DotAnalysisDecomposedBarLoad AnalysisDecomposedBarLoad
		);

    int ExportSelectAnalysisDecomposedAreaLoad(
			ref DotAnalysisDecomposedAreaLoad AnalysisDecomposedAreaLoad
		);

    int ExportSelectAnalysisDecomposedMemberLoad(
      ref DotAnalysisDecomposedMemberLoad AnalysisDecomposedMemberLoad
    );

    int ExportSelectAnalysisDecomposedSelfweightLoad(
      ref DotAnalysisDecomposedSelfweightLoad AnalysisDecomposedSelfweightLoad
    );

    int ExportSelectAnalysisDecomposedTemperatureLoad(
      ref DotAnalysisDecomposedTemperatureLoad AnalysisDecomposedTemperatureLoad
    );

    // Analysis Edge
    int ExportModifyAnalysisEdge(
      ref DotAnalysisEdge AnalysisEdge
    );

    /// <summary>
    /// Like members, edges can be modified and selected but not inserted or deleted.
    /// </summary>
    int ExportSelectAnalysisEdge(
      ref DotAnalysisEdge AnalysisEdge
    );

    // Analysis Position
    int ExportInsertAnalysisPosition(
      ref DotAnalysisPosition AnalysisPosition
    );

    int ExportSelectAnalysisPosition(
      ref DotAnalysisPosition AnalysisPosition
    );

    /// <summary>
    /// A move takes DotAnalysisPositionMove, which is a separate struct type from
    /// DotAnalysisPosition.
    /// </summary>
    int ExportMoveAnalysisPosition(
      ref DotAnalysisPositionMove AnalysisPositionMove
    );

    // Analysis Design Propertities
    int ExportSelectAnalysisModelDesignProperties(
      ref DotAnalysisModelDesignProperties AnalysisModelDesignProperties
    );

    /// <summary>
    /// Design, job, modal analysis, output, seismic and spectrum properties each pair one select
    /// with one modify on a single struct type.
    /// </summary>
    int ExportModifyAnalysisModelDesignProperties(
      ref DotAnalysisModelDesignProperties AnalysisModelDesignProperties
    );

		// Analysis Job Propertities
		int ExportSelectAnalysisModelJobProperties(
			ref DotAnalysisModelJobProperties AnalysisModelJobProperties
		);

		int ExportModifyAnalysisModelJobProperties(
			ref DotAnalysisModelJobProperties AnalysisModelJobProperties
		);

		// Analysis Modal Analysis Propertities
		int ExportSelectAnalysisModelModalAnalysisProperties(
			ref DotAnalysisModelModalAnalysisProperties AnalysisModelModalAnalysisProperties
		);

		int ExportModifyAnalysisModelModalAnalysisProperties(
			ref DotAnalysisModelModalAnalysisProperties AnalysisModelModalAnalysisProperties
		);

		// Analysis Output Propertities
		int ExportSelectAnalysisModelOutputProperties(
			ref DotAnalysisModelOutputProperties AnalysisModelOutputProperties
		);

		int ExportModifyAnalysisModelOutputProperties(
			ref DotAnalysisModelOutputProperties AnalysisModelOutputProperties
		);

		// Analysis Seismic Propertities
		int ExportSelectAnalysisModelSeismicProperties(
			ref DotAnalysisModelSeismicProperties AnalysisModelSeismicProperties
		);

		int ExportModifyAnalysisModelSeismicProperties(
			ref DotAnalysisModelSeismicProperties AnalysisModelSeismicProperties
		);

		// Analysis Spectrum Propertities
		int ExportSelectAnalysisModelSpectrumProperties(
			ref DotAnalysisModelSpectrumProperties AnalysisModelSpectrumProperties
		);

		int ExportModifyAnalysisModelSpectrumProperties(
			ref DotAnalysisModelSpectrumProperties AnalysisModelSpectrumProperties
		);

		// Analysis Design Parameter
		int ExportSelectAnalysisDesignParameter(
      ref DotAnalysisDesignParameter analysisDesignParameter
    );

    /// <summary>
    /// The Multi pair below takes DotAnalysisDesignParameterMulti, which is a different struct from
    /// the DotAnalysisDesignParameter used here.
    /// </summary>
    int ExportModifyAnalysisDesignParameter(
      ref DotAnalysisDesignParameter analysisDesignParameter
    );

		int ExportSelectAnalysisDesignParameterMulti(
			ref DotAnalysisDesignParameterMulti analysisDesignParameter
		);

		int ExportModifyAnalysisDesignParameterMulti(
			ref DotAnalysisDesignParameterMulti analysisDesignParameter
		);

    // Analysis Model Connectivity
    int ExportSelectAnalysisModelConnectivityRule(
      ref DotAnalysisModelConnectivityRule AnalysisModelConnectivityRule
    );

    // Analysis Face
    int ExportSelectAnalysisFace(
      ref DotAnalysisFace AnalysisFace
    );

    // Analysis Volume Item
    int ExportSelectAnalysisVolumeItem(
      ref DotAnalysisVolumeItem AnalysisVolumeItem
    );

    // Analysis CrossSection
		int ExportInsertAnalysisCrossSection(
			ref DotAnalysisCrossSection AnalysisCrossSection
		);

		/// <summary>
		/// Cross sections can be inserted, deleted and selected, but there is no modify call for
		/// them.
		/// </summary>
		int ExportDeleteAnalysisCrossSection(
			ref DotAnalysisCrossSection AnalysisCrossSection
		);

		int ExportSelectAnalysisCrossSection(
			ref DotAnalysisCrossSection AnalysisCrossSection
		);

    // Analysis Sub Section
		int ExportInsertAnalysisSubSection(
			ref DotAnalysisSubSection AnalysisSubSection,
			List<dotPoint_t> points
		);

		/// <summary>
		/// Insert takes the point list by value, so the callee cannot replace the caller's list
		/// variable; select takes it by ref, so the implementation can hand back a different list
		/// object.
		/// </summary>
		int ExportSelectAnalysisSubSection(
      ref DotAnalysisSubSection AnalysisSubSection,
      ref List<dotPoint_t> points
		);

		// Analysis Material
		int ExportSelectAnalysisMaterial(
			ref DotAnalysisMaterial AnalysisMaterial
		);

    // Analysis RigidDiaphragm
    int ExportSelectAnalysisRigidDiaphragm(
      ref DotAnalysisRigidDiaphragm AnalysisRigidDiaphragm
    );

    // Analysis Load Group
    int ExportSelectAnalysisLoadGroup(
      ref DotAnalysisLoadGroup AnalysisLoadGroup
    );

    /// <summary>
    /// Load groups are read either by select or through a separate query struct, and there is no
    /// insert, modify or delete for them.
    /// </summary>
    int ExportQueryAnalysisLoadGroup(
      ref DotAnalysisLoadGroupQuery loadGroupQuery
    );

    // Analysis Load Combination
    int ExportInsertAnalysisLoadCombination(
      ref DotAnalysisLoadCombination AnalysisLoadCombination
    );

		/// <summary>
		/// Load combinations have the full insert, select, modify and delete set.
		/// </summary>
		int ExportSelectAnalysisLoadCombination(
			ref DotAnalysisLoadCombination AnalysisLoadCombination
		);

		int ExportModifyAnalysisLoadCombination(
			ref DotAnalysisLoadCombination AnalysisLoadCombination
		);

		int ExportDeleteAnalysisLoadCombination(
			ref DotAnalysisLoadCombination AnalysisLoadCombination
		);

		// Analysis Result
		int ExportInsertAnalysisResult(
			ref dotADResultCase_t pResultCase,
			ref dotADResultValue_t pResultValue
		);

		/// <summary>
		/// Insert, delete and query of results each take a case record and a value record together
		/// by ref.
		/// </summary>
		int ExportDeleteAnalysisResults(
			ref dotADResultCase_t pResultCase,
			ref dotADResultValue_t pResultValue
		);

		/// <summary>
		/// resultValue is a struct passed by value, so it works only as input and the caller's copy
		/// never changes; sort is a plain int, and the results list comes back through ref.
		/// </summary>
		int ExportGetAnalysisResults(
			dotADResultValue_t resultValue,
			int sort,
			ref List<dotADResultValue_t> pResultValues
		);

		/// <summary>
		/// Only the case record is passed here, with no value record.
		/// </summary>
		int ExportGetAnalysisResultCase(
			ref dotADResultCase_t pResultCase
		);

		int ExportQueryAnalysisResult(
			ref dotADResultCase_t pResultCase,
			ref dotADResultValue_t pResultValue
		);

		// UI Observer
		int ExportUISetSelectedAnalysisObjects(
			List<dotADSelectedObject_t> objects,
			int append
		);

		// Analysis Object Operations
		int ExportAnalysisObjectOperation(
			ref dotAnalysisObjectOperation_t pOperation
		);

    // Change Management
    int ExportAnalysisChangeManagementObjectsTimes(
      ref DotAnalysisChangeManagementObjectsTimes pObjectsTimes
    );

    /// <summary>
    /// DotAnalysisChangeManagementTime carries an Operation that either creates a time stamp or
    /// reads the last one, plus TimeId and ComparisonTimeId fields.
    /// </summary>
    int ExportAnalysisChangeManagementTime(
      ref DotAnalysisChangeManagementTime pTime
    );

    /// <summary>
    /// A caller reads a part's bars by setting Index on each call; the struct also carries
    /// IsLastIndex and a TimeId.
    /// </summary>
    int ExportAnalysisChangeManagementPartBarData(
      ref DotAnalysisChangeManagementPartBarData pPartBarData
    );

    /// <summary>
    /// One struct covers every change management action. Its Operation enum, numbered 1 to 17,
    /// picks the action, and ObjectId, ObjectId2, Status and the other int fields serve whichever
    /// action is chosen.
    /// </summary>
    int ExportAnalysisChangeManagementOperation(
      ref DotAnalysisChangeManagementOperation pOperation
    );

    int ExportAnalysisChangeManagementPartDiff(
      ref DotAnalysisChangeManagementPartDiff pPartDiff
    );

    // AnalysisEngine
    int ExportAnalysisEngineOperation(
      ref DotAnalysisEngine pAnalysisEngine
    );
  }
}
