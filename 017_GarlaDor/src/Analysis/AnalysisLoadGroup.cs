/*
 * Represents one load group of an analysis model and reads it from the remote analysis side
 * through Remoting.AnalysisDelegateProxy.Delegate. Select checks that the inherited ID is valid.
 * SelectInstance then packs this object into a DotAnalysisLoadGroup struct, passes it by ref to
 * the export call and copies the returned struct back onto the properties. GetTypeName and IsEmpty
 * use the same delegate with a DotAnalysisLoadGroupQuery whose Operation field picks the question.
 * A positive return counts as success; zero or less counts as failure.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	[Guid("058694B0-2344-42E4-8EE3-F51BA0149B41")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AnalysisLoadGroup : AnalysisObject
	{
		/// <summary>
		/// Load group categories, numbered in blocks that share a name suffix, with NOT_DEFINED as
		/// zero and as the constructor's default. GetTypeName sends the value as an int, so
		/// renumbering a member changes what the remote side receives.
		/// </summary>
		public enum LoadGroupTypeEnum
		{
			NOT_DEFINED = 0,
			LOADM_DEFAULT_GROUP = 1000,
			LOADM_SELF_WEIGHT_EC = 1001,
			LOADM_PERMANENT_LOAD_EC = 1002,
			LOADM_PRE_STRESS_LOAD_EC = 1003,
			LOADM_LIVE_LOAD_HOUSING_EC = 1004,
			LOADM_LIVE_LOAD_PUBLIC_BUILDINGS_EC = 1005,
			LOADM_LIVE_LOAD_THEATRES_RESTAURANTS_EC = 1006,
			LOADM_LIVE_LOAD_WAREHOUSES_EC = 1007,
			LOADM_LIVE_LOAD_STORAGE_BUILDINGS_EC = 1008,
			LOADM_TRAFFIC_LOAD_LIGHT_VEHICLES_EC = 1009,
			LOADM_TRAFFIC_LOAD_HEAVY_VEHICLES_EC = 1010,
			LOADM_TRAFFIC_LOAD_ROOFS_EC = 1011,
			LOADM_SNOW_LOAD_EC = 1012,
			LOADM_WIND_LOAD_EC = 1013,
			LOADM_FORCES_DUE_TO_TEMPERATURE_EFFECTS_EC = 1014,
			LOADM_IMPERFECTION_LOAD_DUE_TO_DEAD_LOADS_EC = 1015,
			LOADM_IMPERFECTION_LOAD_DUE_TO_LIVE_LOADS_EC = 1016,
			LOADM_IMPERFECTION_LOAD_DUE_TO_SNOW_LOADS_EC = 1017,
			LOADM_ACCIDENTAL_LOAD_EC = 1018,
			LOADM_EARTHQUAKE_LOAD_EC = 1019,
			LOADM_DEAD_LOAD_ALONE_BS = 2001,
			LOADM_DEADLOAD_BS = 2002,
			LOADM_IMPOSED_LOAD_BS = 2003,
			LOADM_WIND_LOAD_BS = 2004,
			LOADM_TEMPERATURE_LOAD_BS = 2005,
			LOADM_VERTICAL_CRANE_LOAD_BS = 2006,
			LOADM_HORIZONTAL_CRANE_LOAD_BS = 2007,
			LOADM_DEAD_LOAD_ALONE_AISC = 3001,
			LOADM_DEAD_LOAD_AISC = 3002,
			LOADM_LIVE_LOAD_AISC = 3003,
			LOADM_ROOF_LIVE_LOAD_AISC = 3004,
			LOADM_WIND_LOAD_AISC = 3005,
			LOADM_SNOW_LOAD_AISC = 3006,
			LOADM_RAINWATER_LOAD_AISC = 3007,
			LOADM_EARTHQUAKE_LOAD_AISC = 3008,
			LOADM_PERMANENT_LOAD_FR_CM66 = 6001,
			LOADM_EXPLOITATION_LOAD_FR_CM66 = 6002,
			LOADM_TEMPERATURE_LOAD_FR_CM66 = 6003,
			LOADM_WIND_LOAD_FR_CM66 = 6004,
			LOADM_SNOW_LOAD_FR_CM66 = 6005,
			LOADM_SEISMIC_LOAD_HORIZONTAL_FR_CM66 = 6006,
			LOADM_SEISMIC_LOAD_VERTICAL_FR_CM66 = 6007,
			LOADM_PERMANENT_LOAD_FR_BAEL91 = 7001,
			LOADM_EXPLOITATION_LOAD_FR_BAEL91 = 7002,
			LOADM_TEMPERATURE_LOAD_FR_BAEL91 = 7003,
			LOADM_WIND_LOAD_FR_BAEL91 = 7004,
			LOADM_SNOW_LOAD_FR_BAEL91 = 7005,
			LOADM_SEISMIC_LOAD_FR_BAEL91 = 7006,
			LOADM_ACCIDENTAL_LOAD_FR_BAEL91 = 7007,
			LOADM_DEAD_LOAD_UBC = 8001,
			LOADM_LIVE_LOAD_UBC = 8002,
			LOADM_ROOF_LIVE_LOAD_UBC = 8003,
			LOADM_WIND_LOAD_UBC = 8004,
			LOADM_SNOW_LOAD_UBC = 8005,
			LOADM_TEMPERATURE_LOAD_UBC = 8006,
			LOADM_FLUIDS_LOAD_UBC = 8007,
			LOADM_SOIL_LOAD_UBC = 8008,
			LOADM_PONDING_LOAD_UBC = 8009,
			LOADM_SEISMIC_LOAD_UBC = 8010,
			LOADM_DEAD_LOAD_IBC = 9001,
			LOADM_LIVE_LOAD_IBC = 9002,
			LOADM_ROOF_LIVE_LOAD_IBC = 9003,
			LOADM_WIND_LOAD_IBC = 9004,
			LOADM_SNOW_LOAD_IBC = 9005,
			LOADM_TEMPERATURE_LOAD_IBC = 9006,
			LOADM_FLUIDS_LOAD_IBC = 9007,
			LOADM_SOIL_LOAD_IBC = 9008,
			LOADM_RAIN_LOAD_IBC = 9009,
			LOADM_PONDING_LOAD_IBC = 9010,
			LOADM_SEISMIC_LOAD_IBC = 9011,
			LOADM_DEAD_LOAD_ACI = 9101,
			LOADM_LIVE_LOAD_ACI = 9102,
			LOADM_ROOF_LIVE_LOAD_ACI = 9103,
			LOADM_WIND_LOAD_ACI = 9104,
			LOADM_SEISMIC_LOAD_ACI = 9105,
			LOADM_SNOW_LOAD_ACI = 9106,
			LOADM_FLUIDS_LOAD_ACI = 9107,
			LOADM_SOIL_LOAD_ACI = 9108,
			LOADM_RAIN_LOAD_ACI = 9109,
			LOADM_TEMPERATURE_LOAD_ACI = 9110
		}

		/// <summary>
		/// Numbering starts at 1, so a zero-initialized field would hold no named member; the
		/// constructor sets DIRECTION_Z explicitly.
		/// </summary>
		public enum LoadGroupDirectionEnum
		{
			DIRECTION_X = 1,
			DIRECTION_Y,
			DIRECTION_Z,
			DIRECTION_NEGATIVE_X,
			DIRECTION_NEGATIVE_Y,
			DIRECTION_NEGATIVE_Z
		}

		/// <summary>
		/// Kept apart from the inherited ID; IsEmpty packs both into the query, so it must not be
		/// null.
		/// </summary>
		public Identifier LoadGroupID { get; set; }
		public int CompatibleNumber { get; set; }
		public int IncompatibleNumber { get; set; }
		public bool Compatible { get; set; }
		public bool Incompatible { get; set; }
		public LoadGroupDirectionEnum Direction { get; set; }
		public string Name { get; set; }
		public LoadGroupTypeEnum Type { get; set; }

		/// <summary>
		/// LoadGroupID is created here because IsEmpty calls ToStruct on it without a null check.
		/// </summary>
		public AnalysisLoadGroup()
		{
			LoadGroupID = new Identifier();
			Direction = LoadGroupDirectionEnum.DIRECTION_Z;
			Type      = LoadGroupTypeEnum.NOT_DEFINED;
		}

		/// <summary>
		/// Casts the enum to int for the query. On a non-positive return it gives an empty string
		/// instead of throwing, so a failed call looks the same to callers as an empty name.
		/// </summary>
		public static string GetTypeName(LoadGroupTypeEnum type)
		{
			AnalysisInternal.DotAnalysisLoadGroupQuery query = new AnalysisInternal.DotAnalysisLoadGroupQuery
			{
				Operation     = AnalysisInternal.DotAnalysisLoadGroupQuery.OperationEnum.LoadGroupTypeName,
				LoadGroupType = (int)type
			};

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportQueryAnalysisLoadGroup(ref query) > 0)
			{
				return query.LoadGroupTypeName;
			}

			return string.Empty;
		}

		/// <summary>
		/// The ID check comes first so an invalid object never reaches the remote call. On success
		/// every property is overwritten with the selected data.
		/// </summary>
		public override void Select()
		{
			if (!ID.IsValid()) // If the ID is not valid -> Exception
			{
				throw new Exception("ID is not valid");
			}

			SelectInstance();
		}

		/// <summary>
		/// Exact, case-sensitive comparison; any other spelling of the name counts as a normal
		/// group.
		/// </summary>
		public bool IsSelfWeight()
		{
			return (Name == "albl_SelfWeight");
		}

		/// <summary>
		/// The four names checked first always report "not empty" without a remote call. For any
		/// other group the query returns true only when the call succeeds and LoadsExist comes back
		/// as 0, so a failed call yields false, the same as a group that has loads.
		/// </summary>
		public bool IsEmpty()
		{
			if (IsSelfWeight() || Name == "albl_SeismicLoadInXDir" || 
				Name == "albl_SeismicLoadInYDir" || Name == "albl_SeismicMass")
			{
				return false;
			}

			AnalysisInternal.DotAnalysisLoadGroupQuery query = new AnalysisInternal.DotAnalysisLoadGroupQuery();
			query.Operation = AnalysisInternal.DotAnalysisLoadGroupQuery.OperationEnum.LoadsExist;
			// Both the object identity and the load group identifier go into the query; the remote
			// side receives both.
			query.AnalysisObject.ToStruct(this);
			query.LoadGroupId.ToStruct(LoadGroupID);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportQueryAnalysisLoadGroup(ref query) <= 0)
			{
				return false;
			}

			return (query.LoadsExist == 0);
		}

		/// <summary>
		/// ToStruct runs before the call so the key fields are sent. FromStruct runs after it so
		/// the result overwrites this object. When the call fails, the exception is thrown before
		/// FromStruct, and none of the returned data is applied.
		/// </summary>
		private void SelectInstance()
		{
			AnalysisInternal.DotAnalysisLoadGroup dotLoadGroup = new AnalysisInternal.DotAnalysisLoadGroup();
			dotLoadGroup.ToStruct(this);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisLoadGroup(ref dotLoadGroup) <= 0)
			{
				throw new Exception("ExportSelectAnalysisLoadGroup failed");
			}

			dotLoadGroup.FromStruct(this);
		}
	}
}
