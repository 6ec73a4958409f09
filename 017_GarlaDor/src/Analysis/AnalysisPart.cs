using System;
using System.Collections.Generic;
using System.Collections;

using System.Runtime.InteropServices;


using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;

using GeoVector = GarlaDor.Geometry3d.Vector;

namespace GarlaDor.Analysis
{
	/// <summary>
	/// An analysis part together with its bars, areas and volumes. Insert, Select and Modify copy
	/// the whole object through DotAnalysisPart and then reload the child collections from the
	/// model.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("EB2D2A52-F04B-44EC-B14B-046AFB239082")]
	public sealed class AnalysisPart : AnalysisObject
	{
		#region Public properties

		/// <summary>
		/// Part ID.
		/// </summary>
		public Identifier PartID { get; set; }

		/// <summary>
		/// Part name.
		/// </summary>
		public string PartName { get; set; }

		/// <summary>
		/// Enum for different types of parts.
		/// </summary>
		public enum PartTypeEnum
		{
			/// <summary>
			/// Part.
			/// </summary>
			PART,
			/// <summary>
			/// Boolean add part.
			/// </summary>
			BOOLEAN_ADD_PART
		}

		/// <summary>
		/// Part type.
		/// </summary>
		public PartTypeEnum PartType { get; set; }

		/// <summary>
		/// Part material.
		/// </summary>
		public AnalysisMaterial Material { get; set; }

		/// <summary>
		/// Part profile.
		/// </summary>
		public AnalysisCrossSection Profile { get; set; }

		/// <summary>
		/// Override profile.
		/// </summary>
		public AnalysisCrossSection OverrideProfile { get; set; }

		/// <summary>
		/// Coordinate system.
		/// </summary>
		public CoordinateSystem CoordinateSystem { get; set; }

		/// <summary>
		/// Up direction.
		/// </summary>
		public GeoVector UpDirection { get; set; }

		/// <summary>
		/// Curvature.
		/// </summary>
		public AnalysisCurvature Curvature { get; set; }

		/// <summary>
		/// Enum for analysis type.
		/// </summary>
		public enum AnalysisTypeEnum
		{
			/// <summary>
			/// Ignore.
			/// </summary>
			ANALYSIS_TYPE_IGNORE = 1,
			/// <summary>
			/// Truss.
			/// </summary>
			ANALYSIS_TYPE_TRUSS = 2,
			/// <summary>
			/// Rigid diaphragm.
			/// </summary>
			ANALYSIS_TYPE_RIGID_DIAPHRAGM = 3,
			/// <summary>
			/// Tension only.
			/// </summary>
			ANALYSIS_TYPE_TENSION_ONLY = 4,
			/// <summary>
			/// Compression only.
			/// </summary>
			ANALYSIS_TYPE_COMPRESSION_ONLY = 5,
			/// <summary>
			/// Shell.
			/// </summary>
			ANALYSIS_TYPE_SHELL = 6,
			/// <summary>
			/// Shear wall.
			/// </summary>
			ANALYSIS_TYPE_SHEAR_WALL = 7,
			/// <summary>
			/// Beam.
			/// </summary>
			ANALYSIS_TYPE_BEAM = 8,
			/// <summary>
			/// Membrane.
			/// </summary>
			ANALYSIS_TYPE_MEMBRANE = 9,
			/// <summary>
			/// Plate.
			/// </summary>
			ANALYSIS_TYPE_PLATE = 10,
			/// <summary>
			/// Mat foundation.
			/// </summary>
			ANALYSIS_TYPE_MAT_FOUNDATION = 11
		}

		/// <summary>
		/// Enum for item types.
		/// </summary>
		public enum ItemTypeEnum
		{
			/// <summary>
			/// Unknown.
			/// </summary>
			ITEM_TYPE_UNKNOWN = 0,
			/// <summary>
			/// Bar.
			/// </summary>
			ITEM_TYPE_BAR = 1,
			/// <summary>
			/// Area.
			/// </summary>
			ITEM_TYPE_AREA = 2,
			/// <summary>
			/// Volume.
			/// </summary>
			ITEM_TYPE_VOLUME = 3
		}

