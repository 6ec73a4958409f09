/*
 * Represents a whole analysis model and keeps it in step with the remote analysis side. Insert,
 * Modify and Delete require a model name, and Select accepts either a name or a valid ID. Each
 * then round-trips this object through a DotAnalysisModel struct via
 * Remoting.AnalysisDelegateProxy.Delegate. After a successful insert or modify, the six property
 * objects are written under the same model name; after a select, they are read. CollectData then
 * replaces the enumerators of parts, nodes, links, rules, diaphragms, load groups and
 * combinations. The bool given to ToStruct is true for insert and modify, false for delete and
 * name lookups, and the caller's choice in Select(bool).
 */
using System;
using System.Collections.Generic;

namespace GarlaDor.Analysis
{
	public sealed class AnalysisModel : AnalysisObject
	{
		public enum ConstructionMethodEnum
		{
			FULL = 1,
			BOX = 2,
			SELECTED_PARTS = 3,
			SELECTED_PARTS_AND_LOADS = 4,
			FLOOR_BY_SELECTED_PARTS_AND_LOADS = 11,
		}

		public enum KeepAxisEnum
		{
			KEEP_AXIS_NO = 0,
			KEEP_AXIS_LIMITED,
			KEEP_AXIS_YES,
			KEEP_AXIS_FULL
		}

		/// <summary>
		/// These numbers differ from the same-named enum in AnalysisModelAnalysisProperties, where
		/// P_DELTA is 2 and 2 here is SECOND_ORDER, so casting between the two changes the meaning.
		/// </summary>
		public enum AnalysisMethodEnum
		{
			FIRST_ORDER = 1,
			SECOND_ORDER,
			P_DELTA
		}

		public enum AxisLocationEnum
		{
			REFERENCE_AXIS_WITH_ECCENTRICITY = 0,
			REFERENCE_AXIS,
			MODEL_PART,
			NEUTRAL_AXIS
		}


		public ConstructionMethodEnum ConstructionMethod { get; set; }
		public string FilterName { get; set; }
		public AnalysisMethodEnum AnalysisMethod { get; set; }
		public string AnalysisEngine { get; set; }
		public bool UseModelMerge { get; set; }
		public int NumberOfIterations { get; set; }
		public bool IncludeImperfections { get; set; }
		public double RelativeAccuracy { get; set; }
		public Identifier ModelUpdateModificationIdentifier { get; set; }
		public Identifier ResultsModificationIdentifier { get; set; }
		public string ResultsTime { get; set; }

		public bool ResultsFrozen
		{
			get
			{
				return resultsFrozen;
			}
			set
			{
				resultsFrozen = value;
			}
		}

		public bool PhysicalFrozen
		{
			get
			{
				return physicalFrozen;
			}
			set
			{
				physicalFrozen = value;
			}
		}

		/// <summary>
		/// Shares its backing field with ResultsFrozen, as PhysicalFreezed does with
		/// PhysicalFrozen; setting either name changes both.
		/// </summary>
		public bool ResultsFreezed
		{
			get { return resultsFrozen; }
			set { resultsFrozen = value; }
		}

		public bool PhysicalFreezed
		{
			get { return physicalFrozen; }
			set { physicalFrozen = value; }
		}

		public string BracingFilterName { get; set; }
		public string SecondaryMemberFilterName { get; set; }
		/// <summary>
		/// The getter always returns false and the setter discards the value, so assignments have
		/// no effect.
		/// </summary>
		public bool AutodetectSecondaries
		{
			get
			{
				return false;
			}
			set
			{
				
			}
		}
		/// <summary>
		/// Reads and writes BracingFilterName rather than SecondaryMemberFilterName. Because of
		/// that, the constructor's assignment of an empty string to this property also clears
		/// BracingFilterName.
		/// </summary>
		public string SecondaryFilterName
		{
			get
			{
				return BracingFilterName;
			}
			set
			{
				BracingFilterName = value;
			}
		}
		/// <summary>
		/// Always reads KEEP_AXIS_NO, and assigned values are dropped.
		/// </summary>
		public KeepAxisEnum SecondaryKeepAxis
		{
			get
			{
				return KeepAxisEnum.KEEP_AXIS_NO;
			}
			set
			{

			}
		}
		public double NodePositionTolerance { get; set; }
		public double SnapDistance { get; set; }
		public bool UseTrueCurvedMembers { get; set; }
		public bool UseTwinProfiles { get; set; }
		public AnalysisModel.AxisLocationEnum MemberAxislocation { get; set; }
		public bool MemberEndReleaseMethodByJoint { get; set; }
		public AnalysisModelDesignProperties AnalysisModelDesignProperties { get; set; }
		public AnalysisModelJobProperties AnalysisModelJobProperties { get; set; }
		public AnalysisModelModalAnalysisProperties AnalysisModelModalAnalysisProperties { get; set; }
		public AnalysisModelOutputProperties AnalysisModelOutputProperties { get; set; }
		public AnalysisModelSeismicProperties AnalysisModelSeismicProperties { get; set; }
		public AnalysisModelSpectrumProperties AnalysisModelSpectrumProperties { get; set; }
		/// <summary>
		/// These enumerators stay null after construction. Only CollectData sets them, and it runs
		/// after a successful insert, select or modify.
		/// </summary>
		public AnalysisObjectEnumerator AnalysisParts { get; private set; }
		public AnalysisObjectEnumerator AnalysisNodes { get; private set; }
		public AnalysisObjectEnumerator AnalysisNodeLinks { get; private set; }
		public AnalysisObjectEnumerator AnalysisRigidDiaphragms { get; set; }
		public AnalysisObjectEnumerator AnalysisLoadGroups { get; set; }
		public AnalysisObjectEnumerator AnalysisLoadCombinations { get; set; }
		public AnalysisObjectEnumerator AnalysisConnectivityRules { get; set; }



