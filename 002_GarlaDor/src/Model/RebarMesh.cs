using System;
using System.Collections;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;
using GarlaDor.Datatype;
using GarlaDor.Model.UI;

namespace GarlaDor.Model
{
	/// <summary>
	/// RebarMesh, inheriting Reinforcement
	/// </summary>
	[Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("063242DA-CE3C-4682-8AEB-1E5F41B25603")]
	public sealed class RebarMesh : Reinforcement
	{
		/// <summary>
		/// Rebar mesh spacing method enum includes UNDEFINED, SAME_DISTANCE and MULTIPLE_DISTANCE
		/// </summary>
		public enum RebarMeshSpacingMethodEnum
		{
			SPACING_TYPE_UNDEFINED = 0,
			SPACING_TYPE_SAME_DISTANCE = 1,
			SPACING_TYPE_MULTIPLE_VARYING_DISTANCES = 2
		}

		/// <summary>
		/// Rebar mesh cross bar location enum includes UNDEFINED, ABOVE and BELOW
		/// </summary>
		public enum RebarMeshCrossBarLocationEnum
		{
			/// <summary>
			/// UNDEFINED is -1 so that ABOVE and BELOW keep the values 0 and 1 sent to the host.
			/// The insert check rejects UNDEFINED.
			/// </summary>
			LOCATION_TYPE_UNDEFINED = -1,
			LOCATION_TYPE_ABOVE = 0,
			LOCATION_TYPE_BELOW = 1
		}

		/// <summary>
		/// Rebar mesh type enum includes UNKNOWN, RECTANGULAR POLYGON and BENT
		/// </summary>
		public enum RebarMeshTypeEnum
		{
			UNKNOWN_MESH = 0,
			RECTANGULAR_MESH = 1,
			POLYGON_MESH = 2,
			BENT_MESH = 3
		}