		/// <summary>
		/// Analysis type.
		/// </summary>
		public AnalysisTypeEnum AnalysisType { get; set; }

		/// <summary>
		/// Part analysis properties for analysis solver.
		/// </summary>
		public AnalysisPartAnalysisProperties AnalysisPartAnalysisProperties { get; set; }

		/// <summary>
		/// Part composite properties: connection type, components.
		/// </summary>
		public AnalysisPartCompositeProperties AnalysisPartCompositeProperties { get; set; }

		/// <summary>
		/// Part spanning properties: strong axis, span direction and position and type.
		/// </summary>
		public AnalysisPartSpanningProperties AnalysisPartSpanningProperties { get; set; }

		/// <summary>
		/// Part loading properties: loading position, EquivalentUDL and eccentricity.
		/// </summary>
		public AnalysisPartLoadingProperties AnalysisPartLoadingProperties { get; set; }

		/// <summary>
		/// Part design code properties.
		/// </summary>
		public AnalysisDesignCode AnalysisDesignCode { get; set; }

		/// <summary>
		/// Analysis part position properties
		/// </summary>
		public AnalysisPartPositionProperties AnalysisPartPositionProperties { get; set; }

		/// <summary>
		/// Analysis part bar attributes
		/// </summary>
		public AnalysisPartBarAttributes AnalysisPartBarAttributes { get; set; }

		/// <summary>
		/// Analysis part area any atrributes
		/// </summary>
		public AnalysisPartAreaAttributes AnalysisPartAreaAttributes { get; set; }

		/// <summary>
		/// Load-bearing order (0 or greater than 0).
		/// </summary>
		public int LoadBearingOrder { get; set; }

		/// <summary>
		/// Distance beyond which the Part's components will be
		/// snapped onto the Part.
		/// </summary>
		public double SnapDistance { get; set; }

		/// <summary>
		/// Analysis bars.
		/// </summary>
		public List<AnalysisBar> AnalysisBars { get; private set; }

		/// <summary>
		/// Analysis areas.
		/// </summary>
		public List<AnalysisArea> AnalysisAreas { get; private set; }

