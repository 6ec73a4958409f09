using System;
using System.Linq;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    /// <summary>
    /// Represents a single immutable polymesh, which is surface of a solid represented by set of polygons.
    /// </summary>
    /// <remarks>You must call <see cref="Insert()"/> method to save it to the model.</remarks>
    [Serializable]
    [ClassInterface( ClassInterfaceType.AutoDual )]
    [Guid( "966C93C8-8D26-4EF0-B800-26FD234095D8" )]
    public abstract class PolymeshObjectBase : ModelObject
    {
        /// <summary>
        /// Returns the type of the object.
        /// </summary>
        protected abstract ModelObjectEnum ModelObjectType { get; }

        /// <summary>
        /// Gets the delegate for creating an instance of this class.
        /// </summary>
        /// <value>The method used to create an instance of this class.</value>
        protected abstract int CreateInstanceDelegate(ref dotPolymeshObject_t surfaceModelObject);

        /// <summary>
        /// Gets delegate for selecting an instance of this class.
        /// </summary>
        /// <value>The method used to select an instance of this class.</value>
        protected abstract int SelectInstanceDelegate(ref dotPolymeshObject_t surfaceModelObject);

        /// <summary>
        /// Gets delegate for modifying an instance of this class.
        /// </summary>
        /// <value>The method used to modify an instance of this class.</value>
        protected abstract int ModifyInstanceDelegate(ref dotPolymeshObject_t surfaceModelObject);

        /// <summary>
        /// Model polymesh
        /// </summary>
        /// <value>Model polymesh</value>
        /// <example>The following example show how to insert a polymesh to the model:
        /// <code language="cs">
        /// PolymeshObject polymeshObject = new PolymeshObject();
        /// 
        /// FacetedBrep polymesh = new FacetedBrep(...);
        /// polymeshObject.Polymesh = polymesh;
        /// 
        /// polymeshObject.Insert();
        /// </code>
        /// </example>
        public FacetedBrep Polymesh {get; set; }


        /// <summary>
        /// See <see cref="ModelObject.Insert"/> for the private parameters of <see cref="ModelObject.Insert"/>.
        /// </summary>
        /// <returns>true if the action was successful; otherwise false.</returns>
        public override bool Insert()
        {
            bool result = false;

            // Nothing reaches the native side when there is no mesh or it has no faces, so an
            // empty brep is never inserted and the call just reports false.
            if (Polymesh != null && Polymesh.Faces.Count > 0)
            {
                dotPolymeshObject_t surfaceModelObjectStruct = new dotPolymeshObject_t();
                this.ToStruct(ref surfaceModelObjectStruct);
                // A positive return means the engine created the object; only then is the
                // identifier it assigned copied back into this instance.
                int InsertRVs = this.CreateInstanceDelegate(ref surfaceModelObjectStruct);

                if (InsertRVs > 0)
                {
                    // Writing into Identifier is what lets a later Select, Modify or Delete find
                    // the new object, so it must stay inside the success branch.
                    surfaceModelObjectStruct.ModelObject.Object.Identifier.FromStruct(Identifier);
                    result = true;
                }
                return result;
            }
            return result;
        }

        /// <summary>
        /// Select all values from model, going after <see cref="Identifier"/>.
        /// </summary>
        /// <returns>true if the action was successful; otherwise false.</returns>
        public override bool Select()
        {
            bool result = false;

            // Selecting needs an identifier from an earlier Insert or lookup; without one the
            // engine is not called at all.
            if (Identifier.IsValid())
            {
                dotPolymeshObject_t surfaceModelObjectStruct = new dotPolymeshObject_t();
                // The struct is built from the current state so the engine receives the
                // identifier, and the mesh lists are exported before the call.
                this.ToStruct(ref surfaceModelObjectStruct);
                int SelectRVs = this.SelectInstanceDelegate(ref surfaceModelObjectStruct);

                if (SelectRVs > 0)
                {
                    // The mesh is rebuilt only on success, which replaces the whole Polymesh
                    // rather than merging into it.
                    this.FromStruct(ref surfaceModelObjectStruct);
                    result = true;
                }
                return result;
            }
            return result;
        }

        /// <summary>
        /// Make modifications to the model using all values in the class instance, going after <see cref="Identifier"/>.
        /// </summary>
        /// <returns>true if the action was successful; otherwise false.</returns>
        public override bool Modify()
        {
            // Unlike Insert, no check for a null or empty mesh is made here; with a null Polymesh
            // the geometry part of the struct is left unset.
            dotPolymeshObject_t surfaceModelObjectStruct = new dotPolymeshObject_t();
            this.ToStruct(ref surfaceModelObjectStruct);
            return this.ModifyInstanceDelegate(ref surfaceModelObjectStruct) > 0;
        }

        /// <summary>
        /// Delete an instance from the model, going after <see cref="Identifier"/>.
        /// </summary>
        /// <returns>true if the action was successful; otherwise false.</returns>
        public override bool Delete()
        {
            return DeleteInstance();
        }

        // Interop functions
        #region Type Conversions

        internal virtual void ToStruct(ref dotPolymeshObject_t output)
        {
            base.ToStruct(ref output.ModelObject);
            // The client id goes into the polymesh part of the struct, separately from the fields
            // filled by the base conversion above.
            output.Polymesh.ClientId = dotClientId_t.GetClientId();
            output.ModelObject.Type.PrimaryType = this.ModelObjectType;

            PolymeshInterop.ConvertToStruct(this.Polymesh, ref output.Polymesh);

        }

        /// <summary>
        /// Reads back a single mesh: Convert can return a list, but only its first brep, or null
        /// for an empty list, is kept.
        /// </summary>
        internal virtual void FromStruct(ref dotPolymeshObject_t input)
        {
            base.FromStruct(ref input.ModelObject);

            // Polymesh                 
            this.Polymesh = PolymeshInterop.Convert(ref input.Polymesh).FirstOrDefault();
        }
        #endregion
    }
}
