using System;
using System.Collections;
using GarlaDor.Geometry3d;
using GarlaDor.Model.Operations;
using GarlaDor.Model.Welding;
using GarlaDor.ModelInternal;
using GarlaDor.Datatype;

namespace GarlaDor.Model
{
    /// <summary>
    ///  Defines a Weld Base class.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("E7393110-D5C6-4080-909F-BE81D211D17E")]
    public abstract class BaseWeld : ModelObject
    {
        /// <summary>
        /// Weld contour type options.
        /// </summary>
        public enum WeldContourEnum
        {
            /// <summary>
            /// No contour given.
            /// </summary>
            WELD_CONTOUR_NONE,
            /// <summary>
            /// The contour is set to flush.
            /// </summary>
            WELD_CONTOUR_FLUSH,
            /// <summary>
            /// The contour is set to convex.
            /// </summary>
            WELD_CONTOUR_CONVEX,
            /// <summary>
            /// The contour is set to concave.
            /// </summary>
            WELD_CONTOUR_CONCAVE
        }

        /// <summary>
        /// Weld electrode classification options.
        /// </summary>
        public enum WeldElectrodeClassificationEnum
        {
            /// <summary>
            /// No classification.
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_NONE,
            /// <summary>
            /// 35 classification selected.
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_35,
            /// <summary>
            /// 42 classification selected.
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_42,
            /// <summary>
            /// 50 classification selected.
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_50,
            /// <summary>
            /// E60XX classification selected.
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_E60XX,
            /// <summary>
            /// E70XX classification selected.
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_E70XX,
            /// <summary>
            /// E80XX
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_E80XX,
            /// <summary>
            /// E90XX
            /// </summary>
            WELD_ELECTRODE_CLASSIFICATION_E90XX,
        }

        /// <summary>
        /// Weld finish type options.
        /// </summary>
        public enum WeldFinishEnum
        {
            /// <summary>
            /// No finish selected.
            /// </summary>
            WELD_FINISH_NONE,
            /// <summary>
            /// Grind selected as finish.
            /// </summary>
            WELD_FINISH_GRIND,
            /// <summary>
            /// Machine selected as finish.
            /// </summary>
            WELD_FINISH_MACHINE,
            /// <summary>
            /// Chip selected as finish.
            /// </summary>
            WELD_FINISH_CHIP,
            /// <summary>
            /// Finished weld selected as finish.
            /// </summary>
            WELD_FINISH_FINISHED_WELD,
            /// <summary>
            /// Smooth transition selected as finish.
            /// </summary>
            WELS_FINISH_SMOOTH_TRANSITION,
        }

        /// <summary>
        /// Weld process type options.
        /// </summary>
        public enum WeldProcessTypeEnum
        {
            /// <summary>
            /// No process type set.
            /// </summary>
            WELD_PROCESS_NONE,
            /// <summary>
            /// SMAW process type selected.
            /// </summary>
            WELD_PROCESS_SMAW,
            /// <summary>
            /// SAW process type selected.
            /// </summary>
            WELD_PROCESS_SAW,
            /// <summary>
            /// GMAW process type selected.
            /// </summary>
            WELD_PROCESS_GMAW,
            /// <summary>
            /// FCAW process type selected.
            /// </summary>
            WELD_PROCESS_FCAW,
            /// <summary>
            /// ESW process type selected.
            /// </summary>
            WELD_PROCESS_ESW,
            /// <summary>
            /// EGW process type selected.
            /// </summary>
            WELD_PROCESS_EGW,
        }

        /// <summary>
        /// Weld NDT inspection options.
        /// </summary>
        public enum WeldNDTInspectionEnum
        {
            /// <summary>
            /// No NDT inspection set.
            /// </summary>
            WELD_NDT_INSPECTION_NONE,
            /// <summary>
            /// NDT inspection A selected.
            /// </summary>
            WELD_NDT_INSPECTION_A,
            /// <summary>
            /// NDT inspection B selected.
            /// </summary>
            WELD_NDT_INSPECTION_B,
            /// <summary>
            /// NDT inspection C selected.
            /// </summary>
            WELD_NDT_INSPECTION_C,
            /// <summary>
            /// NDT inspection D selected.
            /// </summary>
            WELD_NDT_INSPECTION_D,
            /// <summary>
            /// NDT inspection E selected.
            /// </summary>
            WELD_NDT_INSPECTION_E
        }

