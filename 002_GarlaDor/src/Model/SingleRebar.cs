using System;
using System.Linq;
using GarlaDor.ModelInternal;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
    /// <summary>
    /// Represents a single rebar
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("26E88B0E-16E4-4CDB-BA2D-761364C48328")]
    public sealed class SingleRebar : Reinforcement
    {
        /// <summary>
        /// The setters do no null checks. Insert, Modify and Delete refuse to run when a required
        /// member is null.
        /// </summary>
        private RebarHookData _StartHook;
        private RebarHookData _EndHook;
        private Polygon _Polygon;

        /// <summary>
        /// Gets/sets the reinforcement size
        /// </summary>
        public string Size
        {
            // This reads and writes the base _Size, which ToStruct sends for every operation.
            get
            {
                return this._Size;
            }
            set
            {
                this._Size = value;
            }
        }

        /// <summary>
        /// Gets/sets the reinforcement Start Hook
        /// </summary>
        public RebarHookData StartHook
        {
            get
            {
                return this._StartHook;
            }
            set
            {
                this._StartHook = value;
            }
        }

        /// <summary>
        /// Gets/sets the reinforcement End Hook
        /// </summary>
        public RebarHookData EndHook
        {
            get
            {
                return this._EndHook;
            }
            set
            {
                this._EndHook = value;
            }
        }

        /// <summary>
        /// Gets/sets the reinforcement Polygon
        /// </summary>
        public Polygon Polygon
        {
            get
            {
                return this._Polygon;
            }
            set
            {
                this._Polygon = value;
            }
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public SingleRebar()
            : base()
        {
            StartHook = new RebarHookData();
            EndHook = new RebarHookData();
            this.Polygon = new Polygon();
        }

        /// <summary>
        /// Insert a Reinforcement
        /// </summary>
        /// <returns>False if has been an error during the operation</returns>
        public override bool Insert()
        {
            bool returnValue = false;

            // Insert only checks for nulls. Size and Grade are not validated here, unlike in
            // Modify.
            if (Father != null && StartHook != null && EndHook != null && this.Polygon != null)
            {
                returnValue = CreateInstance();
            }

            return returnValue;
        }

        /// <summary>
        /// Selects a single rebar from the model
        /// </summary>
        /// <returns>False if any error during the operation</returns>
        public override bool Select()
        {
            bool returnValue = false;

            if (this.Identifier.IsValid())
            {
                returnValue = SelectInstance();
            }

            return returnValue;
        }

        /// <summary>
        /// Modifies the already inserted single rebar
        /// </summary>
        /// <returns>False if any error during the operation</returns>
        public override bool Modify()
        {
            bool returnValue = false;

            // Size and Grade must be non-null, since Length is read directly. Empty strings and
            // "0" are rejected before any native call.
            if (Father != null && this.Identifier.IsValid() && this.Size.Length > 0 && this.Size != "0" && this.Grade.Length > 0 && this.Grade != "0" && StartHook != null && EndHook != null && this.Polygon != null)
            {
                returnValue = ModifyInstance();
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes the already inserted rebar
        /// </summary>
        /// <returns>False if any error during the operation</returns>
        public override bool Delete()
        {
            bool returnValue = false;

            if (Father != null && this.Identifier.IsValid())
            {
                returnValue = DeleteInstance();
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the rebars parents RebarSet if the single rebar is assembled into RebarSet, null otherwise.
        /// </summary>
        /// <returns>Rebar set if the single rebar is assembled into rebar set otherwise null</returns>
        public RebarSet GetRebarSet()
        {
            RebarSet rebarSet = null;

            //Valid Identifier ?
            if (this.Identifier.IsValid())
            {
              // The native call returns 0 when the rebar is in no set. A nonzero ID is selected
              // from the model, and the as-cast gives null if that object is not a RebarSet.
              int returnValue = DelegateProxy.Delegate.ExportSingleRebarGetRebarSet(this.Identifier.ID);

              //Valid rebar set id returned ?
              if (returnValue != 0)
                    rebarSet = new Model().SelectModelObject(new Identifier(returnValue)) as RebarSet;
            }

            return rebarSet;
        }

        /// <summary>
        /// Creates the model representation of the CreateInstance object
        /// </summary>
        private bool CreateInstance()
        {
            bool returnValue = false;

          
            // The module check runs before any data is built or sent.
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.SINGLEREBAR);

            dotSingleRebar_t structSingleRebar = new dotSingleRebar_t();

            this.ToStruct(ref structSingleRebar);

            if (DelegateProxy.Delegate.ExportCreateSingleRebar(ref structSingleRebar) > 0)
            {
                // Only the base fields and hooks are read back, so Polygon keeps the points that
                // were sent.
                base.FromStruct(ref structSingleRebar.Reinforcement);
                this.StartHook.FromStruct(ref structSingleRebar.StartHook);
                this.EndHook.FromStruct(ref structSingleRebar.EndHook);
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Modifies the model representation of the ModifyInstance object
        /// </summary>
        private bool ModifyInstance()
        {
            bool returnValue = false;

            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.SINGLEREBAR);

            dotSingleRebar_t structSingleRebar = new dotSingleRebar_t();

            this.ToStruct(ref structSingleRebar);

            if (DelegateProxy.Delegate.ExportModifySingleRebar(ref structSingleRebar) > 0)
            {
                base.FromStruct(ref structSingleRebar.Reinforcement);
                this.StartHook.FromStruct(ref structSingleRebar.StartHook);
                this.EndHook.FromStruct(ref structSingleRebar.EndHook);
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Selects the model representation of the SelectInstance object
        /// </summary>
        private bool SelectInstance()
        {
            bool returnValue = false;
            // Construct a struct and set members to the values of the corresponding C# fields and properties
            dotSingleRebar_t structSingleRebar = new dotSingleRebar_t();
            // The current data, including the identifier, is sent first. On success the full
            // FromStruct overwrites every field, polygon included.
            this.ToStruct(ref structSingleRebar);

            if (DelegateProxy.Delegate.ExportSelectSingleRebar(ref structSingleRebar) > 0)
            {
                returnValue = true;
                this.FromStruct(ref structSingleRebar);
            }

            return returnValue;
        }

        internal void ToStruct(ref dotSingleRebar_t P)
        {
            // The struct is tagged as a single rebar before the base fields are filled.
            P.Reinforcement.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.SINGLEREBAR;

            base.ToStruct(ref P.Reinforcement);

            this.StartHook.ToStruct(ref P.StartHook);

            this.EndHook.ToStruct(ref P.EndHook);

            // Up to 99 points travel inline. Above that, only the count goes in the struct and the
            // points go through ListExporter, so 120 points give nPoints 120 plus an exported
            // list. A failed export throws ArgumentException.
            if (this.Polygon.Points.Count <= 99)
            {
                this.Polygon.ToStruct(ref P.Polygon);
            }
            else
            {
                PointList polList = new PointList();
                foreach (Point point in Polygon.Points)
                {
                    polList.Add(point);
                }

                // Store the correct number of points then use a list to transfer the
                // points. Note that more data comes in P than just the number of coordinates.
                // That is information about start and end flags and if there are arc data or not.
                P.Polygon.nPoints = polList.Count;

                if (!ListExporter.ExportPointList(polList))
                {
                    throw new System.ArgumentException("Incorrect Rebar Polygon");
                }
            }
        }

        internal void FromStruct(ref dotSingleRebar_t P)
        {
            base.FromStruct(ref P.Reinforcement);

            this.StartHook.FromStruct(ref P.StartHook);

            this.EndHook.FromStruct(ref P.EndHook);

            // This mirrors ToStruct: above 99 points the polygon is rebuilt from the imported
            // list, replacing the existing points.
            if (P.Polygon.nPoints <= 99)
            {
                this.Polygon.FromStruct(ref P.Polygon);
            }
            else
            {
                this.Polygon.Points.Clear();

                // Use a list to transfer the points. Note that more data comes in P than
                // just the number of coordinates. That is information about start and
                // end flags and if there are arc data or not.
                PointList polList = new PointList();
                if (!ListExporter.ImportPointList(polList))
                {
                    throw new System.ArgumentException("Incorrect Rebar Polygon");
                }

                foreach (Point point in polList)
                {
                    this.Polygon.Points.Add(point);
                }
            }
        }
    }
}
