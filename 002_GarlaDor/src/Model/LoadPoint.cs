using GarlaDor.Model;
using T3D = GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Represents a point load.
    /// </summary>
    /// <example>
    /// Insert a LoadPoint
    /// <code>
    /// LoadPoint point_load = new LoadPoint();
    /// point_load.Position = new Point(0, 1000, 0);
    /// point_load.P = new Vector(0, 10, 0);
    /// point_load.PrimaryAxisDirection = new Vector(0, -1, 0);
    /// point_load.Father = member;
    /// point_load.Insert();      
    /// </code>
    /// </example>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.GuidAttribute("919C7639-14C4-4A8D-AC87-1942E0A662D9")]
    public sealed partial class LoadPoint : Load
    {
        private T3D.Point       _Position;
        private T3D.Vector      _P;
        private T3D.Vector      _Moment;

        /// <summary>
        /// Position of the load
        /// See <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/> for behaviour when load eccentricity is Centre Line.
        /// Position is responsive to <see cref="GarlaDor.Model.Load.LoadAttachmentEnum"/>, <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/>
        /// and <see cref="GarlaDor.Model.Load.LoadGlobalLocalSystemEnum"/>.
        /// </summary>
        public T3D.Point Position 
        {
            get { return _Position; }
            set { _Position = value; }
        }

        /// <summary>
        /// Primary load value. The number can both be positive or negative depending on the direction of the primary load. 
        /// The vector can be either global or local depending on the load's UseGlobalOrLocal-property.
        /// </summary>
        public T3D.Vector P
        { 
            get{ return _P; }
            set{ _P = value;}
        }

        /// <summary>
        /// Moment load. The vector can be either global or local depending on the load's UseGlobalOrLocal-property.
        /// </summary>
        public T3D.Vector Moment 
        {
            get { return _Moment; }
            set { _Moment = value; }
        }




        /// <summary>
        /// LoadPoint constructor
        /// </summary>
        public LoadPoint()
        {
            // Zero vectors and a zero point let a fresh instance pass the null checks in Insert
            // and Modify. PrimaryAxisDirection comes from Load.
            P = new T3D.Vector();
            Moment = new T3D.Vector();
            this.Position = new T3D.Point();
        }

        /// <summary>
        /// Insert the current LoadPoint into the model.
        /// </summary>
        /// <returns>True if the insert is successful</returns>
        public override bool Insert()
        {
            bool    bResult = false;
            // Moment is required alongside P, although a zero moment is accepted. Any null value
            // makes Insert return false without an exception.
            if ((T3D.Point)PrimaryAxisDirection != null && (T3D.Point)P != null && (T3D.Point)Moment != null && this.Position != null )
            {
                // A member attachment needs a valid father identifier. Other attachments are
                // created without one.
                if ((LoadAttachment != LoadAttachmentEnum.LOAD_ATTACHMENT_ATTACH_TO_MEMBER) || FatherId.IsValid())
                {
                    bResult = CreateInstance();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Gets a LoadPoint from the model.
        /// The Identifier property must be valid in order for the select to be successful.
        /// </summary>
        /// <returns>True if the select is successfull.</returns>
        public override bool Select()
        {
            bool    bResult = false;
            // An invalid identifier throws, while a native lookup that fails returns false.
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
        /// Modify the LoadPoint instance in the model.
        /// The Identifer of the instance must be valid in order for the Modify to be successful.
        /// </summary>
        /// <returns>True if the modify was successful.</returns>
        public override bool Modify()
        {
            bool    bResult = false;

            // The identifier is tested before the values, so an unsaved load throws even if its
            // values are missing too.
            if (this.Identifier.IsValid())
            {
                if ((T3D.Point)PrimaryAxisDirection != null && (T3D.Point)P != null && (T3D.Point)Moment != null && this.Position != null)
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
        /// Delete the LoadPoint instance from the model.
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

            ModuleManager.CheckModules(ModelObjectEnum.LOAD_POINT);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LPoint = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LPoint);

            if(DelegateProxy.Delegate.ExportCreateLoad(ref LCommon, ref LPoint) > 0)
            {
                bResult = true;
                // Only a successful create copies the returned identifier into this load. That
                // identifier is what Select, Modify and Delete check.
                LCommon.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }

            return bResult;
        }

        private bool SelectInstance()
        {
            bool    bResult = false;

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LPoint = new dotLoadClassAttributes_t();
            // The structs are filled before the lookup so the native side receives the LOAD_POINT
            // tag and the common attributes.
            ToStruct(ref LCommon, ref LPoint);

            if(DelegateProxy.Delegate.ExportSelectLoad(ref LCommon, ref LPoint) > 0)
            {
                // Load succesful
                bResult = true;

                // Fill necessary member variables from the retrieved data.
                FromStruct(ref LCommon, ref LPoint);
            }

            return bResult;
        }
        private bool ModifyInstance()
        {
            bool    bResult = false;

            ModuleManager.CheckModules(ModelObjectEnum.LOAD_POINT);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LPoint = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LPoint);

            if(DelegateProxy.Delegate.ExportModifyLoad(ref LCommon, ref LPoint) > 0)
            {
                bResult = true;
            }

            return bResult;
        }

        internal void ToStruct(ref dotLoadCommonAttributes_t L, ref dotLoadClassAttributes_t LPoint)
        {
            // This type tag is what marks the shared class-attribute struct as a point load.
            L.ModelObject.Type.PrimaryType = ModelObjectEnum.LOAD_POINT;

            base.ToStruct(ref L);

            // The primary load travels in the struct's P1 field, the same field LoadLine uses for
            // its start value.
            LPoint.P1.ToStruct((T3D.Point)P);
            LPoint.Moment.ToStruct((T3D.Point)Moment);

            // The polygon carries exactly one point, and FromStruct rejects any other count.
            Polygon positionPolygon = new Polygon();
            positionPolygon.Points.Add(this.Position);
            positionPolygon.ToStruct(ref LPoint.Position);
        }

        internal void FromStruct(ref dotLoadCommonAttributes_t L, ref dotLoadClassAttributes_t LPoint)
        {
            FromStruct(ref L);

            // P and Moment are not reassigned. The vector objects already held are passed in to
            // receive the returned values.
            LPoint.P1.FromStruct((T3D.Point)P);
            LPoint.Moment.FromStruct((T3D.Point)Moment);

            Polygon positionPolygon = new Polygon();
            positionPolygon.FromStruct(ref LPoint.Position);

            // The base attributes and both vectors are already replaced when this check throws, so
            // only Position keeps its old value.
            if (positionPolygon.Points.Count != 1)
            {
                throw new System.Exception("Erroneous number of position points returned for the LoadPoint");
            }

            this.Position = (T3D.Point)positionPolygon.Points[0];
        }
    }
}