		/// <summary>
		/// Creates new rebar polygon mesh with same distanced mesh as default
		///<example>
		/// This example shows how to create mesh using rectangular width, length and corner points
		/// <code>
		/// // Create CLEAR_BOTH_SIDES, RectangularMesh with SAME_DISTANCE spacing method
		/// Model TeklaModel = new Model();
		/// if (TeklaModel.GetConnectionStatus())
		/// {
		///	// Create mesh
		///	core_depth = mesh_height - 100.0f;
		///	core_width = mesh_length - 100.0f;
		///	mn_bars_spacing = (distances.numDistances - 1) / 2;
        ///
		///	RebarMesh theReinforcingMesh = new RebarMesh();
        ///
		///	// Set mesh type
		///	theReinforcingMesh.MeshType = RebarMesh.RebarMeshTypeEnum.RECTANGULAR_MESH;
        ///
		///	// Set length
		///	theReinforcingMesh.Length = mesh_height;
        ///
		///	// Set width
		///	theReinforcingMesh.Width = mesh_length;
        ///
		///	// Set spacing method
		///	theReinforcingMesh.LongitudinalSpacingMethod =
		///		RebarMesh.RebarMeshSpacingMethodEnum.SPACING_TYPE_SAME_DISTANCE;
        ///
		///	// Set overhangs
		///	theReinforcingMesh.LeftOverhangCross = 50.0f;
		///	theReinforcingMesh.LeftOverhangLongitudinal = 50.0f;
		///	theReinforcingMesh.RightOverhangCross = 50.0f;
		///	theReinforcingMesh.RightOverhangLongitudinal = 50.0f;
        ///
		///	// Set size
		///	theReinforcingMesh.LongitudinalSize = "16";
		///	theReinforcingMesh.CrossSize = "8";
        ///
		///	// Set grade
		///	theReinforcingMesh.Grade = "S400";
        ///
		///	// Set catalog name (example)
		///	theReinforcingMesh.CatalogName = "T1.6x2.4,6/8.5";
		///
		///	// Set position
		///	theReinforcingMesh.CrossBarLocation = 
		///	RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
		///
		///	// Set class
		///	theReinforcingMesh.Class = 7;
        ///
		///	// Set corner points for mesh
		///	GarlaDor.Geometry3d.Point center = new GarlaDor.Geometry3d.Point();
		///	center.X = p1.X;  center.Y = p1.Y;  center.Z = p1.Z - depth / 2.0f;
        ///
		///	GarlaDor.Geometry3d.Point start = new GarlaDor.Geometry3d.Point();
		///	start.X = center.X - mesh_length / 2.0f;
		///	start.Y = center.Y - mesh_height / 2.0f;
		///	start.Z = center.Z;
        ///
		///	GarlaDor.Geometry3d.Point end = new GarlaDor.Geometry3d.Point();
		///	end.X = center.X + mesh_length / 2.0f;
		///	end.Y = center.Y + mesh_height / 2.0f;
		///	end.Z = center.Z;
        ///
		///		theReinforcingMesh.StartPoint = start;
		///		theReinforcingMesh.EndPoint = end;
        ///
		///	// Insert mesh
		///	theReinforcingMesh.Insert();
		///}
		///</code>
		/// </example>
		/// </summary>
		public RebarMesh()
		{
			// Both distance lists must exist before LongitudinalSpacingMethod is set below,
			// because its setter reads their Count.
			LongitudinalDistances = new ArrayList();
			CrossDistances = new ArrayList();
			// MeshType is set before the offset, point and size setters below, several of which
			// check it.
			MeshType = RebarMeshTypeEnum.POLYGON_MESH;
			this.Polygon = new Polygon();
			LongitudinalSpacingMethod = RebarMeshSpacingMethodEnum.SPACING_TYPE_SAME_DISTANCE;
			// The fields are written directly so that the initial corners do not depend on the
			// mesh type.
			_StartPoint = new Point();
			_EndPoint = new Point();
			LeftOverhangCross = 0.0;
			LeftOverhangLongitudinal = 0.0;
			RightOverhangCross = 0.0;
			RightOverhangLongitudinal = 0.0;
			LongitudinalSize = "";
			CrossSize = "";
			// The Width and Length setters ignore values unless the mesh is RECTANGULAR_MESH, so
			// the fields are written directly.
			_Width = 0.0;
			_Length = 0.0;
			CatalogName = "";
			CrossBarLocation = RebarMeshCrossBarLocationEnum.LOCATION_TYPE_ABOVE;
			CutByFatherPartCuts = false;
			StartHook = new RebarHookData();
			EndHook = new RebarHookData();
			StartFromPlaneOffset = 0.0;
			EndFromPlaneOffset = 0.0;
			// This is set last so it sees POLYGON_MESH and goes only to the base offset.
			this.FromPlaneOffset = 0.0;
		}

		
		private RebarMeshTypeEnum _MeshType;
        private RebarMeshSpacingMethodEnum _LongitudinalSpacingMethod;
        private Polygon _Polygon;
        private ArrayList _LongitudinalDistances;
        private ArrayList _CrossDistances;

        private double _StartFromPlaneOffset;
        private double _EndFromPlaneOffset;
        private Point _StartPoint;
        private Point _EndPoint;

        private double _LeftOverhangLongitudinal;
        private double _LeftOverhangCross;
        private double _RightOverhangLongitudinal;
        private double _RightOverhangCross;
        private string _LongitudinalSize;
        private string _CrossSize;
        private double _Width;
        private double _Length;
        private bool _CutByFatherPartCuts;
        private string _Catalogname;
		private RebarMeshCrossBarLocationEnum _CrossBarLocation;
		private RebarHookData _StartHook;
		private RebarHookData _EndHook;

        /// <summary>
        /// MeshType. POLYGON for generic polygon mesh; RECTANGULAR to create a rectangular mesh
        /// </summary>
        public RebarMeshTypeEnum MeshType
        {
            get
            {
                return _MeshType;
            }
            set
            {
				// The mesh type can only be changed before the mesh is inserted
				if (this.Identifier.ID == 0)
				{
					_MeshType = value;
				}
            }
        }

