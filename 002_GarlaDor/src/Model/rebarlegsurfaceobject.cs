using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Describes a surface object of a leg. Surface object is a surface created by a rebar set (shape of type MESH_GROUP with singer spacing value) fill area command.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8A122858-1537-45A8-8631-B169DD55AF4D")]
    public class RebarLegSurfaceObject : SurfaceObject
    {
        /// <summary>
        /// Constructs a new instance of <see cref="RebarLegSurfaceObject"/>
        /// </summary>
        public RebarLegSurfaceObject() : base()
        {
            RebarSet = null;
            LayerNumber = 0;
            AdditionalOffset = 0.0;
        }

        /// <summary>
        /// Gets or sets the rebar set (shape of type MESH_GROUP with singer spacing value) this surface object is for
        /// </summary>
        public RebarSet RebarSet { get; set; }

        /// <summary>
        /// Gets or sets the layer of the object
        /// </summary>
        public int LayerNumber { get; set; }

        /// <summary>
        /// Gets or sets additional offset of the object
        /// </summary>
        public double AdditionalOffset { get; set; }

        /// <summary>
        /// Insert a new instance of this class in the GarlaDor Model
        /// </summary>
        /// <returns>The success of the operation</returns>
        public override bool Insert()
        {
            // Without a mesh and a rebar set, nothing is sent to the model and false is returned.
            if (Polymesh == null || RebarSet == null)
                return false;

            dotLegSurfaceObject_t output = new dotLegSurfaceObject_t();
            ToStruct(ref output);
            bool success = DelegateProxy.Delegate.ExportCreateLegSurfaceObject(ref output) > 0;
            if (success)
            {
                // Identifier is updated only after a successful create.
                output.SurfaceObject.ModelObject.Object.Identifier.FromStruct(Identifier);
            }

            return success;
        }

        /// <summary>
        /// Selects the <see cref="RebarLegSurfaceObject"/> from the GarlaDor Model if it exists
        /// </summary>
        /// <returns>The success of the operation</returns>
        public override bool Select()
        {
            // An invalid identifier fails without calling the model.
            if (!Identifier.IsValid())
            {
                return false;
            }

            dotLegSurfaceObject_t dotLegSurfaceObject = new dotLegSurfaceObject_t();
            // The full current state, identifier included, is written to the struct before the
            // select call. On success every field is replaced by what the model returns.
            ToStruct(ref dotLegSurfaceObject);

            if (DelegateProxy.Delegate.ExportSelectLegSurfaceObject(ref dotLegSurfaceObject) > 0)
            {
                FromStruct(ref dotLegSurfaceObject);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Modify the <see cref="RebarLegSurfaceObject"/> in the GarlaDor Model
        /// </summary>
        /// <returns>The success of the operation</returns>
        public override bool Modify()
        {
            // Modify also needs a valid identifier, besides a mesh and a rebar set.
            if (!Identifier.IsValid() || Polymesh == null || RebarSet == null)
                return false;

            dotLegSurfaceObject_t output = new dotLegSurfaceObject_t();
            ToStruct(ref output);

            return DelegateProxy.Delegate.ExportModifyLegSurfaceObject(ref output) > 0;
        }

        internal void ToStruct(ref dotLegSurfaceObject_t output)
        {
            base.ToStruct(ref output.SurfaceObject);
            // This is set after base.ToStruct, so the struct always carries this type.
            output.SurfaceObject.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.LEG_SURFACE_OBJECT;
            output.LayerNumber = LayerNumber;
            output.AdditionalOffset = AdditionalOffset;
            // Without a rebar set, the id field keeps its default value.
            if (RebarSet != null)
            {
                output.RebarSetId.ToStruct(RebarSet.Identifier);
            }
        }

        internal void FromStruct(ref dotLegSurfaceObject_t input)
        {
            base.FromStruct(ref input.SurfaceObject);
            LayerNumber = input.LayerNumber;
            AdditionalOffset = input.AdditionalOffset;
            Identifier id = new Identifier();
            input.RebarSetId.FromStruct(id);
            // The rebar set is looked up by id through a new Model instance. If nothing is found,
            // or the object found is not a RebarSet, RebarSet becomes null.
            RebarSet = new Model().SelectModelObject(id) as RebarSet;
        }
    }

}