		public const string PART_DEFAULTS_MODEL_NAME = "AnalysisPartDefaults";

		private bool resultsFrozen;
		private bool physicalFrozen;

		/// <summary>
		/// Sets defaults for a new model. The enumerators are left null, but the six property
		/// objects are created because Insert, Select and Modify call them without null checks.
		/// </summary>
		public AnalysisModel()
		{
			ConstructionMethod = ConstructionMethodEnum.FULL;
			FilterName = string.Empty;
			AnalysisMethod = AnalysisMethodEnum.FIRST_ORDER;
			AnalysisEngine = "IFC";
			NumberOfIterations = 2;
			RelativeAccuracy = 0.001;
			ModelUpdateModificationIdentifier = new Identifier();
			ResultsModificationIdentifier = new Identifier();
			BracingFilterName = String.Empty;
			SecondaryFilterName = string.Empty;
			NodePositionTolerance = 10;
			SnapDistance = 600;
			MemberAxislocation = AxisLocationEnum.REFERENCE_AXIS;

			AnalysisModelDesignProperties       = new AnalysisModelDesignProperties();
			AnalysisModelJobProperties          = new AnalysisModelJobProperties();
			AnalysisModelModalAnalysisProperties= new AnalysisModelModalAnalysisProperties();
			AnalysisModelOutputProperties       = new AnalysisModelOutputProperties();
			AnalysisModelSeismicProperties      = new AnalysisModelSeismicProperties();
			AnalysisModelSpectrumProperties     = new AnalysisModelSpectrumProperties();
		}

		public void Insert()
		{
			if (string.IsNullOrEmpty(AnalysisModelName))  // If the AnalysisModelName is not valid
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			InsertInstance();
		}

		/// <summary>
		/// Throws only when both the name and the ID are unusable, so either one is enough. Always
		/// passes true to SelectInstance, and turns a failed remote call into an exception.
		/// </summary>
		public override void Select()
		{
			if (string.IsNullOrEmpty(AnalysisModelName) && !this.ID.IsValid())  // If the AnalysisModelName and ID are not valid
			{
				throw new Exception("ID or AnalysisModelName must be set to select");
			}

			if (SelectInstance(true) == false)
			{
				throw new Exception("Analysis model select failed");
			}
		}

		/// <summary>
		/// Returns false instead of throwing, both for a missing name and ID and for a failed
		/// remote call; update is forwarded to ToStruct.
		/// </summary>
		public bool Select(bool update)
		{
			if (string.IsNullOrEmpty(AnalysisModelName) && !this.ID.IsValid())  // If the AnalysisModelName and ID are not valid
			{
				return false;
			}

			return SelectInstance(update);
		}

		public void Modify()
		{
			if (string.IsNullOrEmpty(AnalysisModelName))  // If the AnalysisModelName is not valid
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			ModifyInstance();
		}

		public void Delete()
		{
			if (string.IsNullOrEmpty(AnalysisModelName))  // If the AnalysisModelName is not valid
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			DeleteInstance();
		}

		public List<AnalysisModelIssue> GetIssues()
		{
			return AnalysisModelIssue.GetAnalysisModelIssues(this);
		}

		/// <summary>
		/// Works on a temporary model, so no caller object is changed. On failure it returns
		/// Identifier(0) rather than throwing. Only the struct fields are read back, with no
		/// property objects or enumerators.
		/// </summary>
		internal static Identifier GetAnalysisModelId(string analysisModelName)
		{
			AnalysisModel AnalysisModel = new AnalysisModel();
			AnalysisModel.AnalysisModelName = analysisModelName;

			AnalysisInternal.DotAnalysisModel model = new AnalysisInternal.DotAnalysisModel();
			model.ToStruct(AnalysisModel, false);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModel(ref model) <= 0)
			{
				return new Identifier(0);
			}

			model.FromStruct(AnalysisModel);
			return AnalysisModel.ID;
		}

		/// <summary>
		/// Needs a valid ID. It loads only the struct fields, without property objects or
		/// CollectData, and throws when the remote call fails.
		/// </summary>
		internal void SelectName()
		{
			if (!this.ID.IsValid())  // If the ID is not valid
			{
				throw new Exception("The ID is not valid");
			}

			SelectInstanceName();
		}

