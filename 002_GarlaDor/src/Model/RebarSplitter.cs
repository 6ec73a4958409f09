/*
 * Models a rebar splitter: stagger and split settings plus Lapping and Cranking parameter objects,
 * on top of BaseRebarModifier. Create, modify and select each go through one dotRebarSplitter_t,
 * and an exported call result above 0 counts as success. ToStruct fills the base strip part first
 * and then the splitter fields. Select sends only the identifier's ID and, on success, copies
 * everything back with FromStruct. GetAffectedBars lists the rebars connected to this splitter,
 * for the chosen end.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    // RebarSplitter.cs
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5551D2E3-42E7-4960-8E85-79D39AFC5F11")]
    public class RebarSplitter : BaseRebarModifier
    {
        #region RebarSplitter.StaggerTypeEnum enum

        /// <summary>
        /// Cast to int into dotStrip.StaggerType and cast back in FromStruct, so the numbers must
        /// stay as they are for stored data to round-trip.
        /// </summary>
        public enum StaggerTypeEnum : int
        {
            NO_STAGGER = 0,
            STAGGER_LEFT = 1,
            STAGGER_RIGHT = 2,
            STAGGER_MIDDLE = 3,
        }
        #endregion

        #region RebarSplitter.SplitTypeEnum enum

        /// <summary>
        /// Cast to int into dotStrip.SplitType.
        /// </summary>
        public enum SplitTypeEnum : int
        {
            LAPPING = 0,
            CRANKING = 1,
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Lapping and Cranking are created here so ToStruct and FromStruct have objects to fill;
        /// if a caller sets either to null, that part is skipped in both directions.
        /// </summary>
        public RebarSplitter()
        {
            StaggerType = StaggerTypeEnum.NO_STAGGER;
            StaggerOffset = 0.0;
            SplitOffset = 0.0;
            SplitType = SplitTypeEnum.LAPPING;
            Lapping = new RebarLapping();
            Cranking = new RebarCranking();
        }
        #endregion

        #region Properties

        /// <summary>
        /// StaggerType defines the "left or right placement" of Split or simple stagger with no split.
        /// </summary>
        public StaggerTypeEnum StaggerType { get; set; }

        /// <summary>
        /// StaggerOffset defines theoffset of a stagger splitter
        /// </summary>
        public double StaggerOffset { get; set; }

        /// <summary>
        /// SplitOffset defines theoffset of a split.
        /// </summary>
        public double SplitOffset { get; set; }

        /// <summary>
        /// SplitType defines type of the split.
        /// </summary>
        public SplitTypeEnum SplitType { get; set; }

        /// <summary>
        /// Lapping parameters may be defined as read-write. Changes made to these properties will take effect
        /// right away in connected reinforcing bars.
        /// </summary>
        public RebarLapping Lapping { get; set; }

        /// <summary>
        /// Cranking parameters may be defined as read-write. Changes made to these properties will take effect
        /// right away in connected reinforcing bars.
        /// </summary>
        public RebarCranking Cranking { get; set; }

        /// <summary>
        /// The end is passed as the enum member's name string from ToString, not as its number, to
        /// a children enumerator of connected rebars rooted at this splitter.
        /// </summary>
        public ModelObjectEnumerator GetAffectedBars(AffectedRebarEnum whichEnd)
        {
            var rebarEndChooser = whichEnd.ToString();
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,
                ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_REBARS, rebarEndChooser, this);
        }

        #endregion

        #region Protected methods

        protected override bool CreateInstance()
        {
            // Runs before the struct is built, as in ModifyInstance; SelectInstance does not make
            // this call.
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBAR_SPLITTER);

            GarlaDor.ModelInternal.dotRebarSplitter_t dotStrip = new GarlaDor.ModelInternal.dotRebarSplitter_t();
            ToStruct(ref dotStrip);

            // The export call returns an int, and only a value above 0 counts as created.
            bool val = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportCreateRebarSplitter(ref dotStrip) > 0;
            if (val)
            {
                // Runs only on success and passes the identifier from the returned struct to
                // FromStruct with this.Identifier.
                dotStrip.RebarStrip.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }

            return val;
        }

        protected override bool ModifyInstance()
        {
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.REBAR_SPLITTER);

            GarlaDor.ModelInternal.dotRebarSplitter_t dotStrip = new GarlaDor.ModelInternal.dotRebarSplitter_t();
            ToStruct(ref dotStrip);

            return GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportModifyRebarSplitter(ref dotStrip) > 0;
        }

        protected override bool SelectInstance()
        {
            GarlaDor.ModelInternal.dotRebarSplitter_t dotStrip = new GarlaDor.ModelInternal.dotRebarSplitter_t();
            // Only the ID is filled in; the export call fills the rest when it finds the splitter.
            dotStrip.RebarStrip.ModelObject.Object.Identifier.ID = this.Identifier.ID;

            bool val = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportSelectRebarSplitter(ref dotStrip) > 0;
            if (val)
            {
                // Overwrites every property, writing the lap and cranking values into the existing
                // Lapping and Cranking objects.
                FromStruct(ref dotStrip);
            }

            return val;
        }
        #endregion

        #region Private functions

        private void ToStruct(ref GarlaDor.ModelInternal.dotRebarSplitter_t dotStrip)
        {
            // The base part is filled first, then PrimaryType and Flags are set after it, so these
            // two values replace whatever base.ToStruct wrote.
            base.ToStruct(ref dotStrip.RebarStrip);
            dotStrip.RebarStrip.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.REBAR_SPLITTER;
            dotStrip.RebarStrip.Flags = 0;
            dotStrip.StaggerType = (int)StaggerType;
            dotStrip.StaggerOffset = StaggerOffset;
            dotStrip.SplitOffset = SplitOffset;
            dotStrip.SplitType = (int)SplitType;

            // With Lapping null, the lap fields keep whatever dotStrip already held, which is zero
            // for the new structs built in create and modify.
            if (Lapping != null)
            {
                dotStrip.LapLength = Lapping.LapLength;
                dotStrip.LapSide = (int)Lapping.LapSide;
                // LapPlacement is carried in the struct field named LapOffsetDir.
                dotStrip.LapOffsetDir = (int)Lapping.LapPlacement;
                dotStrip.LappingType = (int)Lapping.LappingType;
            }

            if (Cranking != null)
            {
                Cranking.ToStruct(ref dotStrip.RebarCranking);
            }
        }

        private void FromStruct(ref GarlaDor.ModelInternal.dotRebarSplitter_t dotStrip)
        {
            base.FromStruct(ref dotStrip.RebarStrip);
            this.StaggerType = (StaggerTypeEnum)dotStrip.StaggerType;
            this.StaggerOffset = dotStrip.StaggerOffset;
            this.SplitOffset = dotStrip.SplitOffset;
            this.SplitType = (SplitTypeEnum)dotStrip.SplitType;

            // Lap values are written into the existing object; if Lapping is null, the lap data in
            // the struct is dropped.
            if (Lapping != null)
            {
                Lapping.LapLength = dotStrip.LapLength;
                Lapping.LapSide = (RebarLapping.LapSideEnum)dotStrip.LapSide;
                Lapping.LapPlacement = (RebarLapping.LapPlacementEnum)dotStrip.LapOffsetDir;
                Lapping.LappingType = (RebarLapping.LappingTypeEnum)dotStrip.LappingType;
            }

            if (Cranking != null)
            {
                Cranking.FromStruct(ref dotStrip.RebarCranking);
            }
        }
        #endregion
    }
}
