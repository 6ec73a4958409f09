/*
 * Represents a chain of lines and arcs as a control object whose color and line type go to the
 * model in a dotControlObject_t, while the geometry travels separately as a list of
 * dotPolycurvePoint_t built by PolycurveSerialization. Insert and Modify need at least two
 * geometries, and Modify, Select and Delete need a valid Identifier, which a successful Insert
 * fills in. Select fills the struct and the list through the export call, then rebuilds Color,
 * LineType and Geometry from them. Every Geometry assignment, including the one made by Select,
 * passes through the setter's arc-angle check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Control polycurve is a connected list of lines or arcs that can be displayed in the model.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("924D0413-2E80-46DB-98D7-CFB5C4CA32F7")]
    public class ControlPolycurve : ModelObject
    {
        public ControlObjectColorEnum Color { get; set; }
        public ControlObjectLineType LineType { get; set; }

        /// <summary>
        /// The field is skipped by serialization, so a deserialized instance has a null geometry
        /// until Geometry is set again.
        /// </summary>
        [NonSerialized]
        private Polycurve geometry;
        public Polycurve Geometry
        {
            get { return geometry; }
            set 
            {
                // Any arc whose Angle is at or above this threshold is rejected, e.g. an arc of
                // Angle 6.2832 throws, while 3.1416 passes; a null value throws in OfType before
                // anything is assigned.
                if (value.OfType<Arc>().Any(a => a.Angle >= 6.281439977927592))
                {
                    throw new System.ArgumentException("Full circles are not supported in control polycurve");
                }
                geometry = value;
            }
        }

        private const int MinimumCurveNumber = 2;
        /// <summary>
        /// Built once per instance by interpolation, so the message reads "at least 2".
        /// </summary>
        private readonly string insufficientNumberOfGeometries = $"The number of geometries in the polycurve must be at least {MinimumCurveNumber}";


        /// <summary>
        /// Constructs polycurve with no geometries.
        /// </summary>
        public ControlPolycurve()
        {
            Geometry = new Polycurve();
            this.Color = ControlObjectColorEnum.BLUE;
            this.LineType = ControlObjectLineType.DashDot;
        }

        /// <summary>
        /// Constructs polycurve with geometries given.
        /// </summary>
        public ControlPolycurve(Polycurve geometry) 
        {
            // Goes through the Geometry setter, so the arc check applies to constructor input too.
            this.Geometry = geometry;
            this.Color = ControlObjectColorEnum.BLUE;
            this.LineType = ControlObjectLineType.DashDot;
        }

        /// <summary>
        /// Deletes the control polycurve.
        /// </summary>
        public override bool Delete()
        {
            bool retValue = false;

            if (this.Identifier.IsValid())
            {
                retValue = this.DeleteInstance();
            }
            return retValue;
        }

        /// <summary>
        /// Inserts the control polycurve into the model
        /// </summary>
        public override bool Insert()
        {
            // Insert does not look at the identifier; e.g. a polycurve holding one segment throws,
            // while one holding two is sent to CreateInstance.
            if (this.Geometry.InternalGeometry.Count < MinimumCurveNumber)
            {
                throw new System.ArgumentException(insufficientNumberOfGeometries);
            }
            else
            {
                return CreateInstance();
            }
        }

        /// <summary>
        /// Modifies the control polycurve.
        /// </summary>
        public override bool Modify()
        {
            // An invalid identifier is reported before the geometry count, so an object with both
            // problems gets "Required information missing".
            if (this.Identifier.IsValid() && this.Geometry.InternalGeometry.Count >= MinimumCurveNumber)
            {
                return ModifyInstance();
            }
            else if (!this.Identifier.IsValid())
            {
                throw new System.ArgumentException("Required information missing");
            }
            else 
            {
                throw new System.ArgumentException(insufficientNumberOfGeometries);
            }
        }

        /// <summary>
        /// Select the control polycurve in the model.
        /// </summary>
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


        #region Marshaling methods
        internal void ToStruct(ref dotControlObject_t PlaneStruct)
        {
            PlaneStruct.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CONTROL_POLYCURVE;
            base.ToStruct(ref PlaneStruct.ModelObject);

            // Only color and line type matter for a polycurve; no plane data is written, since the
            // shape is passed in the separate geometry list.
            PlaneStruct.IsMagnetic = 0; // not needed
            PlaneStruct.Color = (Int32)this.Color;
            PlaneStruct.Extension = 0.0; // not used
            PlaneStruct.LineType = (Int32)this.LineType;
        }

        internal void FromStruct(ref dotControlObject_t PlaneStruct)
        {
            base.FromStruct(ref PlaneStruct.ModelObject);
            this.Color = (ControlObjectColorEnum)PlaneStruct.Color;
            this.LineType = (ControlObjectLineType)PlaneStruct.LineType;
            // the geometry is inserted in the SelectInstance method since it's not included in the _t struct, but passed independently
        }

        /// <summary>
        /// Inserts control polycurve (with geometries) into the model
        /// </summary>
        private bool CreateInstance()
        {
            bool retValue = false;

            dotControlObject_t polycurveStruct = new dotControlObject_t();
            ToStruct(ref polycurveStruct);

            // The geometry is flattened into point structs and handed to the export call next to
            // the object struct.
            List<dotPolycurvePoint_t> serializedGeometries = PolycurveSerialization.SerializeGeometries(Geometry);
            int created = DelegateProxy.Delegate.ExportCreateControlPolycurve(ref polycurveStruct, ref serializedGeometries);
            if (created > 0)
            {
                retValue = true;
                // On success the new identifier from the returned struct is copied into
                // this.Identifier.
                polycurveStruct.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return retValue;
        }

        /// <summary>
        /// Selects the control polycurve (including all geometries) from the model.
        /// </summary>
        private bool SelectInstance()
        {
            Boolean retValue = false;

            dotControlObject_t polycurveStruct = new dotControlObject_t();
            ToStruct(ref polycurveStruct);

            // Starts empty and is passed by reference so the export call can fill it with the
            // stored geometry.
            List<dotPolycurvePoint_t> serializedGeometries = new List<dotPolycurvePoint_t>();
            int selected = DelegateProxy.Delegate.ExportSelectControlPolycurve(ref polycurveStruct, ref serializedGeometries);
            if (selected > 0)
            {
                retValue = true;
                FromStruct(ref polycurveStruct);
                // Assigned through the setter, so a stored arc at or above the angle threshold
                // makes Select throw after Color and LineType have already been updated.
                this.Geometry = PolycurveSerialization.DeserializeGeometries(serializedGeometries);
            }

            return retValue;
        }

        /// <summary>
        /// Updates the control polycurve (including all geometries) in the model.
        /// </summary>
        private bool ModifyInstance()
        {
            Boolean retValue = false;

            dotControlObject_t polycurveStruct = new dotControlObject_t();
            ToStruct(ref polycurveStruct);

            // The current Geometry replaces the stored one; nothing is read back into this object
            // after the call.
            List<dotPolycurvePoint_t> serializedGeometries = PolycurveSerialization.SerializeGeometries(this.Geometry);
            int modified = DelegateProxy.Delegate.ExportModifyControlPolycurve(ref polycurveStruct, ref serializedGeometries);
            if (modified > 0)
            {
                retValue = true;
            }

            return retValue;
        }
        #endregion
    }
}