        /// <summary>
        /// LongitudinalSpacingMethod enum determines the SpacingMethod for longitudinal spacing.
        /// SAME_DISTANCE when all bars has same space. MULTIPLE_VARYING_DISTANCES for different spaces in one group.
        /// </summary>
        public RebarMeshSpacingMethodEnum LongitudinalSpacingMethod
        {
            get
            {
                return _LongitudinalSpacingMethod;
            }
            set
            {
                _LongitudinalSpacingMethod = value;
                // keep the list created to create the new info
                if ((value == RebarMeshSpacingMethodEnum.SPACING_TYPE_SAME_DISTANCE) &&
                    (LongitudinalDistances.Count > 0))
                {
                    // The first entry is converted, so a boxed int is accepted as well as a double.
                    double first = Convert.ToDouble(LongitudinalDistances[0]);
                    LongitudinalDistances.Clear();
                    LongitudinalDistances.Add(first);
                }
				if ((value == RebarMeshSpacingMethodEnum.SPACING_TYPE_SAME_DISTANCE) &&
					(CrossDistances.Count > 0))
				{
					double first = Convert.ToDouble(CrossDistances[0]);
					CrossDistances.Clear();
					CrossDistances.Add(first);
				}
            }
        }
		/// <summary>
		/// Polygon. The polygon defines the contour of the mesh. 
		/// In case of a rectangular mesh this does not needs to be set
		/// For a generic mesh a polygon is required with at least 3 points
		/// </summary>
		public Polygon Polygon
		{
			get 
            { 
                return _Polygon; 
            }
			set 
            { 
                _Polygon = value; 
            }
		}


        /// <summary>
        /// LongitudinalDistances - different values only if MULTIPLE_VARYING_SPACING
        /// For the longitudinal spacing - for all bars-> 0, 400, 800 - uses as base a local Y, 
        /// Z global that follows the left-most side of the rebar 
        /// </summary>
        public ArrayList LongitudinalDistances
        {
            get 
            { 
                return _LongitudinalDistances; 
            }
            set 
            { 
                _LongitudinalDistances = value; 
            }
        }

        /// <summary>
        /// CrossDistances - different values only if MULTIPLE_VARYING_SPACING
        /// For the cross spacing - for all bars-> 0, 330, 660, 990
        /// This does not use as base the height or length, but a local Y, Z global system that follows the rebar. 
        /// So, setting the longitudinal and cross spacing will increase the area of the mesh.
        /// </summary>
        public ArrayList CrossDistances
        {
            get 
            { 
                return _CrossDistances; 
            }
            set 
            { 
                _CrossDistances = value; 
           }
        }

		/// <summary>
		/// FromPlaneOffset relative offset from plane at startpoint.
		/// Note: For old rebars, spacing must be recalculated after setting offsets
		/// </summary>
		public override double FromPlaneOffset
		{
			get
			{
				// For a bent mesh the start offset serves as the plane offset. The setter writes
				// start, end and the base value together.
				if (MeshType == RebarMeshTypeEnum.BENT_MESH)
				{
					return _StartFromPlaneOffset;
				}
				else
				{
					return base.FromPlaneOffset;
				}
			}
			set
			{
				if (MeshType == RebarMeshTypeEnum.BENT_MESH)
				{
					_StartFromPlaneOffset = value;
					_EndFromPlaneOffset = value;
				}
				base.FromPlaneOffset = value;
			}
		}

		/// <summary>
		/// StartFromPlaneOffset relative offset from plane at startpoint.
		/// Note: For old rebars, spacing must be recalculated after setting offsets
		/// </summary>
		public double StartFromPlaneOffset
        {
            get
            {
                return _StartFromPlaneOffset;
            }
            set
            {
                // This is ignored unless the mesh is BENT_MESH, and the field then keeps its
                // previous value.
                if (MeshType == RebarMeshTypeEnum.BENT_MESH)
                {
                    _StartFromPlaneOffset = value;
                }
            }
        }

		/// <summary>
		/// EndFromPlaneOffset relative offset from plane at endpoint.
		/// Note: For old rebars, spacing must be recalculated after setting offsets
		/// </summary>
		public double EndFromPlaneOffset
        {
            get
            {
                return _EndFromPlaneOffset;
            }
            set
            {
                if (MeshType == RebarMeshTypeEnum.BENT_MESH)
                {
                    _EndFromPlaneOffset = value;
                }
            }
        }

