namespace GarlaDor.Model
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// The TaskDependency class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2AA36B4D-E920-4902-9E68-3A3BBF3C8C83")]
    public sealed class TaskDependency : ModelObject
    {
        private int _Lag;
        private bool _Local;
        private Task _Primary;
        private Task _Secondary;
        private DependencyTypeEnum _DependencyType;

        /// <summary>
        /// Gets or sets the lag.
        /// </summary>
        public int Lag { get => _Lag; set => _Lag = value; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TaskDependency"/> is local.
        /// </summary>
        public bool Local { get => _Local; set => _Local = value; }

        /// <summary>
        /// Gets or sets the primary.
        /// </summary>
        public Task Primary { get => _Primary; set => _Primary = value; }

        /// <summary>
        /// Gets or sets the secondary.
        /// </summary>
        public Task Secondary { get => _Secondary; set => _Secondary = value; }

        /// <summary>
        /// Gets or sets the type of the dependency.
        /// </summary>
        public DependencyTypeEnum DependencyType { get => _DependencyType; set => _DependencyType = value; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskDependency"/> class.
        /// </summary>
        public TaskDependency()
        {
            // The default tasks are only placeholders. Insert and Modify call the host only once
            // both tasks have valid identifiers.
            Primary = new Task();
            Secondary = new Task();
            DependencyType = DependencyTypeEnum.FINISH_TO_FINISH;
            Lag = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskDependency"/> class.
        /// </summary>
        /// <param name="primary">The primary.</param>
        /// <param name="secondary">The secondary.</param>
        public TaskDependency(Task primary, Task secondary)
        {
            // Tasks are stored as given. A null task makes Insert, Modify and ToStruct throw when
            // they read its Identifier.
            Primary = primary;
            Secondary = secondary;
            DependencyType = DependencyTypeEnum.FINISH_TO_FINISH;
            Lag = 0;
        }

        /// <summary>
        /// Inserts this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Insert()
        {
            bool success = false;

            // Both tasks must already be in the model with valid identifiers. Otherwise false is
            // returned and the host is not called.
            if (Primary.Identifier.IsValid() && Secondary.Identifier.IsValid())
            {
                success = CreateInstance();
            }
            return success;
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

            // Unlike Insert, Modify also requires the dependency's own identifier.
            if (Identifier.IsValid() && Primary.Identifier.IsValid() && Secondary.Identifier.IsValid())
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

            dotTaskDependency_t structure = new dotTaskDependency_t();
            ToStruct(ref structure);

            if (DelegateProxy.Delegate.ExportCreateTaskDependency(ref structure) > 0)
            {
                success = true;
                structure.ModelObject.Object.Identifier.FromStruct(Identifier);
            }

            return success;
        }

        private bool SelectInstance()
        {
            bool success = false;

            dotTaskDependency_t structure = new dotTaskDependency_t();
            ToStruct(ref structure);
            if (DelegateProxy.Delegate.ExportSelectTaskDependency(ref structure) > 0)
            {
                success = true;
                FromStruct(ref structure);
            }
            return success;
        }

        private bool ModifyInstance()
        {
            bool success = false;

            dotTaskDependency_t structure = new dotTaskDependency_t();
            ToStruct(ref structure);
            if (DelegateProxy.Delegate.ExportModifyTaskDependency(ref structure) > 0)
            {
                success = true;
            }
            return success;
        }

        internal void ToStruct(ref dotTaskDependency_t P)
        {
            base.ToStruct(ref P.ModelObject);
            P.ModelObject.Type.PrimaryType = ModelObjectEnum.TASK_DEPENDENCY;

            // Only the task identifiers are sent. The other task fields are not part of the
            // dependency.
            P.PrimaryId = Primary.Identifier.ID;
            P.SecondaryId = Secondary.Identifier.ID;
            // DependencyType is sent as its position in DependencyTypeEnum, from FINISH_TO_FINISH
            // = 0 to START_TO_START = 3, so the enum order must not change.
            P.Type = Convert.ToInt32(DependencyType);
            P.Lag = Convert.ToInt32(Lag);
            P.Local = Local ? 1 : 0;
        }

        internal void FromStruct(ref dotTaskDependency_t P)
        {
            base.FromStruct(ref P.ModelObject);

            // Replaces the tasks with new Task objects that carry only the identifiers. Their
            // names and dates stay at the identifier-constructor defaults until each task is
            // selected.
            Primary = new Task(new Identifier(P.PrimaryId));
            Secondary = new Task(new Identifier(P.SecondaryId));
            // The integer is cast without a range check, so an unknown value from the host becomes
            // an undefined enum value.
            DependencyType = (DependencyTypeEnum)P.Type;
            Lag = P.Lag;
            Local = P.Local == 1;
        }

        /// <summary>
        /// Describes the DependencyType <see cref="TaskDependency"/>.
        /// </summary>
        public enum DependencyTypeEnum
        {
            /// <summary>
            /// Finish to finish dependency.
            /// </summary>
            FINISH_TO_FINISH,
            /// <summary>
            /// Finish to start dependency.
            /// </summary>
            FINISH_TO_START,
            /// <summary>
            /// Start to finish dependency.
            /// </summary>
            START_TO_FINISH,
            /// <summary>
            /// Start to start dependency.
            /// </summary>
            START_TO_START
        }
    }
}
