/*
 * Wraps a single model point as a control object that can be inserted, read back, modified and
 * deleted through the DelegateProxy export calls. Each operation builds a fresh dotControlObject_t
 * with ToStruct, tagged CONTROL_POINT, where only the plane origin carries the point, and passes
 * it to the same control-plane export functions that ControlLine and ControlPlane use. Insert
 * stores the returned identifier in Identifier, which Select, Modify and Delete then require, and
 * Select copies the struct back into the point with FromStruct.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Description of the ControlPoint class, which represents a point in the model.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0D92DFCC-4266-4A9C-8BEE-376FC5D2C1EE")]
    public sealed class ControlPoint : ModelObject
    {
        private GarlaDor.Geometry3d.Point point;
        public ControlPoint()
            : base()
        {
            point = new GarlaDor.Geometry3d.Point();
        }
        public ControlPoint(GarlaDor.Geometry3d.Point existPoint)
            : base()
        {
            // Stores a new Point built from existPoint rather than the argument reference itself.
            point = new GarlaDor.Geometry3d.Point(existPoint);
        }

        public GarlaDor.Geometry3d.Point Point
        {
            get { return point; }
            set { point = value; }
        }

        public override bool Insert()
        {
            Boolean retValue;
            if (point != null)
            {
                retValue = this.CreateInstance();
            }
            else
            {
                // A null point is rejected here rather than reaching the struct conversion in
                // ToStruct.
                throw new System.ArgumentException("Required information missing");
            }
            return retValue;
        }

        public override bool Select()
        {
            Boolean retValue;
            if (this.Identifier.IsValid())
            {
                retValue = this.SelectInstance();
            }
            else
            {
                throw new System.ArgumentException("Identifier not valid");
            }
            return retValue;
        }

        public override bool Modify()
        {
            Boolean retValue;
            if (this.Identifier.IsValid() && Point != null)
            {
                retValue = this.ModifyInstance();
            }
            else
            {
                // An invalid identifier or a null Point throws; Delete, by contrast, just returns
                // false on an invalid identifier.
                throw new System.ArgumentException("Required information missing");
            }

            return retValue;
        }

        public override bool Delete()
        {
            bool retValue = false;

            if (this.Identifier.IsValid())
            {
                retValue = this.DeleteInstance();
            }

            return retValue;
        }

        #region class marshalling methods
        private bool CreateInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            ToStruct(ref PlaneStruct);

            // The shared control-plane export is used; the CONTROL_POINT primary type set in
            // ToStruct tells the call which kind of object it is.
            int created = DelegateProxy.Delegate.ExportCreateControlPlane(ref PlaneStruct);
            if (created > 0)
            {
                retValue = true;
                // On success the identifier in the returned struct is copied into this.Identifier,
                // so later Select, Modify and Delete calls can find the object.
                PlaneStruct.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return retValue;
        }
        private bool SelectInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            // ToStruct goes first so that the struct carries this object's identifier through
            // base.ToStruct for the lookup.
            ToStruct(ref PlaneStruct);

            int selected = DelegateProxy.Delegate.ExportSelectControlPlane(ref PlaneStruct);
            if (selected > 0)
            {
                retValue = true;
                // Only on a positive result does the struct overwrite this object's state; on
                // failure the point keeps its old values.
                FromStruct(ref PlaneStruct);
            }

            return retValue;
        }
        private bool ModifyInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            ToStruct(ref PlaneStruct);

            int modified = DelegateProxy.Delegate.ExportModifyControlPlane(ref PlaneStruct);
            if (modified > 0)
            {
                retValue = true;
            }

            return retValue;
        }

        internal void ToStruct(ref dotControlObject_t P)
        {
            P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CONTROL_POINT;
            base.ToStruct(ref P.ModelObject);
            // The struct starts fresh in every caller, so every field except the model object data
            // and the origin keeps its default.
            P.Plane.Origin.ToStruct(this.point);
        }

        internal void FromStruct(ref dotControlObject_t P)
        {
            base.FromStruct(ref P.ModelObject);
            // Fills the existing point object from the struct's origin, so point must not be null
            // here.
            P.Plane.Origin.FromStruct(this.point);
        }
        #endregion class marshalling methods
    }
}