        /// <summary>
        ///  Weld type options.
        /// </summary>
        public enum WeldTypeEnum
        {
            /// <summary>
            /// No weld type selected.
            /// </summary>
            WELD_TYPE_NONE,
            /// <summary>
            /// Edge flange type selected.
            /// </summary>
            WELD_TYPE_EDGE_FLANGE,
            /// <summary>
            /// Square groove english square butt type selected.
            /// </summary>
            WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT,
            /// <summary>
            /// Bevel groove single V butt type selected.
            /// </summary>
            WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT,
            /// <summary>
            /// Bevel groove single bevel butt type selected.
            /// </summary>
            WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            /// <summary>
            /// Single V butt with broad root face type selected.
            /// </summary>
            WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE,
            /// <summary>
            /// Single bevel butt with broad root face type selected.
            /// </summary>
            WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE,
            /// <summary>
            /// English U groove single U butt type selected.
            /// </summary>
            WELD_TYPE_U_GROOVE_SINGLE_U_BUTT,
            /// <summary>
            /// J groove J butt type selected.
            /// </summary>
            WELD_TYPE_J_GROOVE_J_BUTT,
            /// <summary>
            /// Bevel backing type selected.
            /// </summary>
            WELD_TYPE_BEVEL_BACKING,
            /// <summary>
            /// Fillet type selected.
            /// </summary>
            WELD_TYPE_FILLET,
            /// <summary>
            /// Plug type selected.
            /// </summary>
            WELD_TYPE_PLUG,
            /// <summary>
            /// Spot type selected.
            /// </summary>
            WELD_TYPE_SPOT,
            /// <summary>
            /// Seam type selected.
            /// </summary>
            WELD_TYPE_SEAM,
            /// <summary>
            /// Slot type selected.
            /// </summary>
            WELD_TYPE_SLOT,
            /// <summary>
            /// Flare bevel groove type selected.
            /// </summary>
            WELD_TYPE_FLARE_BEVEL_GROOVE,
            /// <summary>
            /// Flare V groove type selected.
            /// </summary>
            WELD_TYPE_FLARE_V_GROOVE,
            /// <summary>
            /// Corner flange type selected.
            /// </summary>
            WELD_TYPE_CORNER_FLANGE,
            /// <summary>
            /// Partial penetration single bevel butt + fillet type selected.
            /// </summary>
            WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET,
            /// <summary>
            /// Partial penetration square groove + fillet type selected.
            /// </summary>
            WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET,
            /// <summary>
            /// Melt through type selected.
            /// </summary>
            WELD_TYPE_MELT_THROUGH,
            /// <summary>
            /// Steep-flanked bevel groove single V butt type selected.
            /// </summary>
            STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT,
            /// <summary>
            /// Steep-flanked bevel groove single bevel butt type selected.
            /// </summary>
            STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            /// <summary>
            /// Edge weld type selected.
            /// </summary>
            WELD_TYPE_EDGE,
            /// <summary>
            /// Iso surfacing type selected.
            /// </summary>
            WELD_TYPE_ISO_SURFACING,
            /// <summary>
            /// Fold type selected.
            /// </summary>
            WELD_TYPE_FOLD,
            /// <summary>
            /// Inclined type selected.
            /// </summary>
            WELD_TYPE_INCLINED,

        }

        /// <summary>
        /// Weld intermittent type options.
        /// </summary>
        public enum WeldIntermittentTypeEnum
        {
            /// <summary>
            /// Continuous
            /// </summary>
            CONTINUOUS,
            /// <summary>
            /// Chain intermittent
            /// </summary>
            CHAIN_INTERMITTENT,
            /// <summary>
            /// Staggered intermittent
            /// </summary>
            STAGGERED_INTERMITTENT
        };