		/// <summary>
		/// FromStruct runs first so the values returned by the insert are on this object before the
		/// six property objects are written under AnalysisModelName. If the insert fails, the
		/// exception stops all of those writes.
		/// </summary>
		private void InsertInstance()
		{
			AnalysisInternal.DotAnalysisModel dotAnalysisModel = new AnalysisInternal.DotAnalysisModel();
			dotAnalysisModel.ToStruct(this, true);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportInsertAnalysisModel(ref dotAnalysisModel) <= 0)
			{
				throw new Exception("ExportInsertAnalysisModel failed");
			}

			dotAnalysisModel.FromStruct(this);
			this.AnalysisModelDesignProperties.Modify(AnalysisModelName);
			this.AnalysisModelJobProperties.Modify(AnalysisModelName);
			this.AnalysisModelModalAnalysisProperties.Modify(AnalysisModelName);
			this.AnalysisModelOutputProperties.Modify(AnalysisModelName);
			this.AnalysisModelSeismicProperties.Modify(AnalysisModelName);
			this.AnalysisModelSpectrumProperties.Modify(AnalysisModelName);
			CollectData();
		}

		/// <summary>
		/// On failure it returns false before FromStruct, so no returned data is applied. On
		/// success the six property selects use AnalysisModelName as it stands after FromStruct,
		/// which matters when the select was made by ID alone.
		/// </summary>
		private bool SelectInstance(bool update)
		{
			AnalysisInternal.DotAnalysisModel dotAnalysisModel = new AnalysisInternal.DotAnalysisModel();
			dotAnalysisModel.ToStruct(this, update);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModel(ref dotAnalysisModel) <= 0)
			{
				return false;
			}

			dotAnalysisModel.FromStruct(this);
			this.AnalysisModelDesignProperties.Select(AnalysisModelName);
			this.AnalysisModelJobProperties.Select(AnalysisModelName);
			this.AnalysisModelModalAnalysisProperties.Select(AnalysisModelName);
			this.AnalysisModelOutputProperties.Select(AnalysisModelName);
			this.AnalysisModelSeismicProperties.Select(AnalysisModelName);
			this.AnalysisModelSpectrumProperties.Select(AnalysisModelName);
			CollectData();

			return true;
		}

		private void SelectInstanceName()
		{
			AnalysisInternal.DotAnalysisModel dotAnalysisModel = new AnalysisInternal.DotAnalysisModel();
			dotAnalysisModel.ToStruct(this, false);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModel(ref dotAnalysisModel) <= 0)
			{
				throw new Exception("ExportSelectAnalysisModel failed");
			}

			dotAnalysisModel.FromStruct(this);
		}

		private void ModifyInstance()
		{
			AnalysisInternal.DotAnalysisModel dotAnalysisModel = new AnalysisInternal.DotAnalysisModel();
			dotAnalysisModel.ToStruct(this, true);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportModifyAnalysisModel(ref dotAnalysisModel) <= 0)
			{
				throw new Exception("ExportModifyAnalysisModel failed");
			}

			dotAnalysisModel.FromStruct(this);
			this.AnalysisModelDesignProperties.Modify(AnalysisModelName);
			this.AnalysisModelJobProperties.Modify(AnalysisModelName);
			this.AnalysisModelModalAnalysisProperties.Modify(AnalysisModelName);
			this.AnalysisModelOutputProperties.Modify(AnalysisModelName);
			this.AnalysisModelSeismicProperties.Modify(AnalysisModelName);
			this.AnalysisModelSpectrumProperties.Modify(AnalysisModelName);
			CollectData();
		}

		/// <summary>
		/// Clears none of this object's fields; after a delete it still holds the old data and
		/// enumerators.
		/// </summary>
		private void DeleteInstance()
		{
			AnalysisInternal.DotAnalysisModel dotAnalysisModel = new AnalysisInternal.DotAnalysisModel();
			dotAnalysisModel.ToStruct(this, false);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisModel(ref dotAnalysisModel) <= 0)
			{
				throw new Exception("ExportDeleteAnalysisModel failed");
			}
		}

		/// <summary>
		/// Creates a new enumerator per object type from the model name alone, replacing any
		/// earlier instances each time it runs.
		/// </summary>
		private void CollectData()
		{
			this.AnalysisParts = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
														  AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART, this.AnalysisModelName);
			this.AnalysisNodes = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
														  AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE, this.AnalysisModelName);
			this.AnalysisNodeLinks = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
														  AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE_LINK, this.AnalysisModelName);
			this.AnalysisConnectivityRules = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
														  AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL_CONNECTIVITY_RULE, this.AnalysisModelName);
			this.AnalysisRigidDiaphragms = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
																 AnalysisObject.AnalysisObjectEnum.ANALYSIS_RIGID_DIAPHRAGM, this.AnalysisModelName);
			this.AnalysisLoadGroups = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
																AnalysisObject.AnalysisObjectEnum.ANALYSIS_LOAD_GROUP, this.AnalysisModelName);
			this.AnalysisLoadCombinations = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
																AnalysisObject.AnalysisObjectEnum.ANALYSIS_LOAD_COMBINATION, this.AnalysisModelName);
		}
	}
}
