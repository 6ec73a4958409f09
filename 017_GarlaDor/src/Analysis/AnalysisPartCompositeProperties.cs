/*
 * Stores the composite-beam settings of an analysis part. They cover whether the beam acts
 * compositely, the slab material and thickness, and a span factor. They also give an effective
 * width on each side as a mode paired with a width value. Every property passes straight through
 * to its field and is exposed to COM via an auto dual class interface.
 */
namespace GarlaDor.Analysis
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("5534B3DB-9075-4C2B-9F13-836AC0C6EB41")]
    public sealed class AnalysisPartCompositeProperties
    {
        /// <summary>
        /// Empty string, not null, until a material name is assigned.
        /// </summary>
        private string _CompositeBeamSlabMaterial = "";
        private CompositeBeamEnum _CompositeBeamType = CompositeBeamEnum.COMPOSITE_BEAM_NOT;
        private double _CompositeBeamSlabThickness;
        /// <summary>
        /// With no initializer each side's mode starts at COMPOSITE_BEAM_WIDTH_MANUAL (0), and its
        /// matching width starts at 0.0.
        /// </summary>
        private CompositeBeamWidthEnum _CompositeBeamWidthModeLeft;
        private double _CompositeBeamWidthLeft;
        private CompositeBeamWidthEnum _CompositeBeamWidthModeRight;
        private double _CompositeBeamWidthRight;
        private double _CompositeBeamWidthFromSpanFactor;
        public CompositeBeamEnum CompositeBeamType
        {
            get { return _CompositeBeamType; }
            set { _CompositeBeamType = value; }
        }

        public string CompositeBeamSlabMaterial
        {
            get { return _CompositeBeamSlabMaterial; }
            set { _CompositeBeamSlabMaterial = value; }
        }

        public double CompositeBeamSlabThickness
        {
            get { return _CompositeBeamSlabThickness; }
            set { _CompositeBeamSlabThickness = value; }
        }

        /// <summary>
        /// Left and right are independent, each with its own mode and width pair, and nothing here
        /// makes one side follow the other.
        /// </summary>
        public CompositeBeamWidthEnum CompositeBeamWidthModeLeft
        {
            get { return _CompositeBeamWidthModeLeft; }
            set { _CompositeBeamWidthModeLeft = value; }
        }

        public double CompositeBeamWidthLeft
        {
            get { return _CompositeBeamWidthLeft; }
            set { _CompositeBeamWidthLeft = value; }
        }

        public CompositeBeamWidthEnum CompositeBeamWidthModeRight
        {
            get { return _CompositeBeamWidthModeRight; }
            set { _CompositeBeamWidthModeRight = value; }
        }

        public double CompositeBeamWidthRight
        {
            get { return _CompositeBeamWidthRight; }
            set { _CompositeBeamWidthRight = value; }
        }

        public double CompositeBeamWidthFromSpanFactor
        {
            get { return _CompositeBeamWidthFromSpanFactor; }
            set { _CompositeBeamWidthFromSpanFactor = value; }
        }

        /// <summary>
        /// COMPOSITE_BEAM_AUTOMATIC (2) is a third choice beside not and yes, so code reading this
        /// value cannot treat it as a boolean.
        /// </summary>
        public enum CompositeBeamEnum
        {
            COMPOSITE_BEAM_NOT = 0,
            COMPOSITE_BEAM_YES = 1,
            COMPOSITE_BEAM_AUTOMATIC = 2,
        }

        public enum CompositeBeamWidthEnum
        {
            COMPOSITE_BEAM_WIDTH_MANUAL = 0,
            COMPOSITE_BEAM_WIDTH_AUTOMATIC = 1
        }
    }
}