        /// <summary>
        /// Weld placement type options.
        /// </summary>
        public enum WeldPlacementTypeEnum
        {
            /// <summary>
            /// Placement set to auto
            /// </summary>
            PLACEMENT_AUTO,
            /// <summary>
            /// Placement set to main object
            /// </summary>
            PLACEMENT_MAIN,
            /// <summary>
            /// Placement set to secondary object
            /// </summary>
            PLACEMENT_SECONDARY
        }

        /// <summary>
        /// Weld preparation type options.
        /// </summary>
        public enum WeldPreparationTypeEnum
        {
            /// <summary>
            /// No preparation
            /// </summary>
            PREPARATION_NONE,
            /// <summary>
            /// Preparation set to auto
            /// </summary>
            PREPARATION_AUTO,
            /// <summary>
            /// Preparation set to main object
            /// </summary>
            PREPARATION_MAIN,
            /// <summary>
            /// Preparation set to secondary object
            /// </summary>
            PREPARATION_SECONDARY
        }

        /// <summary>
        /// These backing fields sit behind setters that validate length or enum membership.
        /// </summary>
        private string referenceText;
        private string prefixAboveLine;
        private string prefixBelowLine;
        private string standard;
        private string weldNumberPrefix;
        private WeldIntermittentTypeEnum intermittentType;
        private WeldPlacementTypeEnum placement;
        private WeldPreparationTypeEnum preparation;
        /// <summary>
        /// The logical weld id has no public property; only the internal accessors and FromStruct
        /// touch it.
        /// </summary>
        private int logicalWeldId;

        /// <summary>
        /// Constructor
        /// </summary>
        protected BaseWeld()
        {
            // The defaults describe a size-6 fillet weld on the above side only, with nothing
            // below (size 0, type none). The weld is continuous, welded around, not a shop weld,
            // with auto placement and no preparation.
            MainObject = null;
            SecondaryObject = null;
            SizeAbove = 6;
            TypeAbove = WeldTypeEnum.WELD_TYPE_FILLET;
            AngleAbove = 0;
            ContourAbove = WeldContourEnum.WELD_CONTOUR_NONE;
            FinishAbove = WeldFinishEnum.WELD_FINISH_NONE;
            PitchAbove = 0.0;
            IncrementAmountAbove = 0;
            SizeBelow = 0;
            TypeBelow = WeldTypeEnum.WELD_TYPE_NONE;
            AngleBelow = 0;
            ContourBelow = WeldContourEnum.WELD_CONTOUR_NONE;
            FinishBelow = WeldFinishEnum.WELD_FINISH_NONE;
            PitchBelow = 0.0;
            IncrementAmountBelow = 0;
            ReferenceText = String.Empty;
            ShopWeld = false;
            // AroundWeld is the only flag that starts true.
            AroundWeld = true;
            RootOpeningAbove = 0;
#pragma warning disable 612, 618
            StitchWeld = false;
#pragma warning restore 612, 618
            // The field is set directly; CONTINUOUS is a declared member, so the setter check
            // would pass anyway.
            intermittentType = WeldIntermittentTypeEnum.CONTINUOUS;

            RootFaceAbove = 0.0;
            EffectiveThroatAbove = 0.0;
            RootOpeningBelow = 0;
            RootFaceBelow = 0.0;
            EffectiveThroatBelow = 0.0;
            // Strings start empty rather than null, which keeps the setters' Length checks and the
            // struct fields well defined.
            PrefixAboveLine = String.Empty;
            PrefixBelowLine = String.Empty;
            Standard = String.Empty;
            ElectrodeClassification = WeldElectrodeClassificationEnum.WELD_ELECTRODE_CLASSIFICATION_NONE;
            ElectrodeStrength = 0;
            ElectrodeCoefficient = 0;
            ProcessType = WeldProcessTypeEnum.WELD_PROCESS_NONE;
            NDTInspection = WeldNDTInspectionEnum.WELD_NDT_INSPECTION_NONE;
            // WeldNumber has a private setter; besides this reset it is only written from the
            // model in FromStruct.
            WeldNumber = 0;
            WeldNumberPrefix = String.Empty;
            ConnectAssemblies = false;
            Placement = WeldPlacementTypeEnum.PLACEMENT_AUTO;
            Preparation = WeldPreparationTypeEnum.PREPARATION_NONE;
            // The logical weld id stays 0 until FromStruct reads it from the model or
            // SetLogicalWeldID changes it.
            SetLogicalWeldID(0);
        }