        /// <summary>
        /// StartPoint optional, used for start of the seating local x-axis for rectangulare mesh when angles has to be defined
		/// It is supposed to correspond to the starting corner point of a rectangular mesh.
		/// If MeshTyp == RECTANGULAR then the polygon is set as a 4 point polygon - otherwize this is not valid.
		/// Note: In case of rectangular mesh the spacing needs to be recalculated after this input!
		/// Made backward compatible
        /// </summary>
        public Point StartPoint
        {
            get
            {
				// For a rectangular mesh the corners live in Polygon.Points at indexes 0 and 1,
				// not in the backing fields. An entry that is not a Point reads as null.
				if (MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH)
				{
						return Polygon.Points[0] as Point;
				}
				else
				{
					return this._StartPoint;
				}
            }
            set
			{
				if (MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH)
				{
						if (Polygon.Points.Count > 0)
							Polygon.Points[0] = value;
						else
							Polygon.Points.Insert(0, value);
				}
				else
				{
					this._StartPoint = value;
				}
			}
        }

		/// <summary>
		/// EndPoint optional, used for end of the seating local x-axis for rectangulare mesh when angles has to be defined
		/// It is supposed to correspond to the second corner point of a rectangular mesh.
		/// If MeshTyp == RECTANGULAR then the polygon is set as a 4 point polygon - otherwize this is not valid.
		/// </summary>
		public Point EndPoint
        {
            get
            {
				if (MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH)
				{
						return Polygon.Points[1] as Point;
				}
				else
				{
					return this._EndPoint;
				}
            }
            set
			{
				if (MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH)
				{
						if (Polygon.Points.Count > 1)
							Polygon.Points[1] = value;
						else
							Polygon.Points.Insert(1, value);
				}
				else
				{
					this._EndPoint = value;
				}
			}
        }


        /// <summary>
        /// LeftOverhangLongitudinal. Left overhang in the reinforcement longitudinal direction
        /// </summary>
        public double LeftOverhangLongitudinal
        {
            get
            {
                return _LeftOverhangLongitudinal;
            }
            set
            {
                // Negative values are dropped silently and the previous value stays. This also
                // applies when FromStruct copies values from the host.
                if (value >= 0)
                {
                    _LeftOverhangLongitudinal = value;
                }
            }
        }

        /// <summary>
        /// LeftOverhangCross. Left overhang in the reinforcement cross direction
        /// </summary>
        public double LeftOverhangCross
        {
            get
            {
                return _LeftOverhangCross;
            }
            set
            {
                if (value >= 0)
                {
                    _LeftOverhangCross = value;
                }
            }
        }

        /// <summary>
        /// RightOverhangLongitudinal. Right overhang in the reinforcement longitudinal direction
        /// </summary>
        public double RightOverhangLongitudinal
        {
            get
            {
                return _RightOverhangLongitudinal;
            }
            set
            {
                if (value >= 0)
                {
                    _RightOverhangLongitudinal = value;
                }
            }
        }

        /// <summary>
        /// RightOverhangCross. Right overhang in the reinforcement cross direction
        /// </summary>
        public double RightOverhangCross
        {
            get
            {
                return _RightOverhangCross;
            }
            set
            {
                if (value >= 0)
                {
                    _RightOverhangCross = value;
                }
            }
        }
        /// <summary>
        /// LongitudinalSize
        /// </summary>
        public string LongitudinalSize
        {
            get
            {
                return _LongitudinalSize;
            }
            set
            {
                _LongitudinalSize = value;
            }
        }

        /// <summary>
        /// CrossSize
        /// </summary>
        public string CrossSize
        {
            get
            {
                return _CrossSize;
            }
            set
            {
                _CrossSize = value;
            }
        }

		/// <summary>
		/// Width - size of the rectangular mesh in cross direction
		/// </summary>
		public double Width
        {
            get
            {
				return _Width;
            }
            set
            {
				// This is ignored unless the mesh is RECTANGULAR_MESH, so set MeshType first.
				if (MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH)
				{
					_Width = value;
				}
            }
        }

		/// <summary>
		/// Length - size of the rectangular mesh in longitudinal direction
		/// </summary>
		public double Length
        {
            get
            {
				return _Length;
            }
            set
            {
				if (MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH)
				{
					_Length = value;
				}
            }
        }

        /// <summary>
        /// CutByFatherPartCuts.  Determines if the reinforcement should be cut with the father part cuts.
        /// </summary>
        public bool CutByFatherPartCuts
        {
            get
            {
                return _CutByFatherPartCuts;
            }
            set
            {
                _CutByFatherPartCuts = value;
            }
        }

