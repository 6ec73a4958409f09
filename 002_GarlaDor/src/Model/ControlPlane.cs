using System;
using System.Linq;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;
using System.ComponentModel;

namespace GarlaDor.Model
{
    /// <summary>
    /// Description of the ControlPlane class, which represents an infinite plane in model.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("19349CB9-CFA9-4A23-9E55-7032C592D807")]
    public sealed class ControlPlane : ModelObject
    {
        #region Private class members
        /// <summary>
        /// ToStruct and FromStruct call through this on every native call, Select included, so it
        /// must stay non-null.
        /// </summary>
        private Plane _Plane;
        private bool _IsMagnetic = false;
        private string _Name;
        #endregion private members

        #region public class members
        public Plane Plane
        {
            get { return _Plane; }
            set { this._Plane = value; }
        }

        public bool IsMagnetic
        {
            get { return _IsMagnetic; }
            set { _IsMagnetic = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { this._Name = value; }
        }
        #endregion public members

        #region class constructors
        /// <summary>
        /// Constructor of ControlPlane class.
        /// Sets all class fields to default values.
        /// </summary>
        public ControlPlane()
        {
            // Both constructors set Name to "Plane". It is sent as aName on create, select and
            // modify, and Select replaces it with the value read back.
            this.Plane = new Plane();
            this.IsMagnetic = false;
            this.Name = "Plane";
        }

        /// <summary>
        /// Sets all class fields to existing fields depending on arguments.
        /// if Plane != null
        /// else sets all class fields to default values
        /// </summary>
        public ControlPlane(Plane P, bool IsMagnetic)
        {
            // A null plane is replaced by a default one instead of being rejected.
            if (P != null)
            {
                this.Plane = P;
            }
            else
            {
                this.Plane = new Plane();
            }

            this.IsMagnetic = IsMagnetic;
            this.Name = "Plane";
        }
        #endregion  class constructors

        #region virtual methods from ModelObject class
        /// <summary>
        /// Call the private internal DLL method to insert the control plane in database if all required info are present.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// Throws exception if requested data is not valid 
        /// </returns>
        public override Boolean Insert()
        {
            Boolean retValue = false;

            // Origin, AxisX and AxisY must all be set. If any is missing, Insert throws instead of
            // returning false.
            if (this.Plane != null && this.Plane.Origin != null && this.Plane.AxisX != null && this.Plane.AxisY != null)
            {
                retValue = this.CreateInstance();
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }

            return retValue;
        }

        /// <summary>
        /// Call the private internal DLL method to select the Control Plane.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// Throws exception if requested data is not valid 
        /// </returns>
        public override Boolean Select()
        {
            Boolean retValue = false;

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

        /// <summary>
        /// Call the private internal DLL method to modify the Control Plane.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// Throws exception if requested data is not valid 
        /// </returns>
        public override Boolean Modify()
        {
            bool retValue = false;

            if (this.Identifier.IsValid() && this.Plane != null)
            {
                // With a valid identifier but a missing axis, Modify returns false without
                // throwing.
                if (this.Plane.Origin != null && this.Plane.AxisX != null && this.Plane.AxisY != null)
                {
                    retValue = this.ModifyInstance();
                }
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }

            return retValue;
        }

        /// <summary>
        /// Call the private internal DLL method to delete the Control Plane.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// </returns>
        public override bool Delete()
        {
            bool retValue = false;

            // An invalid identifier gives false here, never an exception.
            if (this.Identifier.IsValid())
            {
                retValue = this.DeleteInstance();
            }
            return retValue;
        }
        #endregion virtual methods from ModelObject class

        #region class marshalling methods
        /// <summary>
        /// Control Plane private method to call Interop method to create Control Plane in model.
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private Boolean CreateInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            ToStruct(ref PlaneStruct);

            // This is the same create call used for lines and points. The CONTROL_PLANE primary
            // type set in ToStruct marks the struct as a plane.
            int created = DelegateProxy.Delegate.ExportCreateControlPlane(ref PlaneStruct);
            if (created > 0)
            {
                retValue = true;
                // The identifier is copied back only on success; otherwise it keeps its earlier
                // value.
                PlaneStruct.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return retValue;
        }

        /// <summary>
        /// Control Plane private method to call Interop method to Select Control Plane
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private Boolean SelectInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            // The full object is marshalled before the lookup, so Plane must be non-null even
            // though Select checks only the identifier.
            ToStruct(ref PlaneStruct);

            int selected = DelegateProxy.Delegate.ExportSelectControlPlane(ref PlaneStruct);
            if (selected > 0)
            {
                retValue = true;
                FromStruct(ref PlaneStruct);
            }

            return retValue;
        }

        /// <summary>
        /// Control Plane private method to call Interop method to Modify Control Plane in model.
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private Boolean ModifyInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            ToStruct(ref PlaneStruct);

            // Nothing is read back after a modify.
            int modified = DelegateProxy.Delegate.ExportModifyControlPlane(ref PlaneStruct);
            if (modified > 0)
            {
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Interop is using this method to marshal the class.
        /// This method is for internal use.
        /// </summary>
        /// <param name="P">The structure to fill.</param>
        internal void ToStruct(ref dotControlObject_t P)
        {
            P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CONTROL_PLANE;
            base.ToStruct(ref P.ModelObject);

            // Unlike ControlLine, the whole plane is sent, with AxisX and AxisY as the axes.
            this.Plane.ToStruct(ref P.Plane);
            P.IsMagnetic = Convert.ToInt32(this.IsMagnetic);
            P.aName = this.Name;
        }

        /// <summary>
        /// Interop is using this method to unmarshal the class.
        /// This method is for internal use.
        /// </summary>
        /// <param name="P">The structure to read.</param>
        internal void FromStruct(ref dotControlObject_t P)
        {
            base.FromStruct(ref P.ModelObject);

            // This fills the existing Plane instance in place, so a Plane object shared with other
            // code changes too.
            this.Plane.FromStruct(ref P.Plane);
            this.IsMagnetic = Convert.ToBoolean(P.IsMagnetic);
            this.Name = P.aName;
        }
        #endregion class marshalling methods
    }
}