        /// <summary>
        /// Gets or sets the identifier of the main object to which the weld is attached.
        /// </summary>
        public ModelObject MainObject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the identifier of the secondary object to which the weld is attached.
        /// </summary>
        public ModelObject SecondaryObject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size above the weld.
        /// </summary>
        public double SizeAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the additional size above the weld.
        /// </summary>
        public double AdditionalSizeAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type above the weld.
        /// </summary>
        public WeldTypeEnum TypeAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the angle above the weld.
        /// </summary>
        public double AngleAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the length above the weld.
        /// </summary>
        public double LengthAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the contour above the weld.
        /// </summary>
        public WeldContourEnum ContourAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the finish above the weld.
        /// </summary>
        public WeldFinishEnum FinishAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the pitch above the weld.
        /// </summary>
        public double PitchAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size below the weld.
        /// </summary>
        public double SizeBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the additional size below the weld.
        /// </summary>
        public double AdditionalSizeBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type below the weld.
        /// </summary>
        public WeldTypeEnum TypeBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the angle below the weld.
        /// </summary>
        public double AngleBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the length below the weld.
        /// </summary>
        public double LengthBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the contour below the weld.
        /// </summary>
        public WeldContourEnum ContourBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the finish below the weld.
        /// </summary>
        public WeldFinishEnum FinishBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the pitch below the weld.
        /// </summary>
        public double PitchBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether weld is shop weld.
        /// </summary>
        public bool ShopWeld
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether to weld around.
        /// </summary>
        public bool AroundWeld
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether to use intermittent welds
        /// </summary>
        [Obsolete("Use IntermittentType instead.")]
        public bool StitchWeld
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the root opening above the weld.
        /// </summary>
        public double RootOpeningAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the root face above the weld.
        /// </summary>
        public double RootFaceAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the effective throat above the weld.
        /// </summary>
        public double EffectiveThroatAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the increment amount above the weld.
        /// </summary>
        public int IncrementAmountAbove
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the root opening below the weld.
        /// </summary>
        public double RootOpeningBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the root face below the weld.
        /// </summary>
        public double RootFaceBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the effective throat below the weld.
        /// </summary>
        public double EffectiveThroatBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the increment amount below the weld.
        /// </summary>
        public int IncrementAmountBelow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the electrode classification of the weld.
        /// </summary>
        public WeldElectrodeClassificationEnum ElectrodeClassification
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the electrode strength of the weld.
        /// </summary>
        public double ElectrodeStrength
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the electrode coefficient of the weld.
        /// </summary>
        public double ElectrodeCoefficient
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the process type of the weld.
        /// </summary>
        public WeldProcessTypeEnum ProcessType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the inspection of the weld.
        /// </summary>
        public WeldNDTInspectionEnum NDTInspection
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the weld connects the assemblies
        /// </summary>
        public bool ConnectAssemblies
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the reference text of the weld.
        /// </summary>
        public string ReferenceText
        {
            get
            {
                return referenceText;
            }
            set
            {
                // Accepts at most 80 characters (Length < 81); 81 or more throws OverflowException
                // and keeps the old text. The value must not be null, since its Length is read.
                if (value.Length < 81)
                {
                    referenceText = value;
                }
                else
                {
                    throw new System.OverflowException("You cannot set this size prefix because its length is too long");
                }
            }
        }

        /// <summary>
        /// Gets or sets prefix above line of the weld.
        /// </summary>
        public string PrefixAboveLine
        {
            get
            {
                return prefixAboveLine;
            }
            set
            {
                // The prefixes allow at most 21 characters (Length < 22); a 22-character prefix
                // throws.
                if (value.Length < 22)
                {
                    prefixAboveLine = value;
                }
                else
                {
                    throw new System.OverflowException("You cannot set this size prefix because its length is too long");
                }
            }
        }