        /// <summary>
        /// CatalogName corresponding to the value given in the GarlaDor catalog
        /// </summary>
        public string CatalogName
        {
            get
            {
                return _Catalogname; 
            }
            set 
            { 
                _Catalogname = value;  
            }
        }

		/// <summary>
		/// CrossBarLocation. Determines whether the cross bars are below the longitudinal or above
		/// </summary>
		public RebarMeshCrossBarLocationEnum CrossBarLocation
        {
			get
			{
				return _CrossBarLocation;
			}
			set
			{
				_CrossBarLocation = value;
			}
        }

		/// <summary>
		/// StartHook information. If no start hook, shape = NO_HOOK and angle, radius and length = 0 
		/// Longitudinal direction of the rebar will be the local z direction relative to the starting point
		/// </summary>
		public RebarHookData StartHook
        {
            get 
            { 
                return _StartHook; 
            }
            set 
            { 
                _StartHook = value; 
                
            }
        }

		/// <summary>
		/// EndHook information. If no end hook, shape = NO_HOOK and angle, radius and length = 0 
		/// </summary>
		public RebarHookData EndHook
        {
            get 
            { 
                return _EndHook;
            }
            set 
            { 
                _EndHook = value;
            }
        }

		/// <summary>
		/// Insert function. New rebar is created donly if all necessary data is set.
		/// Required data members:
		/// Father
		/// MeshType defined; POLYGON_MESH needs N>2 points
		/// LongitudinalDistances and CrossDistances count > 0
		/// LongitudinalSpacingMethod SPACING_TYPE_SAME_DISTANCE or SPACING_TYPE_MULTIPLE_VARYING_DISTANCES
		/// LongitudinalSize and CrossSize
		/// Grade
		/// <return>True if the mesh is successfully created and inserted in GarlaDor database.</return>
		/// </summary>
		public override bool Insert()
		{
			bool Successful = false;
			if (RebarMeshParametersCheck())
			{
				// The check throws on bad input, so false here means the host rejected the create.
				Successful = CreateInstance();
			}

			return Successful;
		}

		/// <summary>
		/// Updates the current object in GarlaDor database.
		/// new Identifier for new object after database insertion
		/// <return>True if the mesh is successfully updated in GarlaDor database.</return>
		/// <example>
		/// This example shows how to modify mesh using rectangular width, length and corner points
		/// <code>
		/// Model TeklaModel = new Model();
		/// if (TeklaModel.GetConnectionStatus())
		/// {
		///		// Modify mesh
		///		RebarMesh theReinforcingMesh = new RebarMesh();
		///		theReinforcingMesh.Identifier = mesh.GetIdentifier();
        ///
		///		if (theReinforcingMesh.Select())
		///		{
		///			// Set max size of the mesh
		///			theReinforcingMesh.Length = mesh_height + 200.0;
		///			theReinforcingMesh.Width = mesh_length + 200.0;
        ///
		///			// Modify
		///			theReinforcingMesh.Modify();
		///		}
		///}
		///</code>
		/// </example>
		/// </summary>
		public override bool Modify()
		{
			bool Successful = false;
			if (RebarMeshParametersCheck())
				Successful = ModifyInstance();

			return Successful;
		}

		/// <summary>
		/// Delete the current instance from GarlaDor database.
		/// <return>True if this function Deletes the instance in GarlaDor database.</return>
		/// </summary>
		public override bool Delete()
		{
			bool success = false;
			// Unlike Select, deleting also requires a Father.
			if ((Father != null) &&
				this.Identifier.IsValid())
			{
				success = DeleteInstance();
			}
			return success;
		}

