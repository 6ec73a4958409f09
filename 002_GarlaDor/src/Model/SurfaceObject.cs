using System;
using System.Linq;
using System.Text;
using GarlaDor.Geometry3d;
using GarlaDor.Model.Operations;
using GarlaDor.ModelInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    /// <summary>
    /// Defines a Surface Object in the GarlaDor model.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("AEF831AC-7F55-4B96-83D9-9ACE4E89733C")]
    public class SurfaceObject : ModelObject
    {
        private ModelObject father;

        /// <summary>
        /// Constructor
        /// </summary>
        public SurfaceObject()
        {
            father = null;
        }

        /// <summary>
        /// Gets or sets the mesh geometry of this surface object.
        /// </summary>
        public FacetedBrep Polymesh { get; set; }

        /// <summary>
        /// Gets or sets the class attribute that defines the color of the surface object in the AssemblyModeller visualization.
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// Gets or sets the name of the surface object.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets whether the bolt group holes are created to the surface object.
        /// </summary>
        public bool CreateHoles { get; set; }

        /// <summary>
        /// Gets or sets the type of the surface object.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the father object of this surface object. The saved surface object gets its father automatically.
        /// </summary>
        public ModelObject Father
        {
            get
            {
                // The father is looked up lazily: only once the object has a valid identifier and
                // no father is cached is the parent asked from the model. The result is stored in
                // the field, so later reads reuse it.
                if (Identifier.IsValid() && father == null)
                {
                    int fatherId = DelegateProxy.Delegate.ExportGetParentObject(Identifier.ID);
                    Model model = new Model();
                    father = model.SelectModelObject(new Identifier(fatherId));
                }
                return father;
            }
            set
            {
                // Once the object has a valid identifier (after Insert or Select), the father is
                // fixed and any assignment throws.
                if (Identifier.IsValid())
                {
                    throw new InvalidOperationException("Father cannot be changed after Insert()");
                }
                // Only a father that already has a valid identifier and is a PourObject or a Part
                // is accepted. Any other value is ignored without error, and the previous father
                // stays.
                if (value.Identifier.IsValid() && (value is PourObject || value is Part))
                {
                    father = value;
                }
            }
        }

        /// <summary>
        /// Get's the type of the model object.
        /// </summary>
        protected ModelObjectEnum ModelObjectType
        {
            get { return ModelObjectEnum.SURFACE_OBJECT; }
        }

        /// <summary>
        /// Inserts the Surface Object into the GarlaDor model.
        /// </summary>
        /// <returns>
        /// 
        /// True
        /// 
        /// if the Surface Object was inserted, otherwise
        /// 
        /// false
        /// .
        /// </returns>
        public override bool Insert()
        {
            // Without mesh geometry, Insert returns false and the model is never called.
            if (Polymesh == null)
            {
                return false;
            }

            dotSurfaceObject_t surfaceObject_t = new dotSurfaceObject_t();

            ToStruct(ref surfaceObject_t);

            // The create call returns a positive value on success. Only then is the identifier the
            // model wrote into the struct copied back into Identifier, which later makes Father
            // read-only.
            if (CreateInstanceDelegate(ref surfaceObject_t) > 0)
            {
                surfaceObject_t.ModelObject.Object.Identifier.FromStruct(Identifier);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects a Surface Object based on its identifier.
        /// To be used with Pours only.
        /// </summary>
        /// <returns>True if the Surface Object could be selected. </returns>
        public override bool Select()
        {
            // Without a valid identifier there is nothing to look up, so Select returns false
            // without calling the model.
            if (!Identifier.IsValid())
            {
                return false;
            }

            dotSurfaceObject_t surfaceObject_t = new dotSurfaceObject_t();
            // The struct is filled first so that the identifier reaches the select call.
            ToStruct(ref surfaceObject_t);

            if (SelectInstanceDelegate(ref surfaceObject_t) > 0)
            {
                FromStruct(ref surfaceObject_t);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Modifies the object that exists in the file.
        /// To be used with Pours only.
        /// </summary>
        /// <returns>True if the Surface Object was successfully modified.</returns>
        public override bool Modify()
        {
            dotSurfaceObject_t surfaceObject_t = new dotSurfaceObject_t();
            ToStruct(ref surfaceObject_t);

            return ModifyInstanceDelegate(ref surfaceObject_t) > 0;
        }

        /// <summary>
        /// Deletes the object from the file.
        /// To be used with Pours only.
        /// </summary>
        /// <returns>True if the Surface Object could be deleted.</returns>
        public override bool Delete()
        {
            return DeleteInstance();
        }

        internal void ToStruct(ref dotSurfaceObject_t output)
        {
            if (Polymesh != null)
            {
                // The mesh is converted only when present; otherwise the struct keeps its default
                // mesh data.
                GarlaDor.Model.Polymesh.ConvertToStruct(Polymesh, ref output.Polymesh);
            }
            base.ToStruct(ref output.ModelObject);
            output.Polymesh.ClientId = dotClientId_t.GetClientId();
            // The primary type tags the struct as a surface object for the model.
            output.ModelObject.Type.PrimaryType = ModelObjectType;
            output.Class = Class;
            output.Name = Name;
            output.Type = Type;
            // This reads the field, not the Father property, so the lazy lookup is not triggered.
            // A father that was never set or read leaves RelatedObjectId unset.
            if (father != null)
            {
                output.RelatedObjectId = father.Identifier.ID;
            }
            output.CreateHoles = CreateHoles;
        }

        internal void FromStruct(ref dotSurfaceObject_t input)
        {
            base.FromStruct(ref input.ModelObject);
            // Only the first mesh of the converted result is kept; Polymesh becomes null when the
            // conversion yields none.
            Polymesh = GarlaDor.Model.Polymesh.Convert(ref input.Polymesh).FirstOrDefault();
            Class = input.Class;
            Name = input.Name;
            Type = input.Type;

            var model = new Model();
            var identifier = new Identifier(input.RelatedObjectId);
            // The father is re-selected from RelatedObjectId on every read, replacing any father
            // cached earlier.
            father = model.SelectModelObject(identifier);

            CreateHoles = input.CreateHoles;
        }

        /// <summary>
        /// Inserts a SurfaceObject into the Model.
        /// </summary>
        /// <param name="surface"></param>
        /// <returns>int identifier, 0 if invalid object</returns>
        protected int CreateInstanceDelegate(ref dotSurfaceObject_t surface)
        {
            return DelegateProxy.Delegate.ExportCreateSurfaceObject(ref surface);
        }

        /// <summary>
        /// Selects a SurfaceObject from the Model based on its ID of the surface object.
        /// </summary>
        /// <param name="surface"></param>
        /// <returns>int identifier, 0 if invalid object</returns>
        protected int SelectInstanceDelegate(ref dotSurfaceObject_t surface)
        {
            return DelegateProxy.Delegate.ExportSelectSurfaceObject(ref surface);
        }

        /// <summary>
        /// Modifies an existing SurfaceObject
        /// </summary>
        /// <param name="surface"></param>
        /// <returns>int identifier, 0 if invalid object</returns>
        protected int ModifyInstanceDelegate(ref dotSurfaceObject_t surface)
        {
            return DelegateProxy.Delegate.ExportModifySurfaceObject(ref surface);
        }
    }
}
