namespace GarlaDor.Model
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// The Task class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A6CD01A6-CEF7-4408-96CF-422F7A6F8053")]
    public sealed class Task : ModelObject
    {
        private string _Name;
        /// <summary>
        /// Largest number of object IDs sent to the host in one attach or detach call. Longer lists
        /// are split into batches of this size.
        /// </summary>
        internal const int SELECT_MAX_SIZE = 100;
        private int _Completeness;
        private bool _Critical;
        private bool _Local;
        private HierarchicObject _Scenario;
        private string _Description;
        private string _Url;
        private DateTime _PlannedStartDate;
        private DateTime _PlannedEndDate;
        private double _PlannedWorkAmount;
        private DateTime _ActualStartDate;
        private DateTime _ActualEndDate;
        private double _ActualWorkAmount;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get => _Name; set => _Name = value; }

        /// <summary>
        /// Gets or sets the completeness.
        /// </summary>
        public int Completeness { get => _Completeness; set => _Completeness = value; }

        /// <summary>
        /// Gets or sets a value indicating whether it (Critical) is critical.
        /// </summary>
        public bool Critical { get => _Critical; set => _Critical = value; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Task"/> is local.
        /// </summary>
        public bool Local { get => _Local; set => _Local = value; }

        /// <summary>
        /// Gets or sets the scenario.
        /// </summary>
        public HierarchicObject Scenario { get => _Scenario; set => _Scenario = value; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get => _Description; set => _Description = value; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        public string Url { get => _Url; set => _Url = value; }

        /// <summary>
        /// Gets or sets the planned start date.
        /// </summary>
        public DateTime PlannedStartDate { get => _PlannedStartDate; set => _PlannedStartDate = value; }

        /// <summary>
        /// Gets or sets the planned end date.
        /// </summary>
        public DateTime PlannedEndDate { get => _PlannedEndDate; set => _PlannedEndDate = value; }

        /// <summary>
        /// Gets or sets the planned amount of work measured in man-days.
        /// </summary>
        public double PlannedWorkAmount
        {
            get => _PlannedWorkAmount;
            set
            {
                // Zero, negative and NaN amounts are all stored as 0, so the value sent to the
                // host is never negative. For example, -2.5 becomes 0.
                if (value > 0.0)
                {
                    _PlannedWorkAmount = value;
                }
                else
                {
                    _PlannedWorkAmount = 0.0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the actual start date.
        /// </summary>
        public DateTime ActualStartDate { get => _ActualStartDate; set => _ActualStartDate = value; }

        /// <summary>
        /// Gets or sets the actual end date.
        /// </summary>
        public DateTime ActualEndDate { get => _ActualEndDate; set => _ActualEndDate = value; }

        /// <summary>
        /// Gets or sets the amount of work measured in man-days.
        /// </summary>
        public double ActualWorkAmount
        {
            get => _ActualWorkAmount;
            set
            {
                // Same clamping as PlannedWorkAmount: anything not above 0, NaN included, is
                // stored as 0.
                if (value > 0.0)
                {
                    _ActualWorkAmount = value;
                }
                else
                {
                    _ActualWorkAmount = 0.0;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Task"/> class.
        /// </summary>
        public Task()
        {
            Name = "";
            Completeness = 0;
            Critical = false;
            Local = true;
            Scenario = null;
            Description = "";
            Url = "";

            // A new task is planned from today to tomorrow. The actual dates are DateTime(0),
            // which lies before DATETIME_EPOCH, so ToStruct sends them as 0.
            PlannedStartDate = DateTime.Today;
            PlannedEndDate = DateTime.Today.AddDays(1);
            ActualStartDate = new DateTime(0);
            ActualEndDate = new DateTime(0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Task"/> class.
        /// </summary>
        /// <param name="ID">The ID.</param>
        public Task(Identifier ID)
        {
            // Throws before any field is set. All dates are DateTime(0), which ToStruct sends as
            // 0; a Select then overwrites them from the host.
            if (ID == null)
                throw new ArgumentNullException("ID");

            Identifier = ID;
            Name = "";
            Completeness = 0;
            Critical = false;
            Local = true;
            Scenario = null;
            Description = "";
            Url = "";

            PlannedStartDate = new DateTime(0);
            PlannedEndDate = new DateTime(0);
            ActualStartDate = new DateTime(0);
            ActualEndDate = new DateTime(0);
        }
        // -- Inherited members --------------------------

        /// <summary>
        /// Inserts this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Insert()
        {
            // Insert needs no valid identifier. The host assigns one and CreateInstance copies it
            // back.
            return CreateInstance();
        }

        /// <summary>
        /// Selects this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Select()
        {
            bool success = false;

            // Select, Modify and Delete return false without calling the host while the identifier
            // is not valid.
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

        /// <summary>
        /// Adds the objects to task.
        /// </summary>
        /// <param name="ModelObjects">The model objects.</param>
        /// <returns>True if valid.</returns>
        public bool AddObjectsToTask(ArrayList ModelObjects)
        {
            bool success = false;
            // An empty list returns false without calling the host. The list itself must not be
            // null, because Count is read before DoAttachObjectsToTask checks for null.
            if (ModelObjects.Count > 0)
            {
                success = DoAttachObjectsToTask(ModelObjects, true);
            }
            return success;
        }

        /// <summary>
        /// Removes the objects from task.
        /// </summary>
        /// <param name="ModelObjects">The model objects. (ArrayList)</param>
        /// <returns>true if valid</returns>
        public bool RemoveObjectsFromTask(ArrayList ModelObjects)
        {
            bool success = false;
            if (ModelObjects.Count > 0)
            {
                success = DoAttachObjectsToTask(ModelObjects, false);
            }
            return success;
        }

        /// <summary>
        /// Gets the fathers.
        /// </summary>
        /// <returns>ModelObjectEnumerator</returns>
        public ModelObjectEnumerator GetFathers()
        {
            // Returns null, not an empty enumerator, while the task has no valid identifier, so
            // callers must check the result.
            if (Identifier.IsValid())
            {
                return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS, ModelObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN, this);
            }
            return null;
        }

        /// <summary>
        /// Gets the dependencies.
        /// </summary>
        /// <returns>Returns the model objects that have connection to the task</returns>
        public ModelObjectEnumerator GetDependencies()
        {
            // Same rule as GetFathers: the result is null without a valid identifier.
            if (Identifier.IsValid())
            {
                return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.CONNECTED_DEPENDENCIES, ModelObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN, this);
            }
            return null;
        }

        /// <summary>
        /// Gets all tasks of selected objects.
        /// </summary>
        /// <returns>The ModelObjectEnumerator of the tasks which are related to the selected objects</returns>
        public static ModelObjectEnumerator GetAllTasksOfSelectedObjects()
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.TASKS_OF_SELECTED_OBJECTS);
        }
        // -- Private members --------------------------
        private bool CreateInstance()
        {
            bool success = false;

            dotTask_t structure = new dotTask_t();
            ToStruct(ref structure);

            if (DelegateProxy.Delegate.ExportCreateTask(ref structure) > 0)
            {
                success = true;
                // Copies the identifier the host assigned into this object's Identifier. On
                // failure the identifier is left unchanged.
                structure.ModelObject.Object.Identifier.FromStruct(Identifier);
            }

            return success;
        }

        private bool SelectInstance()
        {
            bool success = false;

            dotTask_t structure = new dotTask_t();
            ToStruct(ref structure);
            if (DelegateProxy.Delegate.ExportSelectTask(ref structure) > 0)
            {
                success = true;
                FromStruct(ref structure);
            }
            return success;
        }

        private bool ModifyInstance()
        {
            dotTask_t structure = new dotTask_t();
            ToStruct(ref structure);
            return DelegateProxy.Delegate.ExportModifyTask(ref structure) > 0;
        }

        internal void ToStruct(ref dotTask_t P)
        {
            base.ToStruct(ref P.ModelObject);
            P.ModelObject.Type.PrimaryType = ModelObjectEnum.TASK;

            P.aName = _Name;

            P.Completeness = Convert.ToInt32(_Completeness);
            P.Critical = _Critical ? 1 : 0;
            P.Local = _Local ? 1 : 0;
            
            // With no scenario, the struct field keeps its default value.
            if(_Scenario != null)
                P.Scenario = _Scenario.Identifier.ID;

            P.aDescription = _Description;
            P.aUrl = _Url;

            P.PlannedWorkAmount = _PlannedWorkAmount;
            P.ActualWorkAmount = _ActualWorkAmount;

            // All four dates default to 0, which is also how any date at or before DATETIME_EPOCH
            // is sent.
            P.PlannedStartDate = P.PlannedEndDate = P.ActualStartDate = P.ActualEndDate = 0;

            // Dates go to the host as whole seconds since 1970-01-01, rounded by Convert.ToUInt32.
            // For example, 1970-01-02 00:00 becomes 86400. A date beyond the UInt32 range throws
            // OverflowException.
            if (PlannedStartDate > DATETIME_EPOCH) P.PlannedStartDate = Convert.ToUInt32((_PlannedStartDate - DATETIME_EPOCH).TotalSeconds);
            if (PlannedEndDate > DATETIME_EPOCH) P.PlannedEndDate = Convert.ToUInt32((_PlannedEndDate - DATETIME_EPOCH).TotalSeconds);
            if (ActualStartDate > DATETIME_EPOCH) P.ActualStartDate = Convert.ToUInt32((_ActualStartDate - DATETIME_EPOCH).TotalSeconds);
            if (ActualEndDate > DATETIME_EPOCH) P.ActualEndDate = Convert.ToUInt32((_ActualEndDate - DATETIME_EPOCH).TotalSeconds);
        }

        internal void FromStruct(ref dotTask_t P)
        {
            Model md = new Model();
            base.FromStruct(ref P.ModelObject);

            _Name = P.aName;
            _Completeness = P.Completeness;
            _Critical = P.Critical == 1;
            _Local = P.Local == 1;
            _Description = P.aDescription;
            _Url = P.aUrl;
            // A scenario ID of 0 or less leaves the current _Scenario as it is.
            if (P.Scenario > 0)
            {
                Identifier i = new Identifier();
                i.ID = P.Scenario;
                _Scenario = (HierarchicObject)ModelObjectFactory.GetCorrectInstance(md, i);
            }
            _PlannedWorkAmount = P.PlannedWorkAmount;
            _ActualWorkAmount = P.ActualWorkAmount;
            // Each date is rebuilt from the epoch, so a 0 from the host reads back as 1970-01-01
            // rather than as DateTime(0).
            _PlannedStartDate = DATETIME_EPOCH;
            _PlannedStartDate = _PlannedStartDate.AddSeconds(P.PlannedStartDate);
            _PlannedEndDate = DATETIME_EPOCH;
            _PlannedEndDate = _PlannedEndDate.AddSeconds(P.PlannedEndDate);
            _ActualStartDate = DATETIME_EPOCH;
            _ActualStartDate = _ActualStartDate.AddSeconds(P.ActualStartDate);
            _ActualEndDate = DATETIME_EPOCH;
            _ActualEndDate = _ActualEndDate.AddSeconds(P.ActualEndDate);
        }

        /// <summary>
        /// Sends the object IDs in batches of SELECT_MAX_SIZE and skips entries that are not a
        /// ModelObject. For example, 250 objects give calls of 100, 100 and 50. A failed batch
        /// stops the loop, the final call is not made, and false is returned.
        /// </summary>
        internal bool DoAttachObjectsToTask(ArrayList ModelObjects, bool Attach)
        {
            if (ModelObjects == null) return false;
            bool success = true;
            int nObjects = 0;

            dotTaskObjectAttacher_t Parameters = new dotTaskObjectAttacher_t();

            base.ToStruct(ref Parameters.ModelObject);

            Parameters.aObjects = new int[SELECT_MAX_SIZE];

            Parameters.nObjects = 0;

            Parameters.Functionality = Attach ? Convert.ToInt32(FunctionalityEnum.ATTACH_TO_TASK) : Convert.ToInt32(FunctionalityEnum.DETACH_FROM_TASK);

            ICDelegate dele = DelegateProxy.Delegate;
            for (int i = 0; i < ModelObjects.Count && success; i++)
            {
                ModelObject Object = ModelObjects[i] as ModelObject;
                if (Object == null)
                {
                    continue;
                }

                // aObjects is not cleared between batches. Only the first nObjects entries belong
                // to the current batch.
                Parameters.aObjects[nObjects] = Object.Identifier.ID;
                Parameters.nObjects++;
                nObjects++;

                if (nObjects == SELECT_MAX_SIZE)
                {
                    success = dele.ExportTaskObjectAttach(ref Parameters) > 0;
                    // The struct is passed to the host by reference, so the count and the
                    // functionality are set again before the next batch is filled.
                    nObjects = 0;
                    Parameters.nObjects = 0;
                    Parameters.Functionality = Attach ? Convert.ToInt32(FunctionalityEnum.ATTACH_TO_TASK) : Convert.ToInt32(FunctionalityEnum.DETACH_FROM_TASK);
                }
            }

            // Handle rest of the objects
            success = success && (dele.ExportTaskObjectAttach(ref Parameters) > 0);

            return success;

        }

        /// <summary>
        /// Reference point for the seconds-based dates exchanged with the host.
        /// </summary>
        internal static readonly DateTime DATETIME_EPOCH = new DateTime(1970, 1, 1);

        /// <summary>
        /// The host receives these as integers (ATTACH_TO_TASK = 0, DETACH_FROM_TASK = 1), so their
        /// order must not change.
        /// </summary>
        internal enum FunctionalityEnum
        {
            ATTACH_TO_TASK,
            DETACH_FROM_TASK
        }
    }
}
