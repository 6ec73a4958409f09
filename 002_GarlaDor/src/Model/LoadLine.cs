using GarlaDor.Model;
using T3D = GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Represents a line load.
    /// </summary>
    /// <example>
    /// Insert a LoadLine
    /// <code>
    /// LoadLine line_load = new LoadLine();
    /// line_load.Position1 = new Point(0, 0, 0);
    /// line_load.Position2 = new Point(0, 3000, 0);
    /// line_load.P1 = new Vector(0, 10, 0);
    /// line_load.P2 = new Vector(0, -5, 0);
    /// line_load.PrimaryAxisDirection = new Vector(0, -1, 0);
    /// line_load.Father= member;
    /// line_load.Insert();      
    /// </code>
    /// </example>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.GuidAttribute("BC7BFF23-4FF2-4D2C-A245-F89F76D67BED")]
    public sealed partial class LoadLine: Load
    {
        /// <summary>
        /// Load form options.
        /// </summary>
        public enum LineLoadFormEnum
        {
            /// <summary>
            /// These values are sent to the native side as plain ints in ToStruct, so renumbering
            /// them changes what the model stores for an existing load form.
            /// </summary>
            LOAD_FORM_LINE_1 = 1001,
            LOAD_FORM_LINE_2 = 1002,
            LOAD_FORM_LINE_3 = 1003,
            LOAD_FORM_LINE_4 = 1004,
        };


        private T3D.Point       _Position1;
        private T3D.Point       _Position2;
        private T3D.Vector _P1;
        private T3D.Vector _P2;
        private double _Torsion1;
        private double _Torsion2;
        private LoadLine.LineLoadFormEnum _LoadForm;
        private double _DistanceA;
        private double _DistanceB;

        /// <summary>
        /// Position of the start point
        /// See <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/> for behaviour when load eccentricity is central line.
        /// Position is responsive to <see cref="GarlaDor.Model.Load.LoadAttachmentEnum"/>, <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/>
        /// and <see cref="GarlaDor.Model.Load.LoadGlobalLocalSystemEnum"/>.
        /// </summary>
        public T3D.Point Position1 { 
            get{ return _Position1; }
            set{ _Position1 = value;}
        }

        /// <summary>
        /// Position of the end point
        /// See <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/> for behaviour when load eccentricity is central line.
        /// Position is responsive to <see cref="GarlaDor.Model.Load.LoadAttachmentEnum"/>, <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/>
        /// and <see cref="GarlaDor.Model.Load.LoadGlobalLocalSystemEnum"/>.
        /// </summary>
        public T3D.Point Position2 { 
            get{ return _Position2; }
            set{ _Position2 = value;}
        }
        /// <summary>
        /// Primary load value in the start point. No load value can be zero in the same position. The vector can be either global or local depending on the load's UseGlobalOrLocal-property.
        /// </summary>
        public T3D.Vector P1
        { 
            get{ return _P1; }
            set{ _P1 = value;}
        }

        /// <summary>
        /// Primary load value in the end point. No load value can be zero in the same position.  The vector can be either global or local depending on the load's UseGlobalOrLocal-property.
        /// </summary>
        public T3D.Vector P2 
        {
            get { return _P2; }
            set { _P2 = value; }
        }

        /// <summary>
        /// Torsional load value in the start point, Torque
        /// </summary>
        public double Torsion1
        { 
            get{ return _Torsion1; }
            set{ _Torsion1 = value;}
        }

        /// <summary>
        /// Torsional load value in the end point, Torque
        /// </summary>
        public double Torsion2 
        {
            get { return _Torsion2; }
            set { _Torsion2 = value; }
        }

        /// <summary>
        /// Load form of the line load.
        /// </summary>
        public LoadLine.LineLoadFormEnum LoadForm
        { 
            get{ return _LoadForm; }
            set{ _LoadForm = value;}
        }

        /// <summary>
        /// Load Line Distance from the start of the line.
        /// </summary>
        public double DistanceA
        { 
            get{ return _DistanceA; }
            set{ _DistanceA = value;}
        }

        /// <summary>
        /// Load Line Distance of the end of the line from the start of the line.
        /// </summary>
        public double DistanceB
        {
            get{ return _DistanceB; }
            set{ _DistanceB = value;}
        }


        /// <summary>
        /// LoadLine constructor
        /// </summary>
        public LoadLine()
        {
            // Every position and vector starts as a non-null zero value, so a fresh instance
            // passes the null checks in Insert and Modify. PrimaryAxisDirection is not set here;
            // its value comes from Load.
            Position1= new T3D.Point();
            Position2= new T3D.Point();
            P1 = new T3D.Vector();
            P2 = new T3D.Vector();
            Torsion1 = 0;
            Torsion2 = 0;
            LoadForm = LoadLine.LineLoadFormEnum.LOAD_FORM_LINE_1;
            DistanceA = 0;
            DistanceB = 0;
        }

        /// <summary>
        /// Insert the current LoadLine into the model.
        /// </summary>
        /// <returns>True if the insert is successful</returns>
        public override bool Insert()
        {
            bool    bResult = false;
            // If any of these five values is null, Insert returns false without reaching the
            // native side. No exception is thrown for a missing value.
            if ((T3D.Point)PrimaryAxisDirection != null && (T3D.Point)P1 != null && (T3D.Point)P2 != null && Position1 != null && Position2 != null )
            {
                // A load attached to a member needs a valid father identifier. Any other
                // attachment is created without one.
                if ((LoadAttachment != LoadAttachmentEnum.LOAD_ATTACHMENT_ATTACH_TO_MEMBER) || FatherId.IsValid())
                {
                    bResult = CreateInstance();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Gets a LoadLine from the model.
        /// The Identifier property must be valid in order for the select to be successful.
        /// </summary>
        /// <returns>True if the select is successfull.</returns>
        public override bool Select()
        {
            bool    bResult = false;
            // An invalid identifier is reported by exception. A native lookup that fails is
            // reported by returning false.
            if (this.Identifier.IsValid())
            {
                // Get the Instance from the model
                bResult = SelectInstance();
            }
            else
            {
                throw new ArgumentException("Identifier not valid");
            }

            return bResult;
        }

        /// <summary>
        /// Modify the LoadLine instance in the model.
        /// The Identifer of the instance must be valid in order for the Modify to be successful.
        /// </summary>
        /// <returns>True if the modify was successful.</returns>
        public override bool Modify()
        {
            bool    bResult = false;

            // The identifier is tested before the values, so an unsaved load throws even when its
            // values are also missing.
            if (this.Identifier.IsValid())
            {
                if ((T3D.Point)PrimaryAxisDirection != null && (T3D.Point)P1 != null && (T3D.Point)P2 != null && Position1 != null && Position2 != null)
                {
                    bResult = ModifyInstance();
                }
            }
            else
            {
                throw new ArgumentException("Identifier not valid");
            }

            return bResult;
        }

        /// <summary>
        /// Delete the LoadLine instance from the model.
        /// The Identifier property must be valid in order for the delete to be succesfull.
        /// </summary>
        /// <returns>True if the delete was successful.</returns>
        public override bool Delete()
        {
            bool    bResult = false;

            if (this.Identifier.IsValid())
            {
                // Delete the instance
                bResult = DeleteInstance();
            }
            else
            {
                throw new ArgumentException("Identifier not valid");
            }

            return bResult;
        }


        private bool CreateInstance()
        {
            bool    bResult = false;

            // The module check runs before any struct is built. Create and modify both pass
            // through it, but select does not.
            ModuleManager.CheckModules(ModelObjectEnum.LOAD_LINE);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LLine = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LLine);

            if(DelegateProxy.Delegate.ExportCreateLoad(ref LCommon, ref LLine) > 0)
            {
                bResult = true;
                // The identifier is written back only after a successful create. After a failure,
                // Identifier is left as it was before the call.
                LCommon.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }

            return bResult;
        }

        private bool SelectInstance()
        {
            bool    bResult = false;

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LLine = new dotLoadClassAttributes_t();
            // The outgoing structs are filled from this object first, so the native lookup
            // receives the LOAD_LINE type tag and the common attributes.
            ToStruct(ref LCommon, ref LLine);

            // Properties are overwritten only when the native call reports a result above zero.
            // Otherwise this object is left untouched.
            if(DelegateProxy.Delegate.ExportSelectLoad(ref LCommon, ref LLine) > 0)
            {
                // Load succesful
                bResult = true;

                // Fill necessary member variables from the retrieved data.
                FromStruct(ref LCommon, ref LLine);
            }

            return bResult;
        }
        private bool ModifyInstance()
        {
            bool    bResult = false;

            ModuleManager.CheckModules(ModelObjectEnum.LOAD_LINE);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LLine = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LLine);

            if(DelegateProxy.Delegate.ExportModifyLoad(ref LCommon, ref LLine) > 0)
            {
                bResult = true;
            }

            return bResult;
        }

        internal void ToStruct(ref dotLoadCommonAttributes_t L, ref dotLoadClassAttributes_t LPoint)
        {
            // All four load classes here use the same class-attribute struct type, so this type
            // tag is what marks the struct as a line load.
            L.ModelObject.Type.PrimaryType = ModelObjectEnum.LOAD_LINE;

            base.ToStruct(ref L);

            LPoint.P1.ToStruct((T3D.Point)P1);

            LPoint.P2.ToStruct((T3D.Point)P2);

            LPoint.Torsion1 = Torsion1;
            LPoint.Torsion2 = Torsion2;
            // The load form is sent as an int. FromStruct casts it back without a range check, so
            // an int outside 1001–1004 becomes an enum value with no name.
            LPoint.LoadForm = (int)LoadForm;
            LPoint.DistanceA = DistanceA;
            LPoint.DistanceB = DistanceB;

            // The polygon always holds exactly two points, with Position1 first. FromStruct relies
            // on this order when it reads them back.
            Polygon positionPolygon = new Polygon();
            positionPolygon.Points.Add(Position1);
            positionPolygon.Points.Add(Position2);
            positionPolygon.ToStruct(ref LPoint.Position);
        }

        internal void FromStruct(ref dotLoadCommonAttributes_t L, ref dotLoadClassAttributes_t LPoint)
        {
            FromStruct(ref L);

            // P1 and P2 are not reassigned here. The vector objects already held are passed to the
            // struct to receive the returned values.
            LPoint.P1.FromStruct((T3D.Point)P1);
            LPoint.P2.FromStruct((T3D.Point)P2);

            Torsion1 = LPoint.Torsion1;
            Torsion2 = LPoint.Torsion2;
            LoadForm = (LoadLine.LineLoadFormEnum)LPoint.LoadForm;
            DistanceA = LPoint.DistanceA;
            DistanceB = LPoint.DistanceB;

            Polygon positionPolygon = new Polygon();
            positionPolygon.FromStruct(ref LPoint.Position);

            // By the time this check throws, the base attributes, vectors and scalar fields above
            // have already been replaced. A failed read therefore leaves new values alongside the
            // old positions.
            if (positionPolygon.Points.Count != 2)
            {
                throw new System.Exception("Erroneous number of position points returned for the LoadLine");
            }

            Position1 = (T3D.Point)positionPolygon.Points[0];
            Position2 = (T3D.Point)positionPolygon.Points[1];
        }
    }
}
