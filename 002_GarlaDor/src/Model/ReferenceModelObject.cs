using System;
using System.Linq;
using GarlaDor.Model.Geometry;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Defines objects found from referenced model(s).
    /// Instances of these objects can not be made using the Insert()-method, 
    /// they are created when models referenced from your model are fetched using <see cref="ReferenceModel.GetChildren"/> -method.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("49A1A3BF-45CE-4075-B216-42F12494D1A4")]
    public sealed class ReferenceModelObject : ModelObject
    {
        /// <summary>
        /// These are readonly references, so FromStruct can only change the contents of these
        /// existing Identifier instances, never replace them.
        /// </summary>
        private readonly Identifier _ReferenceModelId;
        private readonly Identifier _ReferenceHierarchyFather;

        internal void ToStruct(ref dotReferenceModelObject_t P)
        {
            P.ModelObject.Type.PrimaryType = ModelObjectEnum.REFERENCE_MODEL_OBJECT;
            base.ToStruct(ref P.ModelObject);
            P.ReferenceModel.ToStruct(this._ReferenceModelId);
            P.ReferenceHierarchyFather.ToStruct(this._ReferenceHierarchyFather);
        }

        internal void FromStruct(ref dotReferenceModelObject_t P)
        {
            base.FromStruct(ref P.ModelObject);
            P.ReferenceModel.FromStruct(this._ReferenceModelId);
            P.ReferenceHierarchyFather.FromStruct(this._ReferenceHierarchyFather);
        }
        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="ReferenceModelId">Identifier that identifies the ReferenceModel object e.g. from model explorer ( Identifier for that ReferenceModel : model "my_model" -> references -> my_reference )</param>
        /// <param name="ID">Defines the ID of the reference model object</param>
        public ReferenceModelObject(int ReferenceModelId, Identifier ID)
        {
            // Keeps the caller's Identifier instance itself as this object's identifier.
            this.Identifier = ID;
            this._ReferenceModelId = new Identifier() { ID = ReferenceModelId };
            this._ReferenceHierarchyFather = new Identifier();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReferenceModelObject()
        {
            this.Identifier = new Identifier();
            this._ReferenceModelId = new Identifier();
            this._ReferenceHierarchyFather = new Identifier();
        }

        /// <summary>
        /// Gets the actual ReferenceModel in which reference model object resides.
        /// </summary>
        /// <returns>ReferenceModel if successful, otherwise null.</returns>
        /// <remarks>Model can be opened to use this method.</remarks>
        public ReferenceModel GetReferenceModel()
        {
            // Gives null when the reference model cannot be selected, including when the reference
            // model id was never filled.
            ReferenceModel aReferenceModel = new ReferenceModel() { Identifier = _ReferenceModelId };
            if (!aReferenceModel.Select())
            {
                aReferenceModel = null;
            }

            return aReferenceModel;
        }

        /// <summary>
        /// Insert the object to the GarlaDor model.
        /// Reference model objects must not be used to create instances.
        /// </summary>
        /// <returns>
        /// Not implemented, throws exception
        /// </returns>
        /// <remarks>Model must be closed to use this method</remarks>
        public override bool Insert()
        {
            // Reference objects are read-only. Insert, Modify and Delete throw rather than return
            // false, so code looping over mixed model objects must catch.
            throw new NotImplementedException("Reference objects cannot be manipulated directly.");
        }

        /// <summary>
        /// Fetch the object from the GarlaDor model.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <remarks>Model can be opened to use this method.</remarks>
        public override bool Select()
        {
            bool returnValue = false;
            if (this.Identifier.IsValid() == true)
            {
                returnValue = SelectInstance();
            }
            return returnValue;
        }

        /// <summary>
        /// Modify the object in the GarlaDor model.
        /// Reference model objects must not be modified.
        /// </summary>
        /// <returns>Not implemented, throws exception.</returns>
        /// <remarks>Model must be closed to use this method.</remarks>
        public override bool Modify()
        {
            throw new NotImplementedException("Reference objects cannot be manipulated directly.");
        }

        /// <summary>
        /// Delete the object from the GarlaDor model.
        /// Reference model objects must not be modified.
        /// </summary>
        /// <returns>Not implemented, throws exception</returns>
        /// <remarks>Model must be closed to use this method. This method is irreversible</remarks>
        public override bool Delete()
        {
            throw new NotImplementedException("Reference objects cannot be manipulated directly.");
        }

        /// <summary>
        /// Returns parent of this reference model object.
        /// </summary>
        /// <returns>ReferenceModelObject</returns>
        public ReferenceModelObject GetFather()
        {
            // The father identifier is filled only by a successful FromStruct. An invalid
            // identifier here, or a father that cannot be selected, gives null.
            if (this.Identifier.IsValid() == true)
            {
                ReferenceModelObject aSourceModelObject = new ReferenceModelObject() { Identifier = this._ReferenceHierarchyFather };
                if (!aSourceModelObject.Select())
                {
                    aSourceModelObject = null;
                }

                return aSourceModelObject;
            }
            return null;
        }

        #region Private
        private bool SelectInstance()
        {
            bool returnValue = false;
            dotReferenceModelObject_t dotReferenceModelObject = new dotReferenceModelObject_t();
            this.ToStruct(ref dotReferenceModelObject);
            // On success the father and reference model identifiers are refreshed together with
            // the object's own identifier.
            if (DelegateProxy.Delegate.ExportSelectReferenceModelObject(ref dotReferenceModelObject) > 0)
            {
                returnValue = true;
                this.FromStruct(ref dotReferenceModelObject);
            }
            return returnValue;
        }
        #endregion

    }
}