        /// <summary>
        /// Gets or sets the prefix below the weld.
        /// </summary>
        public string PrefixBelowLine
        {
            get
            {
                return prefixBelowLine;
            }
            set
            {
                // Same 21-character limit as the prefix above the line.
                if (value.Length < 22)
                {
                    prefixBelowLine = value;
                }
                else
                {
                    throw new System.OverflowException("You cannot set this size prefix because its length is too long");
                }
            }
        }

        /// <summary>
        /// Gets or sets the standard of the weld.
        /// </summary>
        [Obsolete("Property not supported anymore.")]
        public string Standard
        {
            get
            {
                return standard;
            }
            set
            {
                // Same 80-character limit as ReferenceText.
                if (value.Length < 81)
                {
                    standard = value;
                }
                else
                {
                    throw new System.OverflowException("You cannot set this size prefix because its length is too long");
                }
            }
        }

        /// <summary>
        /// Gets or sets the weld number.
        /// </summary>
        public int WeldNumber
        {
            get;
            // The weld number is read-only to callers, because it comes from the model.
            private set;
        }

        /// <summary>
        /// Gets or sets the weld number prefix.
        /// </summary>
        public string WeldNumberPrefix
        {
            get
            {
                return weldNumberPrefix;
            }
            set
            {
                // Same 80-character limit as ReferenceText.
                if (value.Length < 81)
                {
                    weldNumberPrefix = value;
                }
                else
                {
                    throw new System.OverflowException("You cannot set this size prefix because its length is too long");
                }
            }
        }