		/// <summary>
		/// Selects the current instance from GarlaDor database.
		/// <return>True if the object is successfully selected.</return>
		/// <example>
		/// This example shows how to modify mesh having the same distance between the bars
		/// <code>
		/// Model TeklaModel = new Model();
		/// if (TeklaModel.GetConnectionStatus())
		/// {
		///		// Modify mesh
		///		RebarMesh TheMesh = new RebarMesh();
		///		TheMesh.Identifier = mesh.GetIdentifier();
        ///
		///		// Select mesh based on ID
		///		if (TheMesh.Select())
		///		{
		///			// Create points for the mesh edges
		///			GarlaDor.Geometry3d.Point p10 = new GarlaDor.Geometry3d.Point();
		///			p10.X = p1.X;  p10.Y = p1.Y;  p10.Z = p1.Z - depth / 2.0;
        ///
		///			GarlaDor.Geometry3d.Point start = new GarlaDor.Geometry3d.Point();
		///			start.X = p10.X - mesh_length / 2.0;
		///			start.Y = p10.Y - mesh_height / 2.0;
		///			start.Z = p10.Z;
        ///
		///			GarlaDor.Geometry3d.Point end = new GarlaDor.Geometry3d.Point();
		///			end.X = p10.X + mesh_length / 2.0;
		///			end.Y = p10.Y + mesh_height / 2.0;
		///			end.Z = p10.Z;
        ///
		///			TheMesh.StartPoint = start;
		///			TheMesh.EndPoint = end;
        ///
		///			TheMesh.Modify();
		///		}
		///}
		///</code>
		/// </example>
		/// </summary>
		public override bool Select()
		{
			bool Successful = false;
			if (this.Identifier.IsValid())
			{
				Successful = SelectInstance();
			}
			return Successful;
		}

		// Needed parameters are checked
		private bool RebarMeshParametersCheck()
		{
			GarlaDor.Datatype.Double Zero = new GarlaDor.Datatype.Double(0.0);
			// Any missing item throws one generic ArgumentException. A RECTANGULAR_MESH needs
			// non-zero Length and Width, and a POLYGON_MESH needs at least three polygon points.
			// An empty string counts as a missing size, grade or catalog name.
			if (this.Father == null ||
				(this.MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH &&
				this.StartPoint == null) ||
				(this.MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH &&
				this.EndPoint == null) ||
				this.LongitudinalDistances.Count < 1 ||
				this.CrossDistances.Count < 1 ||
				this.MeshType == RebarMeshTypeEnum.UNKNOWN_MESH ||
				(this.MeshType == RebarMeshTypeEnum.POLYGON_MESH &&
				this.Polygon.Points.Count < 3) ||
				this.LongitudinalSpacingMethod == RebarMeshSpacingMethodEnum.SPACING_TYPE_UNDEFINED ||
				this.LongitudinalSize == "" ||
				this.CrossSize == "" ||
				this.Grade == "" ||
				this.CatalogName == "" ||
				this.CrossBarLocation == RebarMeshCrossBarLocationEnum.LOCATION_TYPE_UNDEFINED ||
				(this.MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH &&
				Zero.Equals(this.Length)) ||
				(this.MeshType == RebarMeshTypeEnum.RECTANGULAR_MESH &&
				Zero.Equals(this.Width)) ||
				this.StartHook == null ||
				this.EndHook == null)
			{
				// If you got error here, check that you have filled
				// all wanted member variables with proper values
				throw new ArgumentException("RebarMesh is not valid for insert, required info missing");
			}
			// An empty radius list gets a single 0.0, so the check changes the object as a side
			// effect.
			if (this.RadiusValues.Count == 0)
			{
				this.RadiusValues.Add(0.0);
			}
			// Each entry must be a boxed double or int. Anything else, e.g. a string or a float,
			// throws.
			foreach (Object element in this.LongitudinalDistances)
			{
				if (!((element is double) || (element is int)))
				{
					throw new ArgumentException("Distances must be double values");
				}
			}

			foreach (Object element in this.CrossDistances)
			{
				if (!((element is double) || (element is int)))
				{
					throw new ArgumentException("Distances must be double values");
				}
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

			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBARMESH);

			GarlaDor.ModelInternal.dotRebarMesh_t Struct = new GarlaDor.ModelInternal.dotRebarMesh_t();

			this.ToStruct(ref Struct);
			if (DelegateProxy.Delegate.ExportCreateRebarMesh(ref Struct) > 0)
			{
				// On success, the struct as filled in by the host is read back into this object.
				this.FromStruct(ref Struct);
				success = true;
			}
			return success;
		}

		// Updates an existing instance in model
		private bool ModifyInstance()
		{
			bool success = false;

			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBARMESH);

			GarlaDor.ModelInternal.dotRebarMesh_t Struct = new GarlaDor.ModelInternal.dotRebarMesh_t();

			this.ToStruct(ref Struct);
			if (DelegateProxy.Delegate.ExportModifyRebarMesh(ref Struct) > 0)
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