		/// <summary>
		/// Analysis volumes.
		/// </summary>
		public List<AnalysisVolume> AnalysisVolumes { get; private set; }

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public AnalysisPart()
		{
			this.AnalysisObjectType = AnalysisObjectEnum.ANALYSIS_PART;
			this.PartID = new Identifier();
			this.PartName = string.Empty;
			this.PartType = PartTypeEnum.PART;
			this.Material = new AnalysisMaterial();
			this.Profile = new AnalysisCrossSection();
			this.OverrideProfile = new AnalysisCrossSection();
			this.CoordinateSystem = new CoordinateSystem();
			this.UpDirection = new GeoVector();
			this.Curvature = new AnalysisCurvature();
			this.AnalysisType = AnalysisTypeEnum.ANALYSIS_TYPE_BEAM;
			this.AnalysisPartAnalysisProperties = new AnalysisPartAnalysisProperties();
			this.AnalysisPartCompositeProperties = new AnalysisPartCompositeProperties();
			this.AnalysisPartSpanningProperties = new AnalysisPartSpanningProperties();
			this.AnalysisPartLoadingProperties = new AnalysisPartLoadingProperties();
			this.AnalysisDesignCode = new AnalysisDesignCode();
			this.AnalysisPartPositionProperties = new AnalysisPartPositionProperties();
			this.AnalysisPartBarAttributes = new AnalysisPartBarAttributes();
			this.AnalysisPartAreaAttributes = new AnalysisPartAreaAttributes();
			this.AnalysisBars = new List<AnalysisBar>();
			this.AnalysisAreas = new List<AnalysisArea>();
			this.AnalysisVolumes = new List<AnalysisVolume>();
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Inserts.
		/// </summary>
		public void Insert()
		{
			if (String.IsNullOrEmpty(this.AnalysisModelName))
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			InsertInstance();
		}

		/// <summary>
		/// Selects.
		/// </summary>
		public override void Select()
		{
			// The model name and PartID are checked only when ID is not valid; a valid ID alone is
			// enough to find the part.
			if (!ID.IsValid())
			{
				if (String.IsNullOrEmpty(this.AnalysisModelName))
				{
					throw new Exception("AnalysisModelName is not valid");
				}
				if (!PartID.IsValid())
				{
					throw new Exception("PartID is not valid");
				}
			}

			SelectInstance();
		}

		/// <summary>
		/// Modifies.
		/// </summary>
		public void Modify()
		{
			if (!ID.IsValid())
			{
				if (String.IsNullOrEmpty(this.AnalysisModelName))
				{
					throw new Exception("AnalysisModelName is not valid");
				}
				if (!PartID.IsValid())
				{
					throw new Exception("PartID is not valid");
				}
			}

			ModifyInstance();
		}

		/// <summary>
		/// Deletes.
		/// </summary>
		public new void Delete()
		{
			// OBSOLETED
			throw new Exception("The method or operation is not implemented, use DeleteAnalysisPart");
		}

		/// <summary>
		/// Delete.
		/// </summary>
		/// <returns>
		/// True when delete succeeds.
		/// </returns>
		public bool DeleteAnalysisPart()
		{
			// Returns false without calling the model when ID is not valid; it does not throw.
			if (!ID.IsValid())
			{
				return false;
			}

			return DeleteInstance();
		}

		/// <summary>
		/// Returns the analysis bars of the analysis part.
		/// </summary>
		public AnalysisObjectEnumerator GetAnalysisBars()
		{
			return CreateAnalysisBarEnumerator();
		}

		/// <summary>
		/// Returns the analysis areas of the analysis part.
		/// </summary>
		public AnalysisObjectEnumerator GetAnalysisAreas()
		{
			return CreateAnalysisAreaEnumerator();
		}

		/// <summary>
		/// Returns the analysis volumes of the analysis part.
		/// </summary>
		public AnalysisObjectEnumerator GetAnalysisVolumes()
		{
			return CreateAnalysisVolumeEnumerator();
		}

		/// <summary>
		/// Adds analysis bar to the analysis part.
		/// </summary>
		public void Add(AnalysisBar AnalysisBar)
		{
			AddAnalysisBar(AnalysisBar);
		}

		/// <summary>
		/// Adds analysis area to the analysis part.
		/// </summary>
		public void Add(AnalysisArea AnalysisArea)
		{
			AddAnalysisArea(AnalysisArea);
		}

		/// <summary>
		/// Returns true if analysis part is main part.
		/// </summary>
		public bool IsMainPart()
		{
			// A part counts as a main part when it has at least one sub part. This runs a model
			// query on every call.
			return CreateSubPartsEnumerator().GetSize() > 0;
		}

		/// <summary>
		/// Returns true if analysis part is sub part.
		/// </summary>
		public bool IsSubPart()
		{
			// A part counts as a sub part when at least one main part lists it. This also runs a
			// query on every call.
			return CreateMainPartsEnumerator().GetSize() > 0;
		}

		/// <summary>
		/// Returns main parts.
		/// </summary>
		public AnalysisObjectEnumerator GetMainParts()
		{
			return CreateMainPartsEnumerator();
		}

		/// <summary>
		/// Returns sub parts.
		/// </summary>
		public AnalysisObjectEnumerator GetSubParts()
		{
			return CreateSubPartsEnumerator();
		}

		/// <summary>
		/// Move this analysis part by given vector.
		/// </summary>
		/// <param name="position">Position of this analysis part. If not, move all positions</param>
		/// <param name="move">Amount to move</param>
		/// <returns>true if analysis part has Move function</returns>
		public bool MovePosition(AnalysisPosition position, GeoVector move)
		{
			// The part is read again after the move, even when the move fails, so that its
			// positions and children match the model.
			bool success = position.Move(this.PartID, move);
			SelectInstance();
			return success;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// The member and edge lists are captured before insertion, because CollectData replaces
		/// the bars and areas with new objects read from the model. The saved data is then copied
		/// back onto those new objects by index.
		/// </summary>
		private void InsertInstance()
		{
			List<List<AnalysisMember>> memberLists = new List<List<AnalysisMember>>();
			List<List<AnalysisEdge>> edgesOfAreas = new List<List<AnalysisEdge>>();
			List<List<List<AnalysisEdge>>> edgesOfHoles = new List<List<List<AnalysisEdge>>>();
			foreach (AnalysisBar analysisBar in this.AnalysisBars)
			{
				memberLists.Add(analysisBar.Members);
			}
			foreach (AnalysisArea analysisArea in this.AnalysisAreas)
			{
				List<List<AnalysisEdge>> holesOfArea = new List<List<AnalysisEdge>>();
				foreach (AnalysisAreaPolygon hole in analysisArea.AreaHoles)
				{
					holesOfArea.Add(hole.Edges);
				}
				edgesOfAreas.Add(analysisArea.Area.Edges);
				edgesOfHoles.Add(holesOfArea);
			}

			DotAnalysisPart dotAnalysisPart = new DotAnalysisPart();

			dotAnalysisPart.ToStruct(this);

			// Bars and areas are inserted before the part itself. The part is converted to
			// DotAnalysisPart before this step, so IDs that these inserts assign to the children
			// are not part of that converted data.
			InsertBarData();
			InsertAreaData();

			if (AnalysisDelegateProxy.Delegate.ExportInsertAnalysisPart(ref dotAnalysisPart) <= 0)
			{
				throw new Exception("ExportInsertAnalysisPart failed");
			}

			dotAnalysisPart.FromStruct(this);

			this.AnalysisBars.Clear();
			this.AnalysisAreas.Clear();

			CollectData();
			// Data is copied back only when the counts match exactly. Otherwise the member and
			// edge data read from the model is left as it is, with no error raised.
			if (memberLists.Count == this.AnalysisBars.Count)
			{
				int barIndex = 0;
				foreach (AnalysisBar analysisBar in this.AnalysisBars)
				{
					List<AnalysisMember> members = memberLists[barIndex];
					if (members.Count == analysisBar.Members.Count)
					{
						int memberIndex = 0;
						foreach (AnalysisMember anaMember in analysisBar.Members)
						{
							anaMember.CopyData(members[memberIndex]);
							anaMember.Modify();
							memberIndex++;
						}
					}
					barIndex++;
				}
			}
			if (edgesOfAreas.Count == this.AnalysisAreas.Count && edgesOfHoles.Count == this.AnalysisAreas.Count)
			{
				int areaIndex = 0;
				foreach (AnalysisArea analysisArea in this.AnalysisAreas)
				{
					List<AnalysisEdge> edgesOfArea = edgesOfAreas[areaIndex];
					List<List<AnalysisEdge>> edgesOfHole = edgesOfHoles[areaIndex];

					if (edgesOfArea.Count == analysisArea.Area.Edges.Count)
					{
						int edgeIndex = 0;
						foreach (AnalysisEdge anaEdge in analysisArea.Area.Edges)
						{
							anaEdge.CopyData(edgesOfArea[edgeIndex]);
							anaEdge.Modify();
							edgeIndex++;
						}
					}

					// This checks the number of holes, and each hole's edges are copied only when
					// the stored and model edge counts of that hole match.
					if (edgesOfHole.Count == analysisArea.AreaHoles.Count)
					{
						int holeIndex = 0;
						foreach (AnalysisAreaPolygon anaHole in analysisArea.AreaHoles)
						{
							List<AnalysisEdge> holeEdges = edgesOfHole[holeIndex];
							int edgeIndex = 0;
							if (holeEdges.Count == anaHole.Edges.Count)
							foreach (AnalysisEdge anaEdge in anaHole.Edges)
							{
								anaEdge.CopyData(holeEdges[edgeIndex]);
								anaEdge.Modify();
								edgeIndex++;
							}
							holeIndex++;
						}

					}
					areaIndex++;
				}
			}
		}

		private void SelectInstance()
		{
			DotAnalysisPart dotAnalysisPart = new DotAnalysisPart();

			dotAnalysisPart.ToStruct(this);

			if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisPart(ref dotAnalysisPart) <= 0)
			{
				throw new Exception("ExportSelectAnalysisPart failed");
			}

			dotAnalysisPart.FromStruct(this);

			CollectData();
		}

		private void ModifyInstance()
		{
			DotAnalysisPart dotAnalysisPart = new DotAnalysisPart();

			dotAnalysisPart.ToStruct(this);

			if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisPart(ref dotAnalysisPart) <= 0)
			{
				throw new Exception("ExportModifyAnalysisPart failed");
			}

			dotAnalysisPart.FromStruct(this);

			ModifyData();
		}