        /// <summary>
        /// Gets or sets the intermittent type
        /// </summary>
        public WeldIntermittentTypeEnum IntermittentType
        {
            get => intermittentType;
            set
            {
                // Enum.IsDefined rejects casts outside the declared members. Only 0 to 2 are
                // declared here, so (WeldIntermittentTypeEnum)3 throws ArgumentException.
                if (Enum.IsDefined(typeof(WeldIntermittentTypeEnum), value))
                {
                    intermittentType = value;
                }
                else
                {
                    throw new ArgumentException("Setting the weld intermittent type failed. Check that the provided value is defined in WeldIntermittentTypeEnum.");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Weld Placement
        /// </summary>
        public WeldPlacementTypeEnum Placement
        {
            get
            {
                return placement;
            }
            set
            {
                // Only 0 to 2 are declared, so (WeldPlacementTypeEnum)3 throws ArgumentException.
                if (Enum.IsDefined(typeof(WeldPlacementTypeEnum), value))
                {
                    placement = value;
                }
                else
                {
                    throw new ArgumentException("Setting the weld placement failed. Check that the provided value is defined in WeldPlacementTypeEnum.");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Weld Preparation
        /// </summary>
        public WeldPreparationTypeEnum Preparation
        {
            get
            {
                return preparation;
            }
            set
            {
                // Only 0 to 3 are declared, so (WeldPreparationTypeEnum)4 throws
                // ArgumentException.
                if (Enum.IsDefined(typeof(WeldPreparationTypeEnum), value))
                {
                    preparation = value;
                }
                else
                {
                    throw new ArgumentException("Setting the weld preparation failed. Check that the provided value is defined in WeldPreparationTypeEnum.");
                }
            }
        }

        /// <summary>
        /// Gets the weld geometry of a selected model object.
        /// </summary>
        /// <returns> ArrayList containing model object.</returns>
        public ArrayList GetWeldGeometries()
        {
            // The geometry is read from the model by identifier, so it reflects the saved weld,
            // not unsaved property changes.
            return WeldGeometry.GetWeldGeometries(Identifier);
        }

        /// <summary>
        /// Constructs a solid.
        /// </summary>
        /// <returns>Solid.</returns>
        public Solid GetSolid()
        {
            Solid solid = null;
            // Returns null for a weld without a valid identifier, so callers must check before
            // using the solid.
            if (Identifier.IsValid())
            {
                solid = new Solid(Identifier);
            }
            return solid;
        }

        internal int GetLogicalWeldID()
        {
            return logicalWeldId;
        }

        internal void SetLogicalWeldID(int weldId)
        {
            logicalWeldId = weldId;
        }
        /// <summary>
        /// This is virtual so derived weld types can extend what is written to the struct.
        /// </summary>
        internal virtual void ToStruct(ref dotWeld_t p)
        {
            // The base model object fields and the client id go in before the weld-specific
            // values.
            base.ToStruct(ref p.ModelObject);
            p.ClientId = dotClientId_t.GetClientId();

            // A missing main object is replaced by a new Beam before conversion, so the struct
            // always receives an object. This also assigns the property, so MainObject is no
            // longer null after ToStruct.
            if (MainObject == null) MainObject = new Beam();

            MainObject.ToStruct(ref p.MainObject);

            // The same substitution applies to the secondary object, with the same lasting side
            // effect on SecondaryObject.
            if (SecondaryObject == null) SecondaryObject = new Beam();

            SecondaryObject.ToStruct(ref p.SecondaryObject);

            p.SizeBelow = SizeBelow;
            p.AdditionalSizeBelow = AdditionalSizeBelow;
            // Enums are sent as their int values, so reordering or inserting members in any of
            // these enums changes what the model receives for existing values.
            p.TypeBelow = (int)TypeBelow;
            p.AngleBelow = AngleBelow;
            p.LengthBelow = LengthBelow;
            p.ContourBelow = (int)ContourBelow;
            p.FinishBelow = (int)FinishBelow;
            p.PitchBelow = PitchBelow;
            p.RootOpeningBelow = RootOpeningBelow;
            p.RootFaceBelow = RootFaceBelow;
            p.EffectiveThroatBelow = EffectiveThroatBelow;
            p.IncrementAmountBelow = IncrementAmountBelow;

            p.SizeAbove = SizeAbove;
            p.AdditionalSizeAbove = AdditionalSizeAbove;
            p.TypeAbove = (int)TypeAbove;
            p.AngleAbove = AngleAbove;
            p.LengthAbove = LengthAbove;
            p.ContourAbove = (int)ContourAbove;
            p.FinishAbove = (int)FinishAbove;
            p.PitchAbove = PitchAbove;
            p.RootOpeningAbove = RootOpeningAbove;
#pragma warning disable 612, 618
            p.StitchWeld = Convert.ToInt32(StitchWeld);
#pragma warning restore 612, 618
            p.RootFaceAbove = RootFaceAbove;
            p.EffectiveThroatAbove = EffectiveThroatAbove;
            p.IncrementAmountAbove = IncrementAmountAbove;
            // The backing fields are read directly, since their values already passed the setter
            // length checks when assigned.
            p.aReferenceText = this.referenceText;
            // Booleans cross to the model as 0 or 1.
            p.ShopWeld = Convert.ToInt32(ShopWeld);
            p.AroundWeld = Convert.ToInt32(AroundWeld);

            p.PrefixAboveLine = this.prefixAboveLine;
            p.PrefixBelowLine = this.prefixBelowLine;
            p.Standard = (string)this.standard;
            p.ElectrodeClassification = (int)ElectrodeClassification;
            p.ElectrodeStrength = ElectrodeStrength;
            p.ElectrodeCoefficient = ElectrodeCoefficient;
            p.ProcessType = (int)ProcessType;
            p.NDTInspection = (int)NDTInspection;
            // The weld number goes back exactly as read from the model, because the property
            // cannot be set from outside this class.
            p.WeldNumber = WeldNumber;
            p.WeldNumberPrefix = this.weldNumberPrefix;
            p.ConnectAssemblies = Convert.ToInt32(ConnectAssemblies);
            p.IntermittentType = (int)IntermittentType;
            p.Placement = (int)Placement;
            p.Preparation = (int)Preparation;
        }

        internal virtual void FromStruct(ref dotWeld_t p)
        {
            // A single Model instance serves both object lookups below.
            Model m = new Model();

            // The base fields, including Identifier, are filled first.
            base.FromStruct(ref p.ModelObject);

            Identifier idMainObject = new Identifier();
            // The attached objects are re-selected from the model by identifier, so they are new
            // instances, not the ones passed to ToStruct.
            p.MainObject.Object.Identifier.FromStruct(idMainObject);
            MainObject = m.SelectModelObject(idMainObject);

            Identifier idSecondaryObject = new Identifier();
            p.SecondaryObject.Object.Identifier.FromStruct(idSecondaryObject);
            SecondaryObject = m.SelectModelObject(idSecondaryObject);

            SizeBelow = p.SizeBelow;
            AdditionalSizeBelow = p.AdditionalSizeBelow;
            // The int values are cast back without a check, so a number outside the declared
            // members is kept as a raw enum value. For example, 99 becomes (WeldTypeEnum)99.
            TypeBelow = (WeldTypeEnum)(p.TypeBelow);
            AngleBelow = p.AngleBelow;
            LengthBelow = p.LengthBelow;
            ContourBelow = (WeldContourEnum)(p.ContourBelow);
            FinishBelow = (WeldFinishEnum)(p.FinishBelow);
            PitchBelow = p.PitchBelow;
            RootOpeningBelow = p.RootOpeningBelow;
            RootFaceBelow = p.RootFaceBelow;
            EffectiveThroatBelow = p.EffectiveThroatBelow;
            IncrementAmountBelow = p.IncrementAmountBelow;

            SizeAbove = p.SizeAbove;
            AdditionalSizeAbove = p.AdditionalSizeAbove;
            TypeAbove = (WeldTypeEnum)(p.TypeAbove);
            AngleAbove = p.AngleAbove;
            LengthAbove = p.LengthAbove;
            ContourAbove = (WeldContourEnum)(p.ContourAbove);
            FinishAbove = (WeldFinishEnum)(p.FinishAbove);
            PitchAbove = p.PitchAbove;
            RootOpeningAbove = p.RootOpeningAbove;
#pragma warning disable 612, 618
            // Any nonzero value becomes true.
            StitchWeld = Convert.ToBoolean(p.StitchWeld);
#pragma warning restore 612, 618
            RootFaceAbove = p.RootFaceAbove;
            EffectiveThroatAbove = p.EffectiveThroatAbove;
            IncrementAmountAbove = p.IncrementAmountAbove;
            // String values from the model pass through the length-checked setters, so a text
            // longer than the limit throws OverflowException here, partway through the read.
            ReferenceText = p.aReferenceText;
            ShopWeld = Convert.ToBoolean(p.ShopWeld);
            AroundWeld = Convert.ToBoolean(p.AroundWeld);

            PrefixAboveLine = p.PrefixAboveLine;
            PrefixBelowLine = p.PrefixBelowLine;
            Standard = p.Standard;
            ElectrodeClassification = (WeldElectrodeClassificationEnum)(p.ElectrodeClassification);
            ElectrodeStrength = p.ElectrodeStrength;
            ElectrodeCoefficient = p.ElectrodeCoefficient;
            ProcessType = (WeldProcessTypeEnum)(p.ProcessType);
            NDTInspection = (WeldNDTInspectionEnum)(p.NDTInspection);
            WeldNumber = p.WeldNumber;
            WeldNumberPrefix = p.WeldNumberPrefix;
            ConnectAssemblies = Convert.ToBoolean(p.ConnectAssemblies);
            // The logical weld id is read straight into the field. ToStruct never sends it back,
            // so changing it locally has no effect on the model.
            logicalWeldId = p.LogicalWeldID;

            // These three values are checked before the cast. An undefined number from the model
            // leaves the current value in place (the constructor default on a new object) instead
            // of making the setter throw.
            if (Enum.IsDefined(typeof(WeldIntermittentTypeEnum), p.IntermittentType))
            {
                IntermittentType = (WeldIntermittentTypeEnum)p.IntermittentType;
            }
            if (Enum.IsDefined(typeof(WeldPlacementTypeEnum), p.Placement))
            {
                Placement = (WeldPlacementTypeEnum)p.Placement;
            }
            if (Enum.IsDefined(typeof(WeldPreparationTypeEnum), p.Preparation))
            {
                Preparation = (WeldPreparationTypeEnum)p.Preparation;
            }
        }
    }
}