			GarlaDor.ModelInternal.dotRebarMesh_t Struct = new GarlaDor.ModelInternal.dotRebarMesh_t();

			// Only the base reinforcement data, including the identifier, is sent; the host fills
			// in the mesh fields.
			base.ToStruct(ref Struct.Reinforcement);
			if (DelegateProxy.Delegate.ExportSelectRebarMesh(ref Struct) > 0)
			{
				success = true;
				this.FromStruct(ref Struct);
			}
			return success;
		}

		internal void ToStruct(ref dotRebarMesh_t P)
		{
			// This tags the struct as a mesh for the host.
			P.Reinforcement.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.REBARMESH;

			base.ToStruct(ref P.Reinforcement);
			this.Polygon.ToStruct(ref P.Polygon);
			P.MeshType = (int)this.MeshType;

			P.LongitudinalSpacingMethod = (int)LongitudinalSpacingMethod;
			// Both arrays always hold 99 slots. The list is run-length encoded into them, with at
			// most 99 runs, and unused slots stay 0.
			P.aLongitudinalDistances = new double[99];
			P.aLongitudinalDistanceMultipliers = new int[99];
			// Index 0 is read unconditionally, which relies on the insert check having ensured the
			// list is non-empty.
			P.aLongitudinalDistances[0] = Convert.ToDouble(LongitudinalDistances[0]);
			P.aLongitudinalDistanceMultipliers[0] = 1;
			int index = 0;

			if ((LongitudinalSpacingMethod == RebarMeshSpacingMethodEnum.SPACING_TYPE_SAME_DISTANCE) &&
				(LongitudinalDistances.Count > 0))
			{
				// With SAME_DISTANCE only the first distance is sent, with a count of 1.
				P.nLongitudinalDistances = 1;
			}
			else
			{
				// The count is the number of list entries, not the number of runs. For example,
				// 200, 200, 200, 300 gives distances [200, 300], multipliers [3, 1] and a count of
				// 4.
				P.nLongitudinalDistances = LongitudinalDistances.Count;
				for (int i = 1; i < LongitudinalDistances.Count; i++)
				{
					// Neighbours that differ by less than 0.0001 join the current run.
					if (Math.Abs(Convert.ToDouble(LongitudinalDistances[i]) - Convert.ToDouble(LongitudinalDistances[i - 1])) < 0.0001)
					{
						P.aLongitudinalDistanceMultipliers[index]++;
					}
					else
					{
						// A 100th distinct run throws instead of writing past the end of the
						// arrays.
						if (index < 99 - 1)
						{
							index++;
						}
						else
						{
							throw new ArgumentException("Number of spacings is incorrect");
						}
						P.aLongitudinalDistanceMultipliers[index] = 1;
						P.aLongitudinalDistances[index] = Convert.ToDouble(LongitudinalDistances[i]);
					}
				}
			}

			P.aCrossDistances = new double[99];
			P.aCrossDistanceMultipliers = new int[99];
			P.aCrossDistances[0] = Convert.ToDouble(CrossDistances[0]);
			P.aCrossDistanceMultipliers[0] = 1;
			index = 0;
			// Cross distances are also controlled by the longitudinal spacing method.
			if ((LongitudinalSpacingMethod == RebarMeshSpacingMethodEnum.SPACING_TYPE_SAME_DISTANCE) &&
				(CrossDistances.Count > 0))
			{
				P.nCrossDistances = 1;
			}
			else
			{
				P.nCrossDistances = CrossDistances.Count;
				for (int i = 1; i < CrossDistances.Count; i++)
				{
					if (Math.Abs(Convert.ToDouble(CrossDistances[i]) - Convert.ToDouble(CrossDistances[i - 1])) < 0.0001)
					{
						P.aCrossDistanceMultipliers[index]++;
					}
					else
					{
						if (index < 99 - 1)
						{
							index++;
						}
						else
						{
							throw new ArgumentException("Number of spacings is incorrect");
						}
						P.aCrossDistanceMultipliers[index] = 1;
						P.aCrossDistances[index] = Convert.ToDouble(CrossDistances[i]);
					}
				}
			}
			P.StartPoint.ToStruct(_StartPoint);
			P.EndPoint.ToStruct(_EndPoint);
			P.LeftOverhangCross = LeftOverhangCross;
			P.LeftOverhangLongitudinal = LeftOverhangLongitudinal;
			P.RightOverhangCross = RightOverhangCross;
			P.RightOverhangLongitudinal = RightOverhangLongitudinal;
			P.LongitudinalSize = LongitudinalSize;
			P.CrossSize = CrossSize;
			P.Width = this._Width;
			P.Length = this._Length;
			P.CatalogName = this.CatalogName;
			P.CrossBarLocation = (int)this.CrossBarLocation;
			P.CutByFatherPartCuts = Convert.ToInt32(this.CutByFatherPartCuts);
			this.EndHook.ToStruct(ref P.EndHook);
			this.StartHook.ToStruct(ref P.StartHook);

			// Start and end offsets are written only for a bent mesh.
			if (MeshType == RebarMeshTypeEnum.BENT_MESH)
			{
				P.Reinforcement.StartFromPlaneOffset = StartFromPlaneOffset;
				P.Reinforcement.EndFromPlaneOffset = EndFromPlaneOffset;
			}
		}