		private bool DeleteInstance()
		{
			DotAnalysisPart dotAnalysisPart = new DotAnalysisPart();

			dotAnalysisPart.ToStruct(this);

			return AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisPart(ref dotAnalysisPart) > 0;
		}

		private AnalysisObjectEnumerator CreateAnalysisBarEnumerator()
		{
			ArrayList items = new ArrayList();

			foreach (AnalysisBar bar in this.AnalysisBars)
			{
				items.Add(bar);
			}

			return new AnalysisObjectEnumerator(items);
		}

		private AnalysisObjectEnumerator CreateAnalysisAreaEnumerator()
		{
			ArrayList items = new ArrayList();

			foreach (AnalysisArea area in this.AnalysisAreas)
			{
				items.Add(area);
			}

			return new AnalysisObjectEnumerator(items);
		}

		private AnalysisObjectEnumerator CreateAnalysisVolumeEnumerator()
		{
			ArrayList items = new ArrayList();

			foreach (AnalysisVolume volume in this.AnalysisVolumes)
			{
				items.Add(volume);
			}

			return new AnalysisObjectEnumerator(items);
		}

		/// <summary>
		/// The profiles are rebuilt as new objects that carry only their name and the model name,
		/// then read from the model. An empty name leaves a default cross section.
		/// </summary>
		private void CollectData()
		{
			string profileName = this.Profile.Name;
			this.Profile = new AnalysisCrossSection();
			this.Profile.AnalysisModelName = this.AnalysisModelName;
			this.Profile.Name = profileName;
			if (!string.IsNullOrEmpty(this.Profile.Name))
				this.Profile.Select();

			string OverrideProfileName = this.OverrideProfile.Name;
			this.OverrideProfile = new AnalysisCrossSection();
			this.OverrideProfile.AnalysisModelName = this.AnalysisModelName;
			this.OverrideProfile.Name = OverrideProfileName;
			if (!string.IsNullOrEmpty(this.OverrideProfile.Name))
				this.OverrideProfile.Select();

			// create AnalysisBar enumerator
			AnalysisObjectEnumerator analysisBarEnum = new AnalysisObjectEnumerator(
				AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
				AnalysisObjectEnum.ANALYSIS_BAR, AnalysisModelName, PartID.ID, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, this.ID.ID, AnalysisObjectEnum.ANALYSIS_PART, 0, 0, 0);
			this.AnalysisBars.Clear();
			foreach (AnalysisBar analysisBar in analysisBarEnum)
			{
				this.AnalysisBars.Add(analysisBar);
			}

			// create AnalysisArea enumerator
			AnalysisObjectEnumerator analysisAreaEnum = new AnalysisObjectEnumerator(
				AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
				AnalysisObjectEnum.ANALYSIS_AREA, AnalysisModelName, PartID.ID, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, this.ID.ID, AnalysisObjectEnum.ANALYSIS_PART, 0, 0, 0);
			this.AnalysisAreas.Clear();
			foreach (AnalysisArea analysisArea in analysisAreaEnum)
			{
				this.AnalysisAreas.Add(analysisArea);
			}

			// create AnalysisVolume enumerator
			AnalysisObjectEnumerator analysisVolumeEnum = new AnalysisObjectEnumerator(
				AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
				AnalysisObjectEnum.ANALYSIS_VOLUME, AnalysisModelName, PartID.ID, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, this.ID.ID, AnalysisObjectEnum.ANALYSIS_PART, 0, 0, 0);
			this.AnalysisVolumes.Clear();
			foreach (AnalysisVolume analysisVolume in analysisVolumeEnum)
			{
				this.AnalysisVolumes.Add(analysisVolume);
			}

			this.AnalysisDesignCode.materialType = this.Material.MaterialType;
			// Design parameters are filtered by the material type, which is passed as id5. Because
			// of that, materialType is set first so that it stays consistent with the query.
			this.AnalysisDesignCode.DesignParameters = new AnalysisObjectEnumerator(
				AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
				AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER, AnalysisModelName, this.ID.ID, AnalysisObjectEnum.ANALYSIS_PART,
				this.PartID.ID, AnalysisObjectEnum.ANALYSIS_PART, 0, 0, (int)this.Material.MaterialType);
		}

