namespace GarlaDor.Model
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Datatype;
    using GarlaDor.Geometry3d;
    using GarlaDor.ModelInternal;
    
    /// <summary>
    /// Reinforcement splice.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5FADDBB9-3864-4EDF-AAC0-D5BF6C2711CC")][Serializable]
    public sealed class RebarSplice : ModelObject
    {
        #region Public enums

        /// <summary>
        /// RebarSplice Types
        /// </summary>
        public enum RebarSpliceTypeEnum
        {
            /// <summary>
            /// Splice type: Lap right
            /// </summary>
            SPLICE_TYPE_LAP_RIGHT = 0,
            
            /// <summary>
            /// Splice type: Lap left
            /// </summary>
            SPLICE_TYPE_LAP_LEFT,

            /// <summary>
            /// Splice type: Lap both
            /// </summary>
            SPLICE_TYPE_LAP_BOTH,

            /// <summary>
            /// Splice type: Muff
            /// </summary>
            SPLICE_TYPE_MUFF,

            /// <summary>
            /// Splice type: Weld
            /// </summary>
            SPLICE_TYPE_WELD
        }

        /// <summary>
        /// Splice bar positions
        /// </summary>
        public enum RebarSpliceBarPositionsEnum
        {
            /// <summary>
            /// On top of other bars
            /// </summary>
            SPLICE_BAR_ON_TOP = 0,

            /// <summary>
            /// In parallel with other bars
            /// </summary>
            SPLICE_BAR_PARALLEL,
        }

        #endregion
        
        #region Private Attributes
        
        private Reinforcement _RebarGroup1;
        private Reinforcement _RebarGroup2;
        private RebarSpliceTypeEnum _Type;
        private double _LapLength;
        private double _Offset;
        private double _Clearance;
        private RebarSpliceBarPositionsEnum _BarPositions;
        #endregion

        #region Public Properties

        /// <summary>
        /// Rebar Group 1 that will be spliced.
        /// </summary>
        public Reinforcement RebarGroup1
        {
            get
            {
                return _RebarGroup1;
            }
            set
            {
                _RebarGroup1 = value;
            }
        }

        /// <summary>
        /// Rebar Group 2 that will be spliced.
        /// </summary>
        public Reinforcement RebarGroup2
        {
            get
            {
                return _RebarGroup2;
            }
            set
            {
                _RebarGroup2 = value;
            }
        }

        /// <summary>
        /// RebarSpliceTypeEnum: Splice type:
        /// Lap right, lap left, lap both, muff or weld.
        /// </summary>
        public RebarSpliceTypeEnum Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Splice lap length.
        /// </summary>
        public double LapLength
        {
            get
            {
                return _LapLength;
            }
            set
            {
                _LapLength = value;
            }
        }

        /// <summary>
        /// Splice Offset length. 
        /// </summary>
        public double Offset
        {
            get
            {
                return _Offset;
            }
            set
            {
                _Offset = value;
            }
        }

        /// <summary>
        /// Clearance -parameter in splice dialog.
        /// </summary>
        public double Clearance
        {
            get
            {
                return _Clearance;
            }
            set
            {
                _Clearance = value;
            }
        }

        /// <summary>
        /// Splice bar. 
        /// </summary>
        public RebarSpliceBarPositionsEnum BarPositions
        {
            get
            {
                return _BarPositions;
            }
            set
            {
                _BarPositions = value;
            }
        }
        
        #endregion
        
        #region Constructor

        /// <summary>
        /// The default constructor creates a new rebar splice like the command is created
        /// </summary>
        public RebarSplice(RebarGroup InputRebar1, RebarGroup InputRebar2)
        {
            // RebarGroup arguments are stored in Reinforcement-typed properties. The other
            // defaults are lap right, lap length 200, no offset or clearance, and splice bars on
            // top.
            RebarGroup1 = InputRebar1;
            RebarGroup2 = InputRebar2;
            Type = RebarSpliceTypeEnum.SPLICE_TYPE_LAP_RIGHT;
            LapLength = 200;
            Offset = 0;
            Clearance = 0;
            BarPositions = RebarSpliceBarPositionsEnum.SPLICE_BAR_ON_TOP;
        }

        /// <summary>
        /// Creates a new rebar splice without rebar groups, using the default values.
        /// </summary>
        public RebarSplice()
        {
            // Both groups stay null, so Insert and Modify return false until both are set. Select
            // can still run, because reading back creates the groups.
            Type = RebarSpliceTypeEnum.SPLICE_TYPE_LAP_RIGHT;
            LapLength = 200;
            Offset = 0;
            Clearance = 0;
            BarPositions = RebarSpliceBarPositionsEnum.SPLICE_BAR_ON_TOP;
        }
        
        #endregion

        #region Overridden Public methods

        /// <summary>
        /// Creates an instance of RebarSplice with the given properties.
        /// </summary>
        /// <returns>True if the creation is successfull.</returns>
        public override bool Insert()
        {
            bool ret = false;
            // Both groups must be set. Otherwise false is returned without calling the model and
            // nothing is thrown.
            if (RebarGroup1 != null && RebarGroup2 != null)
            {
                ret = this.CreateInstance();
            }
            return ret;
        }

        /// <summary>
        /// Get the RebarSplice properties from GarlaDor environment and assign them to TS3D instance.
        /// </summary>
        /// <returns>True if the selection was done successfully.</returns>
        public override bool Select()
        {
            bool ret = false;
            // Only a valid identifier is required. FromStruct creates any missing group while
            // reading back.
            if (this.Identifier.IsValid())
            {
                ret = this.SelectInstance();
            }
            return ret;
        }

        /// <summary>
        /// Modify the instance in GarlaDor environment with the properties set to TS3D instance.
        /// </summary>
        /// <returns>True if the modification was done successfully.</returns>
        public override bool Modify()
        {
            bool ret = false;
            // Both groups are needed, as for Insert. The identifier is not checked here, unlike
            // Select and Delete.
            if (RebarGroup1 != null && RebarGroup2 != null)
            {
                ret = this.ModifyInstance();
            }
            return ret;
        }

        /// <summary>
        /// Deletes the instance from GarlaDor environment.
        /// </summary>
        /// <returns>True if the removal was successfull.</returns>
        public override bool Delete()
        {
            bool ret = false;
            if (this.Identifier.IsValid())
            {
                ret = this.DeleteInstance();
            }
            return ret;
        }

        #endregion

        #region Private methods

        private bool CreateInstance()
        {
            bool ret = false;
            // check that the module is licensed
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_SPLICE);

            dotRebarSplice_t rebarSplice = new dotRebarSplice_t();
            this.ToStruct(ref rebarSplice);
            
            // A positive result means success. Only then does FromStruct copy the stored state
            // back, including the identifier from the model and a fresh read of both groups. On
            // failure the properties keep the values the caller set.
            if (DelegateProxy.Delegate.ExportCreateRebarSplice(ref rebarSplice) > 0)
            {
                this.FromStruct(ref rebarSplice);
                ret = true;
            }
            return ret;
        }

        private bool ModifyInstance()
        {
            bool ret = false;
            // check that the module is licensed
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_SPLICE);

            dotRebarSplice_t rebarSplice = new dotRebarSplice_t();
            this.ToStruct(ref rebarSplice);
            
            // As in CreateInstance, the properties are refreshed only on a positive result.
            if (DelegateProxy.Delegate.ExportModifyRebarSplice(ref rebarSplice) > 0)
            {
                this.FromStruct(ref rebarSplice);
                ret = true;
            }

            return ret;
        }

        private bool SelectInstance()
        {
            bool ret = false;

            dotRebarSplice_t rebarSplice = new dotRebarSplice_t();
            // The whole object is sent, so the identifier goes out together with the current
            // property values. Reading makes no module check, unlike create and modify.
            this.ToStruct(ref rebarSplice);
			
            if (DelegateProxy.Delegate.ExportSelectRebarSplice(ref rebarSplice) > 0)
            {
                ret = true;
                this.FromStruct(ref rebarSplice);
            }

            return ret;
        }

        /// <summary>
        /// Only RebarGroup1's father is inspected, and its kind is written for both groups, so both
        /// groups are taken to share the same kind of father. RebarGroup1.Father must not be null.
        /// The type test is exact, so a subclass or any other father type leaves both primary types
        /// unchanged.
        /// </summary>
        internal void SetRebarGroupsFatherType( ref dotRebarSplice_t P)
        {
            if (this.RebarGroup1.Father.GetType() == typeof(Beam))
            {
                P.Reinforcement1.Father.Type.PrimaryType = ModelObjectEnum.BEAM;
                P.Reinforcement2.Father.Type.PrimaryType = ModelObjectEnum.BEAM;
            }
            else if (this.RebarGroup1.Father.GetType() == typeof(ContourPlate))
            {
                P.Reinforcement1.Father.Type.PrimaryType = ModelObjectEnum.CONTOURPLATE;
                P.Reinforcement2.Father.Type.PrimaryType = ModelObjectEnum.CONTOURPLATE;
            }
            else if (this.RebarGroup1.Father.GetType() == typeof(PolyBeam))
            {
                P.Reinforcement1.Father.Type.PrimaryType = ModelObjectEnum.POLYBEAM;
                P.Reinforcement2.Father.Type.PrimaryType = ModelObjectEnum.POLYBEAM;
            }
        }

        #endregion

        #region Internal methods

        internal void ToStruct(ref dotRebarSplice_t P)
        {
            base.ToStruct(ref P.ModelObject);
            // Groups are written only as a pair. If either is missing, neither is written and no
            // father type is set.
            if(RebarGroup1 != null && RebarGroup2 != null)
            {
                this.RebarGroup1.ToStruct(ref P.Reinforcement1);
                this.RebarGroup2.ToStruct(ref P.Reinforcement2);

                SetRebarGroupsFatherType(ref P);
            }

            // Enums are sent as their int values (0 to 4 for the type, 0 to 1 for bar positions),
            // so reordering the members changes what the model receives.
            P.Type = (int) Type;
            P.LapLength = LapLength;
            P.Offset = Offset;
            P.Clearance = Clearance;
            P.BarPositions = (int) BarPositions;
        }

        internal void FromStruct(ref dotRebarSplice_t P)
        {
            base.FromStruct(ref P.ModelObject);
            
            // Missing groups become new RebarGroup objects, so after a successful read both
            // properties are non-null. An existing group of another Reinforcement type is kept and
            // re-read by ID.
            if (RebarGroup1 == null)
                RebarGroup1 = new RebarGroup();
            
            if (RebarGroup2 == null)
                RebarGroup2 = new RebarGroup();

            // The ID must be set before Select, which reads by identifier and overwrites the
            // group's properties. Its result is not checked.
            RebarGroup1.Identifier.ID = P.Reinforcement1.ModelObject.Object.Identifier.ID;
            RebarGroup1.Select();

            RebarGroup2.Identifier.ID = P.Reinforcement2.ModelObject.Object.Identifier.ID;
            RebarGroup2.Select();

            // The int casts do no range check. An unknown value becomes an unnamed enum value
            // rather than an exception.
            Type = (RebarSpliceTypeEnum)P.Type;
            LapLength = P.LapLength;
            Offset = P.Offset;
            Clearance = P.Clearance;
            BarPositions = (RebarSpliceBarPositionsEnum)P.BarPositions;
        }
        #endregion
    }
}
