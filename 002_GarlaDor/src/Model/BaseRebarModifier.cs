namespace GarlaDor.Model
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Geometry3d;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// The BaseRebarModifier class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0096D10C-53EA-476C-9B13-71E0E05313E7")]
    public abstract class BaseRebarModifier : ModelObject
    {
        /// <summary>
        /// Database interface methods
        /// </summary>
        protected abstract bool SelectInstance();

        /// <summary>
        /// Database interface methods
        /// </summary>
        protected abstract bool ModifyInstance();

        /// <summary>
        /// Database interface methods
        /// </summary>
        protected abstract bool CreateInstance();

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseRebarModifier"/> class.
        /// </summary>
        protected BaseRebarModifier()
        {
            // A new modifier has no parent rebar set, so Insert and Modify return false until
            // Father is set. Curve starts as a new Contour so that FromStruct can fill it in
            // place.
            Father = null;
            this.Curve = new Contour();
            this.BarsAffected = BarsAffectedEnum.ALL_BARS;
            this.FirstAffectedBar = 0;
            this.FollowEdges = false;
            OrderNumber = 0;
        }

        /// <summary>
        /// Gets or sets the father.
        /// </summary>
        /// <value>
        /// The father.
        /// </value>
        public RebarSet Father { get; set; }

        /// <summary>
        /// Gets or sets the curve.
        /// </summary>
        /// <value>
        /// The curve.
        /// </value>
        public Contour Curve { get; set; }

        /// <summary>
        /// Gets or sets the bars affected.
        /// </summary>
        /// <value>
        /// The bars affected.
        /// </value>
        public BarsAffectedEnum BarsAffected { get; set; }

        /// <summary>
        /// Gets or sets the first affected bar.
        /// </summary>
        /// <value>
        /// The first affected bar.
        /// </value>
        public int FirstAffectedBar { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [follow edges].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [follow edges]; otherwise, <c>false</c>.
        /// </value>
        public bool FollowEdges { get; set; }

        /// <summary>
        /// Not settable from outside. A new modifier sends 0, and a selected one sends back the
        /// value the host returned.
        /// </summary>
        private int OrderNumber { get; set; }
        // -- Public members -----------------------------------------------

        /// <summary>
        /// Inserts this instance.
        /// </summary>
        /// <returns>True if valid.</returns>
        public override bool Insert()
        {
            bool success = false;
            // A modifier cannot be created without the rebar set it belongs to.
            if (Father != null)
            {
                success = CreateInstance();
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
            // Modify needs both a parent and an identifier, while Delete and Select need only the
            // identifier.
            if (Father != null && Identifier.IsValid())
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
        // -- Protected members --------------------------

        /// <summary>
        /// Converts to struct.
        /// </summary>
        /// <param name="dotStrip">The dot strip.</param>
        protected void ToStruct(ref dotRebarStrip_t dotStrip)
        {
            base.ToStruct(ref dotStrip.ModelObject);
            // Father must not be null here, because its Identifier is dereferenced.
            dotStrip.FatherId.ToStruct(Father.Identifier);
            this.Curve.ToStruct(ref dotStrip.Curve);
            // BarsAffected is sent as its explicit integer value, from 0 for ALL_BARS up to 3 for
            // EVERY_FOURTH_BAR.
            dotStrip.BarsAffected = (int)this.BarsAffected;
            dotStrip.FirstAffectedBar = this.FirstAffectedBar;
            dotStrip.FollowEdges = this.FollowEdges ? 1 : 0;
            dotStrip.ApplyOrderNumber = this.OrderNumber;
        }

        /// <summary>
        /// Converts from struct.
        /// </summary>
        /// <param name="dotStrip">The dot strip.</param>
        protected void FromStruct(ref dotRebarStrip_t dotStrip)
        {
            base.FromStruct(ref dotStrip.ModelObject);
            Identifier fatherId = new Identifier();
            dotStrip.FatherId.FromStruct(fatherId);
            // The parent is looked up in the current model. If nothing is found, or the object is
            // not a RebarSet, Father becomes null and a later Modify returns false.
            this.Father = (new Model().SelectModelObject(fatherId)) as RebarSet;

            // Curve is filled in place, so it must not be null at this point.
            this.Curve.FromStruct(ref dotStrip.Curve);
            this.BarsAffected = (BarsAffectedEnum)dotStrip.BarsAffected;
            this.FirstAffectedBar = dotStrip.FirstAffectedBar;
            // Any non-zero value from the host reads as true.
            this.FollowEdges = dotStrip.FollowEdges != 0;
            this.OrderNumber = dotStrip.ApplyOrderNumber;
        }
        // enums -------------------------------------------

        /// <summary>
        /// Describes the AffectedRebarEnum<see cref="BaseRebarModifier"/>.
        /// </summary>
        public enum AffectedRebarEnum
        {
            /// <summary>
            /// Start end of the rebar.
            /// </summary>
            START = 0,

            /// <summary>
            /// The end end of the rebar.
            /// </summary>
            END = 1,
            
            /// <summary>
            /// Either end of the rebar.
            /// </summary>
            EITHER = 2
        }

        /// <summary>
        /// Describes the BarsAffectedEnum<see cref="BaseRebarModifier"/>.
        /// </summary>
        public enum BarsAffectedEnum
        {
            /// <summary>
            /// All the bars.
            /// </summary>
            ALL_BARS = 0,

            /// <summary>
            /// Every second bar.
            /// </summary>
            EVERY_SECOND_BAR = 1,

            /// <summary>
            /// Every third bar.
            /// </summary>
            EVERY_THIRD_BAR = 2,

            /// <summary>
            /// Every fourth bar.
            /// </summary>
            EVERY_FOURTH_BAR = 3,
        }
    }
}
