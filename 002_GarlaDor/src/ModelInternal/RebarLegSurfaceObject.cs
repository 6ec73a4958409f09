/*
 * Links a surface object to a rebar set and layer, and copies it to and from the model through the
 * delegate export calls. Insert, Select and Modify each fill a dotLegSurfaceObject_t with
 * ToStruct, call the matching export, and count a result above zero as success. Insert then writes
 * the new identifier back. Select reloads every field with FromStruct, which looks the rebar set
 * up again by its identifier.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Datatype;
using GarlaDor.Model;
using GarlaDor.Model.Operations;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7D635466-F687-4473-B2E7-CBE9F3C4EE84")]
    public class RebarLegSurfaceObject : GarlaDor.Model.SurfaceObject
    {
        #region Public Methods

        public RebarLegSurfaceObject()
        {
            RebarSet = null;
            LayerNumber = 0;
            AdditionalOffset = 0.0;
        }

        public RebarSet RebarSet
        {
            get;
            set;
        }

        public int LayerNumber
        {
            get;
            set;
        }

        public double AdditionalOffset
        {
            get;
            set;
        }

        public override bool Insert()
        {
            // Both the mesh and the rebar set are required, so nothing is sent when either is
            // missing.
            if (Polymesh == null || RebarSet == null) return false;

            dotLegSurfaceObject_t legSurfaceObject = new dotLegSurfaceObject_t();
            ToStruct(ref legSurfaceObject);
            if (DelegateProxy.Delegate.ExportCreateLegSurfaceObject(ref legSurfaceObject) > 0)
            {
                // Copies the identifier assigned by the export into this object, so later Select
                // and Modify calls pass their IsValid check.
                legSurfaceObject.SurfaceObject.ModelObject.Object.Identifier.FromStruct(Identifier);
                return true;
            }
            return false;
        }

        public override bool Select()
        {
            if (!Identifier.IsValid()) return false;

            dotLegSurfaceObject_t legSurfaceObject = new dotLegSurfaceObject_t();
            // Only the identifier needs to be meaningful here; on success FromStruct overwrites
            // the other fields with the stored values.
            ToStruct(ref legSurfaceObject);
            if (DelegateProxy.Delegate.ExportSelectLegSurfaceObject(ref legSurfaceObject) > 0)
            {
                FromStruct(ref legSurfaceObject);
                return true;
            }
            return false;
        }

        public override bool Modify()
        {
            if (!Identifier.IsValid() || Polymesh == null || RebarSet == null) return false;

            dotLegSurfaceObject_t legSurfaceObject = new dotLegSurfaceObject_t();
            ToStruct(ref legSurfaceObject);
            return DelegateProxy.Delegate.ExportModifyLegSurfaceObject(ref legSurfaceObject) > 0;
        }
        #endregion
        #region Private Methods

        internal void ToStruct(ref dotLegSurfaceObject_t output)
        {
            base.ToStruct(ref output.SurfaceObject);

            // Set after base.ToStruct, so it replaces any type the base wrote.
            output.SurfaceObject.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.LEG_SURFACE_OBJECT;
            output.LayerNumber = LayerNumber;
            output.AdditionalOffset = AdditionalOffset;

            // With no rebar set, RebarSetId keeps its default value; only Select can reach this
            // with a null set.
            if (RebarSet != null)
               output.RebarSetId.ToStruct(RebarSet.Identifier);
        }

        internal void FromStruct(ref dotLegSurfaceObject_t input)
        {
            base.FromStruct(ref input.SurfaceObject);
            LayerNumber = input.LayerNumber;
            AdditionalOffset = input.AdditionalOffset;

            Identifier rebarId = new Identifier();
            input.RebarSetId.FromStruct(rebarId);
            // The as cast leaves RebarSet null if the found object is not a RebarSet.
            RebarSet = new GarlaDor.Model.Model().SelectModelObject(rebarId) as RebarSet;
        }

        #endregion
    }
}