		private void AddAnalysisBar(AnalysisBar analysisBar)
		{
			// New children take the part's FatherObjectID, so it must be set before Add is called.
			analysisBar.FatherObjectID = FatherObjectID;
			AnalysisBars.Add(analysisBar);
		}

		private void AddAnalysisArea(AnalysisArea analysisArea)
		{
			analysisArea.FatherObjectID = FatherObjectID;
			AnalysisAreas.Add(analysisArea);
		}

		private void InsertBarData()
		{
			foreach (AnalysisBar analysisBar in this.AnalysisBars)
			{
				analysisBar.Insert();
				foreach (AnalysisPosition position in analysisBar.Positions)
				{
					// Each bar is inserted before its positions, because every position takes the
					// bar's new ID. Corner and inner positions use FatherObject2ID, while edge
					// split and hole positions use FatherObjectID.
					position.FatherObject2ID = analysisBar.ID;
					position.Insert();
				}
			}
		}

		private void InsertAreaData()
		{
			foreach (AnalysisArea analysisArea in this.AnalysisAreas)
			{
				analysisArea.Insert();
				foreach (AnalysisPosition position in analysisArea.Area.Positions)
				{
					position.FatherObject2ID = analysisArea.ID;
					position.Insert();
				}

				// Insert split positions in area edges
				foreach (AnalysisEdge edge in analysisArea.Area.Edges)
				{
					foreach (AnalysisPosition position in edge.SplitPositions)
					{
						position.FatherObjectID = analysisArea.ID;
						position.Insert();
					}
				}
				foreach (AnalysisAreaPolygon polygon in analysisArea.AreaHoles)
				{
					foreach (AnalysisPosition position in polygon.Positions)
					{
						position.FatherObjectID = analysisArea.ID;
						position.Insert();
					}

					// Insert split positions in hole edges
					foreach (AnalysisEdge edge in polygon.Edges)
					{
						foreach (AnalysisPosition position in edge.SplitPositions)
						{
							position.FatherObjectID = analysisArea.ID;
							position.Insert();
						}
					}
				}
				foreach (AnalysisPosition position in analysisArea.InnerPositions)
				{
					position.FatherObject2ID = analysisArea.ID;
					position.Insert();
				}
			}
		}

		/// <summary>
		/// Only bar members are written back here; areas, edges and volumes are not modified.
		/// </summary>
		private void ModifyData()
		{
			ModifyBarData();
		}

		private void ModifyBarData()
		{
			foreach (AnalysisBar analysisBar in this.AnalysisBars)
			{
				foreach (AnalysisMember analysisMember in analysisBar.Members)
				{
					analysisMember.Modify();
				}
			}
		}

		/// <summary>
		/// ID.ID is passed as id1, so the part needs a valid ID. The main-parts query below works
		/// the same way.
		/// </summary>
		private AnalysisObjectEnumerator CreateSubPartsEnumerator()
		{
			return new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.SUB_ANALYSIS_PARTS_OF_ANALYSIS_PART,
				AnalysisObjectEnum.ANALYSIS_PART, this.AnalysisModelName, this.ID.ID, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0);
		}

		private AnalysisObjectEnumerator CreateMainPartsEnumerator()
		{
			return new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.MAIN_ANALYSIS_PARTS_OF_ANALYSIS_PART,
				AnalysisObjectEnum.ANALYSIS_PART, this.AnalysisModelName, this.ID.ID, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0);
		}

		#endregion
	}
}
