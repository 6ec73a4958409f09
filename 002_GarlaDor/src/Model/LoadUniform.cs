using GarlaDor.Model;
using T3D = GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Represents a uniformly distributed load.
    /// </summary>
    /// <example>
    /// Insert a LoadUniform
    /// <code>
    /// LoadUniform uniform_load = new LoadUniform();
    /// uniform_load.Polygon.Points.Add(new Point(0, 0, 0));
    /// uniform_load.Polygon.Points.Add(new Point(5000, 0, 0));
    /// uniform_load.Polygon.Points.Add(new Point(5000, 2000, 0));
    /// uniform_load.Polygon.Points.Add(new Point(0, 2000, 0));
    /// uniform_load.Polygon.Points.Add(new Point(0, 0, 0));
    /// uniform_load.P1 = new Vector(0, 0, -5);
    /// uniform_load.PrimaryAxisDirection = new Vector(0, 0, -1);
    /// uniform_load.Father= beam;
    /// uniform_load.Insert();        
    /// </code>
    /// </example>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.GuidAttribute("524B1D91-3832-4470-A437-7AFE0F6C8FBA")]
    public sealed partial class LoadUniform : Load
    {
        private Polygon         _Polygon;
        private T3D.Vector      _P1;
        private double          _DistanceA;

        /// <summary>
        /// Contains the position points of the load. 
        /// Polygon is responsive to <see cref="GarlaDor.Model.Load.LoadAttachmentEnum"/>, <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/>
        /// and <see cref="GarlaDor.Model.Load.LoadGlobalLocalSystemEnum"/>.
        /// </summary>
        public Polygon Polygon  
        { 
            get{ return _Polygon; }
            set{ _Polygon = value;}
        }

        /// <summary>
        /// Primary load value. The vector can be either global or local depending on the load's UseGlobalOrLocal-property.
        /// </summary>
        public T3D.Vector P1    
        { 
            get{ return _P1; }
            set{ _P1 = value;}
        }

        /// <summary>
        /// Distance from the first position point to the second. Defines the start of the load. Valid only 
        /// if the number of position points is two.
        /// </summary>
        public double DistanceA 
        { 
            get{ return _DistanceA; }
            set{ _DistanceA = value;}
        }




        /// <summary>
        /// LoadUniform constructor
        /// </summary>
        public LoadUniform()
        {
            // Polygon starts empty, not null, so Insert's null check passes. Apart from the upper
            // limit in ToStruct, the point count is not checked before the native call.
            this.Polygon = new Polygon();
            P1 = new T3D.Vector();
            DistanceA = 0;
        }

        /// <summary>
        /// Insert the current LoadUniform into the model.
        /// </summary>
        /// <returns>True if the insert is successful</returns>
        public override bool Insert()
        {
            bool    bResult = false;
            // A null Polygon, P1 or PrimaryAxisDirection makes Insert return false without calling
            // the native side.
            if ((T3D.Point)PrimaryAxisDirection != null && (T3D.Point)P1 != null && this.Polygon != null )
            {
                if ((LoadAttachment != LoadAttachmentEnum.LOAD_ATTACHMENT_ATTACH_TO_MEMBER) || FatherId.IsValid())
                {
                    bResult = CreateInstance();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Gets a LoadUniform from the model.
        /// The Identifier property must be valid in order for the select to be successful.
        /// </summary>
        /// <returns>True if the select is successfull.</returns>
        public override bool Select()
        {
            bool    bResult = false;
            // Unlike the other load classes, an invalid identifier makes Select return false
            // instead of throwing. Delete behaves the same way.
            if (this.Identifier.IsValid())
            {
                // Get the Instance from the model
                bResult = SelectInstance();
            }

            return bResult;
        }

        /// <summary>
        /// Modify the LoadUniform instance in the model.
        /// The Identifer of the instance must be valid in order for the Modify to be successful.
        /// </summary>
        /// <returns>True if the modify was successful.</returns>
        public override bool Modify()
        {
            bool    bResult = false;

            // The identifier and the values are tested in one condition, so either kind of failure
            // returns false and nothing is thrown.
            if (this.Identifier.IsValid() &&
                    (T3D.Point)PrimaryAxisDirection != null && (T3D.Point)P1 != null && this.Polygon != null )
            {
                bResult = ModifyInstance();
            }

            return bResult;
        }

        /// <summary>
        /// Delete the LoadUniform instance from the model.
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

            return bResult;
        }


        private bool CreateInstance()
        {
            bool    bResult = false;

            ModuleManager.CheckModules(ModelObjectEnum.LOAD_UNIFORM);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LUniform = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LUniform);

            if(DelegateProxy.Delegate.ExportCreateLoad(ref LCommon, ref LUniform) > 0)
            {
                bResult = true;
                // The returned identifier is copied only on success, and Select, Modify and Delete
                // depend on it.
                LCommon.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }

            return bResult;
        }

        private bool SelectInstance()
        {
            bool    bResult = false;

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LUniform = new dotLoadClassAttributes_t();
            // ToStruct runs before the lookup. A null Polygon or one over the point limit
            // therefore raises an exception before anything is read.
            ToStruct(ref LCommon, ref LUniform);

            if(DelegateProxy.Delegate.ExportSelectLoad(ref LCommon, ref LUniform) > 0)
            {
                // Load succesful
                bResult = true;

                // Fill necessary member variables from the retrieved data.
                FromStruct(ref LCommon, ref LUniform);
            }

            return bResult;
        }

        private bool ModifyInstance()
        {
            bool    bResult = false;

            ModuleManager.CheckModules(ModelObjectEnum.LOAD_UNIFORM);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LUniform = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LUniform);

            if(DelegateProxy.Delegate.ExportModifyLoad(ref LCommon, ref LUniform) > 0)
            {
                bResult = true;
            }

            return bResult;
        }

        internal void ToStruct(ref dotLoadCommonAttributes_t L, ref dotLoadClassAttributes_t LPoint)
        {
            L.ModelObject.Type.PrimaryType = ModelObjectEnum.LOAD_UNIFORM;

            base.ToStruct(ref L);

            LPoint.P1.ToStruct((T3D.Point)P1);

            LPoint.DistanceA = DistanceA;

            // Exceeding Load.MAX_LOAD_POSITION_POINTS makes Insert, Modify and Select throw
            // instead of returning false. A polygon with exactly the maximum number of points is
            // accepted.
            if (this.Polygon.Points.Count > Load.MAX_LOAD_POSITION_POINTS)
            {
                throw new System.ApplicationException("Too many position points for the Uniform Load");
            }
            this.Polygon.ToStruct(ref LPoint.Position);
        }

        internal void FromStruct(ref dotLoadCommonAttributes_t L, ref dotLoadClassAttributes_t LPoint)
        {
            FromStruct(ref L);

            // P1 is not reassigned. The vector object already held is passed in to receive the
            // returned value.
            LPoint.P1.FromStruct((T3D.Point)P1);
            DistanceA = LPoint.DistanceA;
            // The returned points are read into the Polygon already held, so Polygon must be
            // non-null here.
            this.Polygon.FromStruct(ref LPoint.Position);
            
            // When this throws, the base attributes, P1, DistanceA and the polygon points have
            // already been replaced.
            if (this.Polygon.Points.Count > Load.MAX_LOAD_POSITION_POINTS)
            {
                throw new System.ApplicationException("Too many position points for the Uniform Load");
            }
        }
    }
}
