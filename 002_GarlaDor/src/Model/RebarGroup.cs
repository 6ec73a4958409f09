namespace GarlaDor.Model
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using GarlaDor;
	using GarlaDor.Geometry3d;
	using GarlaDor.Model.UI;
	using GarlaDor.ModelInternal;


	/// <summary>
	/// RebarGroup, inheriting BaseRebarGroup
	/// </summary>
	[Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("1C399117-4F12-41B9-A7BD-E3D879CF5332")]
	public sealed class RebarGroup : BaseRebarGroup
	{
		/// <summary>
		/// Rebar group stirrup type enum - POLYGONAL, SPIRAL or TAPERED_CURVED
		/// </summary>
		public enum RebarGroupStirrupTypeEnum
		{
			/// <summary>
			/// These values are sent to the host as ints in ToStruct, so renumbering them changes
			/// what is exported.
			/// </summary>
			STIRRUP_TYPE_POLYGONAL = 0,
			STIRRUP_TYPE_SPIRAL = 1,
			STIRRUP_TYPE_TAPERED_CURVED = 2
		}

		/// <summary>
		/// Creates new rebar group 
		/// </summary>
		public RebarGroup()
		{
			// A new group starts as POLYGONAL, which accepts any non-zero number of polygons.
			_Type = RebarGroupTypeEnum.GROUP;
			StirrupType = RebarGroupStirrupTypeEnum.STIRRUP_TYPE_POLYGONAL;
		}

		private RebarGroupStirrupTypeEnum _StirrupType;

		/// <summary>
		/// Creates new rebar group from input polygons. 
		/// RadiusValues and Spacing must apply to geometry created using these polygons
		/// </summary>
		public ArrayList Polygons
		{
			get { return _Polygons; }
			set { _Polygons = value; }
		}

		/// <summary>
		/// RebarGroupStirrupType Enum - POLYGONAL, SPIRAL or TAPERED_CURVED   
		/// SPIRAL needs one polygon and TAPERED_CURVED three polygons
		/// </summary>
		public RebarGroupStirrupTypeEnum StirrupType
		{
			get
			{
				return _StirrupType;
			}
			set
			{
				_StirrupType = value;
			}
		}
		
		/// <summary>
		/// Rebar Group Create - function for inserting rebar group
		/// Required data members:
		/// 	Father
		///		Polygons  for POLYGONAL, 1 polygon for SPIRAL, 3 for TAPERED_CURVED
		///		RadiusValues
		///		Spacings must be valid
		///		StartHook/EndHook
		///		StartPoint/EndPoint
		///		Size
		///		Grade
		/// </summary>
		/// <returns>True if successful</returns>
		public override bool Insert()
		{
			// The check throws ArgumentException rather than returning false, so a false result
			// here comes only from the host rejecting the create.
			return RebarGroupParametersCheck() && CreateInstance();
		}

		/// <summary>
		/// Opens rebar group for modification
		/// </summary>
		/// <returns>True if model object found</returns>
		public override bool Select()
		{
			return this.Identifier.IsValid() && SelectInstance();
		}

		/// <summary>
		/// Modifies rebar group
		/// </summary>
		/// <returns>True if successful</returns>
		public override bool Modify()
		{
			bool Successful = false;
			if (RebarGroupParametersCheck())
				Successful = ModifyInstance();

			return Successful;
		}

		/// <summary>
		/// Deletes an rebar group instance from model
		/// </summary>
		/// <returns>true when successfully deleted</returns>
		public override bool Delete()
		{
			bool success = false;

			if (this.Identifier.IsValid())
			{
				success = DeleteInstance();
			}
			return success;
		}

		// Needed parameters are checked
		private bool RebarGroupParametersCheck()
		{
			string errorDescription = string.Empty;
			int numberOfPoints = 0;
			bool isPolygonValid = true;

			// Each missing member is appended before a single throw, so one message lists all of
			// them, e.g. "Required information missing - Father - Size".
			if (Father == null)
			{
				errorDescription += " - Father";
			}

			// SPIRAL needs exactly one polygon and TAPERED_CURVED exactly three. POLYGONAL takes
			// any non-zero count.
			if (Polygons == null ||
				Polygons.Count == 0 ||
				((StirrupType == RebarGroupStirrupTypeEnum.STIRRUP_TYPE_TAPERED_CURVED) && Polygons.Count != 3) ||
				((StirrupType == RebarGroupStirrupTypeEnum.STIRRUP_TYPE_SPIRAL) && Polygons.Count != 1))
			{
				errorDescription += " - Polygons";
			}

			if (RadiusValues == null || RadiusValues.Count == 0)
			{
				errorDescription += " - RadiusValues";
			}

			if (Spacings == null)
			{
				errorDescription += " - Spacings";
			}

			if (StartHook == null)
			{
				errorDescription += " - StartHook";
			}

			if (EndHook == null)
			{
				errorDescription += " - EndHook";
			}

			if (StartPoint == null)
			{
				errorDescription += " - StartPoint";
			}

			if (EndPoint == null)
			{
				errorDescription += " - EndPoint";
			}

			// A size or grade of "0" counts as missing, the same as null or empty.
			if (string.IsNullOrEmpty(this.Size) || this.Size.Equals("0"))
			{
				errorDescription += " - Size";
			}

			if (string.IsNullOrEmpty(this.Grade) || this.Grade.Equals("0"))
			{
				errorDescription += " - Grade";
			}

			if (!string.IsNullOrEmpty(errorDescription))
			{
				throw new ArgumentException("Required information missing" + errorDescription);
			}

			// This runs after the null test above, so RadiusValues is known to exist here. At most
			// 99 radius values are allowed.
			if (RadiusValues.Count > 99)
			{
				throw new ArgumentException("Array too long for this type - RadiusValues");
			}

			// Every polygon must have the same non-zero point count. Counts of 4, 4, 3, or any
			// empty polygon, throw.
			foreach (Polygon polygon in Polygons)
			{
				if (polygon.Points.Count == 0)
				{
					isPolygonValid = false;
					break;
				}
				else if (numberOfPoints == 0)
				{
					numberOfPoints = polygon.Points.Count;
				}

				// make sure all polygons have same number of points
				if (numberOfPoints != polygon.Points.Count)
				{
					isPolygonValid = false;
					break;
				}
			}

			if (!isPolygonValid)
			{
				throw new ArgumentException("Rebar Group Polygons have different number of points");
			}
			return true;
		}

		/*
		 * 		Model Interface functions
		 * */

		// Create new instance to model
		private bool CreateInstance()
		{
			bool success = false;

			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBARGROUP);

			GarlaDor.ModelInternal.dotRebarGroup_t Struct = new GarlaDor.ModelInternal.dotRebarGroup_t();

			this.ToStruct(ref Struct);
			if (DelegateProxy.Delegate.ExportCreateRebarGroup(ref Struct) > 0)
			{
				((Reinforcement)this).FromStruct(ref Struct.Reinforcement);
				this.StartFromPlaneOffset = Struct.Reinforcement.StartFromPlaneOffset;
				this.EndFromPlaneOffset = Struct.Reinforcement.EndFromPlaneOffset;
				this.StartHook.FromStruct(ref Struct.StartHook);
				this.EndHook.FromStruct(ref Struct.EndHook);
				success = true;
			}
			return success;
		}

		// Updates and existing instance in model
		private bool ModifyInstance()
		{
			bool success = false;

			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBARGROUP);

			GarlaDor.ModelInternal.dotRebarGroup_t Struct = new GarlaDor.ModelInternal.dotRebarGroup_t();

			this.ToStruct(ref Struct);
			if (DelegateProxy.Delegate.ExportModifyRebarGroup(ref Struct) > 0)
			{
				this.FromStruct(ref Struct);
				success = true;
			}
			return success;
		}

		// Get an instance from model
		private bool SelectInstance()
		{
			bool success = false;

			GarlaDor.ModelInternal.dotRebarGroup_t Struct = new GarlaDor.ModelInternal.dotRebarGroup_t();

			// Only the ID and the client ID are filled in; the host fills the rest of the struct.
			Struct.Reinforcement.ModelObject.Object.Identifier.ID = this.Identifier.ID;
			Struct.Reinforcement.ClientId = GarlaDor.ModelInternal.dotClientId_t.GetClientId();
			if (DelegateProxy.Delegate.ExportSelectRebarGroup(ref Struct) > 0)
			{
				success = true;
				this.FromStruct(ref Struct);
			}
			return success;
		}

		internal override void ToStruct(ref dotRebarGroup_t P)
		{
			base.ToStruct(ref P);
			P.StirrupType = (int)StirrupType;
		}

		internal override void FromStruct(ref dotRebarGroup_t P)
		{
			base.FromStruct(ref P);
			// This cast has no range check, so an unknown value from the host is kept as a plain
			// number.
			StirrupType = (RebarGroupStirrupTypeEnum)P.StirrupType;
		}
	}
}
