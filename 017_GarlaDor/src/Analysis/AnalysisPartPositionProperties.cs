/*
 * Holds how the axis of an analysis part is placed. It stores a location choice, per-axis
 * modifiers each paired with a coordinate, an offset vector, a keep-axis setting typed from
 * AnalysisModel and a longitudinal offset mode. All properties are direct field pass-throughs
 * exposed to COM. No member checks that a modifier and its coordinate agree.
 */
namespace GarlaDor.Analysis
{
    using System.Runtime.InteropServices;
    using GarlaDor.Geometry3d;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("B79CF3DC-F80E-4109-A106-30EA8CB701D4")]
    public sealed class AnalysisPartPositionProperties
    {
        /// <summary>
        /// Defaults to NEUTRAL_AXIS (3) rather than REFERENCE_AXIS_WITH_ECCENTRICITY, the enum's 0
        /// member.
        /// </summary>
        private AxisLocationEnum _AxisLocation = AxisLocationEnum.NEUTRAL_AXIS;
        /// <summary>
        /// Each modifier starts at AXIS_MODIFIER_NONE (0) and its coordinate at 0.0; X, Y and Z are
        /// set independently.
        /// </summary>
        private AxisModifierEnum _AxisModifierX;
        private double _AxisCoordinateX;
        private AxisModifierEnum _AxisModifierY;
        private double _AxisCoordinateY;
        private AxisModifierEnum _AxisModifierZ;
        private double _AxisCoordinateZ;
        private Vector _AxisOffset = new Vector();
        /// <summary>
        /// Typed with the enum nested in AnalysisModel; with no initializer it starts at that
        /// enum's numeric value 0.
        /// </summary>
        private AnalysisModel.KeepAxisEnum _KeepAxis; 
        private LongitudinalOffsetEnum _LongitudinalOffsetMode;
        
        public AxisLocationEnum AxisLocation
        {
            get { return _AxisLocation; }
            set { _AxisLocation = value; }
        }

        public AxisModifierEnum AxisModifierX
        {
            get { return _AxisModifierX; }
            set { _AxisModifierX = value; }
        }

        public double AxisCoordinateX
        {
            get { return _AxisCoordinateX; }
            set { _AxisCoordinateX = value; }
        }

        public AxisModifierEnum AxisModifierY
        {
            get { return _AxisModifierY; }
            set { _AxisModifierY = value; }
        }

        public double AxisCoordinateY
        {
            get { return _AxisCoordinateY; }
            set { _AxisCoordinateY = value; }
        }

        public AxisModifierEnum AxisModifierZ
        {
            get { return _AxisModifierZ; }
            set { _AxisModifierZ = value; }
        }

        public double AxisCoordinateZ
        {
            get { return _AxisCoordinateZ; }
            set { _AxisCoordinateZ = value; }
        }

        public Vector AxisOffset
        {
            get { return _AxisOffset; }
            set { _AxisOffset = value; }
        }

        public AnalysisModel.KeepAxisEnum KeepAxis
        {
            get { return _KeepAxis; }
            set { _KeepAxis = value;  }
        }

        public LongitudinalOffsetEnum LongitudinalOffsetMode
        {
            get { return _LongitudinalOffsetMode; }
            set { _LongitudinalOffsetMode = value;  }
        }

        /// <summary>
        /// Values are explicit and skip 2, so casting 2 to this type gives an unnamed value.
        /// TOP_LEFT (10) through BOTTOM_RIGHT (18) form a three-by-three grid of top, middle and
        /// bottom by left, center and right.
        /// </summary>
        public enum AxisLocationEnum
        {
            REFERENCE_AXIS_WITH_ECCENTRICITY = 0,
            REFERENCE_AXIS = 1,
            NEUTRAL_AXIS = 3,
            TOP_PLANE = 4,
            MIDDLE_PLANE = 5,
            BOTTOM_PLANE = 6,
            LEFT_PLANE = 7,
            RIGHT_PLANE = 8,
            MIDDLE_PLANE_BY_LEFT_RIGHT = 9,
            TOP_LEFT = 10,
            TOP_CENTER = 11,
            TOP_RIGHT = 12,
            MIDDLE_LEFT = 13,
            MIDDLE_CENTER = 14,
            MIDDLE_RIGHT = 15,
            BOTTOM_LEFT = 16,
            BOTTOM_CENTER = 17,
            BOTTOM_RIGHT = 18
        }

        public enum AxisModifierEnum
        {
            AXIS_MODIFIER_NONE = 0,
            AXIS_MODIFIER_FIXED_COORDINATE = 1,
            AXIS_MODIFIER_NEAREST_GRID = 2
        }

        /// <summary>
        /// LONGITUDINAL_OFFSET_NONE is 0, which is also the starting value of
        /// _LongitudinalOffsetMode.
        /// </summary>
        public enum LongitudinalOffsetEnum
        {
            LONGITUDINAL_OFFSET_NONE = 0,
            LONGITUDINAL_OFFSET_EXTEND_ONLY = 1,
            LONGITUDINAL_OFFSET_ALWAYS = 2
        }
    }
}
