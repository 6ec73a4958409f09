/*
 * A named model object that is saved and loaded by copying its fields into a dotTaskWorktype_t and
 * passing that struct to the matching create, select or modify export call on
 * DelegateProxy.Delegate. Select, Modify and Delete run only when Identifier is valid, while
 * Insert has no such check. After a successful create, the new identifier is copied back from the
 * struct. After a successful select, the whole struct is read back through FromStruct. Each
 * operation returns true only when the export call returns a positive value.
 */
namespace GarlaDor.Model
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// The TaskWorktype class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("53C1FA60-E195-4DF2-8014-3F5A3D1ACC11")]
    public sealed class TaskWorktype : ModelObject
    {
        private string _Name;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskWorktype"/> class.
        /// </summary>
        public TaskWorktype()
        {
            // Name starts as an empty string rather than null, so ToStruct passes an empty string
            // for a new object.
            Name = "";
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get => _Name; set => _Name = value; }
        // -- Inherited members --------------------------

        /// <summary>
        /// Inserts this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Insert()
        {
            return CreateInstance();
        }

        /// <summary>
        /// Selects this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Select()
        {
            bool success = false;

            if (Identifier.IsValid())
            {
                success = SelectInstance();
            }

            return success;
        }

        /// <summary>
        /// Modifies this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Modify()
        {
            bool success = false;

            if (Identifier.IsValid())
            {
                success = ModifyInstance();
            }

            return success;
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Delete()
        {
            bool success = false;

            if (Identifier.IsValid())
            {
                success = DeleteInstance();
            }

            return success;
        }
        // -- Private members --------------------------

        private bool CreateInstance()
        {
            bool success = false;

            dotTaskWorktype_t structure = new dotTaskWorktype_t();
            ToStruct(ref structure);

            // Only a positive result counts as success, and only then is the new identifier
            // written back into Identifier; on failure Identifier keeps its prior value.
            if (DelegateProxy.Delegate.ExportCreateTaskWorktype(ref structure) > 0)
            {
                success = true;
                structure.ModelObject.Object.Identifier.FromStruct(Identifier);
            }

            return success;
        }

        private bool SelectInstance()
        {
            bool success = false;

            dotTaskWorktype_t structure = new dotTaskWorktype_t();
            // The struct is filled first so the export call receives this object's identifier to
            // look up; the reply then overwrites Name and the base fields through FromStruct.
            ToStruct(ref structure);
            if (DelegateProxy.Delegate.ExportSelectTaskWorktype(ref structure) > 0)
            {
                success = true;
                FromStruct(ref structure);
            }
            return success;
        }

        private bool ModifyInstance()
        {
            bool success = false;

            dotTaskWorktype_t structure = new dotTaskWorktype_t();
            ToStruct(ref structure);
            if (DelegateProxy.Delegate.ExportModifyTaskWorktype(ref structure) > 0)
            {
                success = true;
            }
            return success;
        }

        internal void ToStruct(ref dotTaskWorktype_t P)
        {
            base.ToStruct(ref P.ModelObject);
            // The primary type is set after base.ToStruct so that the struct is marked as a task
            // worktype whatever the base wrote there.
            P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.TASK_WORKTYPE;

            P.aName = Name;
        }

        internal void FromStruct(ref dotTaskWorktype_t P)
        {
            base.FromStruct(ref P.ModelObject);

            Name = P.aName;
        }
    }
}