		internal void FromStruct(ref dotRebarMesh_t P)
		{
			base.FromStruct(ref P.Reinforcement);
			this.Polygon.FromStruct(ref P.Polygon);
			P.StartPoint.FromStruct(_StartPoint);
			P.EndPoint.FromStruct(_EndPoint);
			// This is written to the field to bypass the MeshType setter, which ignores changes
			// once the object has an ID.
			this._MeshType = (RebarMeshTypeEnum)P.MeshType;


			// This goes through the setter, but both lists are cleared right after, so its
			// trimming has no lasting effect.
			LongitudinalSpacingMethod = (RebarMeshSpacingMethodEnum)P.LongitudinalSpacingMethod;
			LongitudinalDistances.Clear();
			CrossDistances.Clear();
			if (LongitudinalSpacingMethod ==
				RebarMeshSpacingMethodEnum.SPACING_TYPE_MULTIPLE_VARYING_DISTANCES)
			{
				// Runs are expanded back: each of the 99 distances is added as many times as its
				// multiplier. So [200, 300] with [3, 1] gives 200, 200, 200, 300, and zero
				// multipliers add nothing.
				for (int i = 0; i < 99; i++)
				{
					for (int j = 0; j < P.aLongitudinalDistanceMultipliers[i]; j++)
					{
						LongitudinalDistances.Add(P.aLongitudinalDistances[i]);
					}
				}
				for (int i = 0; i < 99; i++)
				{
					for (int j = 0; j < P.aCrossDistanceMultipliers[i]; j++)
					{
						CrossDistances.Add(P.aCrossDistances[i]);
					}
				}
			}
			else
			{
				// For any method other than MULTIPLE_VARYING_DISTANCES, each list gets only its
				// first distance.
				LongitudinalDistances.Add(P.aLongitudinalDistances[0]);
				CrossDistances.Add(P.aCrossDistances[0]);
			}

			this.LeftOverhangCross = P.LeftOverhangCross;
			this.LeftOverhangLongitudinal = P.LeftOverhangLongitudinal;
			this.RightOverhangCross = P.RightOverhangCross;
			this.RightOverhangLongitudinal = P.RightOverhangLongitudinal;
			this.CrossSize = P.CrossSize;
			this.LongitudinalSize = P.LongitudinalSize;
			// These fields are written directly so the values survive for non-rectangular meshes,
			// whose setters would drop them.
			this._Width = P.Width;
			this._Length = P.Length;
			this.CatalogName = P.CatalogName;
			this.CrossBarLocation = (RebarMeshCrossBarLocationEnum)P.CrossBarLocation;
			this.CutByFatherPartCuts = Convert.ToBoolean(P.CutByFatherPartCuts);
			this.EndHook.FromStruct(ref P.EndHook);
			this.StartHook.FromStruct(ref P.StartHook);

			if (MeshType == RebarMeshTypeEnum.BENT_MESH)
			{
				// These are restored only for bent meshes, since the setters ignore other mesh
				// types.
				StartFromPlaneOffset = P.Reinforcement.StartFromPlaneOffset;
				EndFromPlaneOffset = P.Reinforcement.EndFromPlaneOffset;
			}

		}
	}
}
