/*
 * Models analysis restraints: AnalysisRestraints pairs a start and an end AnalysisRestraintData,
 * both created in its constructor. Each AnalysisRestraintData holds a release type, a
 * connected-or-supported flag and a local coordinate system. It also holds a restraint type and a
 * spring value for each of six components named Ux to Rz. Only AnalysisRestraintData carries the
 * COM class-interface attributes. Every property is a direct pass-through, so keeping the fields
 * consistent with one another is up to callers.
 */
namespace GarlaDor.Analysis
{
    using System.Runtime.InteropServices;

    public class AnalysisRestraints
    {
        private AnalysisRestraintData _Start;
        private AnalysisRestraintData _End;

        /// <summary>
        /// Creates both ends up front, so Start and End are non-null until a caller assigns null.
        /// </summary>
        public AnalysisRestraints()
        {
            _Start = new AnalysisRestraintData();
            _End = new AnalysisRestraintData();
        }
        public AnalysisRestraintData Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        public AnalysisRestraintData End
        {
            get { return _End; }
            set { _End = value; }
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("E77778E4-872F-4B04-AA3B-30AF8F449BB4")]
    public sealed class AnalysisRestraintData
    {
        public enum ReleaseTypeEnum
        {
            FIXED_SUPPORTED = 0,
            PINNED_SUPPORTED = 1,
            FIXED_CONNECTED = 2,
            PINNED_CONNECTED = 3,
            USER_DEFINED = 4
        }

        /// <summary>
        /// Only FREE and SPRING are zero or above, while the fixed, partial-release and not-defined
        /// states are negative. FREE is the 0 value that a field with no initializer would hold.
        /// </summary>
        public enum RestraintTypeEnum
        {
            NOT_DEFINED = -3,
            PARTIAL_RELEASE = -2,
            FIXED = -1,
            FREE = 0,
            SPRING = 1
        }

        public enum SupportedEnum
        {
            CONNECTED = 0,
            SUPPORTED = 1
        }

        private ReleaseTypeEnum _ReleaseType;
        private RestraintTypeEnum _UxType;
        private RestraintTypeEnum _UyType;
        private RestraintTypeEnum _UzType;
        private RestraintTypeEnum _RxType;
        private RestraintTypeEnum _RyType;
        private RestraintTypeEnum _RzType;
        private double _UxSpring;
        private double _UySpring;
        private double _UzSpring;
        private double _RxSpring;
        private double _RySpring;
        private double _RzSpring;
        private SupportedEnum _Supported;
        private AnalysisLocalCoordinateSystem _LocalCoordinateSystem;
        /// <summary>
        /// The defaults give a fully fixed, connected end: release type FIXED_CONNECTED, all six
        /// types FIXED, all springs 0.0, Supported CONNECTED and a new local coordinate system.
        /// Each type is set explicitly because otherwise it would read as FREE.
        /// </summary>
        public AnalysisRestraintData()
        {
            // Nothing keeps ReleaseType in step with the six types or with Supported. For example,
            // setting ReleaseType to PINNED_SUPPORTED leaves every type FIXED and Supported
            // CONNECTED.
            _ReleaseType = ReleaseTypeEnum.FIXED_CONNECTED;
            _UxType = RestraintTypeEnum.FIXED;
            _UyType = RestraintTypeEnum.FIXED;
            _UzType = RestraintTypeEnum.FIXED;
            _RxType = RestraintTypeEnum.FIXED;
            _RyType = RestraintTypeEnum.FIXED;
            _RzType = RestraintTypeEnum.FIXED;
            // Spring values are stored whatever the type is, so switching a type to SPRING keeps
            // the spring value already held, 0.0 by default.
            _UxSpring = 0.0;
            _UySpring = 0.0;
            _UzSpring = 0.0;
            _RxSpring = 0.0;
            _RySpring = 0.0;
            _RzSpring = 0.0;
            _Supported = SupportedEnum.CONNECTED;
            _LocalCoordinateSystem = new AnalysisLocalCoordinateSystem();
        }

        public ReleaseTypeEnum ReleaseType
        {
            get { return _ReleaseType; }
            set { _ReleaseType = value; }
        }

        public RestraintTypeEnum UxType
        {
            get { return _UxType; }
            set { _UxType = value; }
        }

        public RestraintTypeEnum UyType
        {
            get { return _UyType; }
            set { _UyType = value; }
        }

        public RestraintTypeEnum UzType
        {
            get { return _UzType; }
            set { _UzType = value; }
        }

        public RestraintTypeEnum RxType
        {
            get { return _RxType; }
            set { _RxType = value; }
        }

        public RestraintTypeEnum RyType
        {
            get { return _RyType; }
            set { _RyType = value; }
        }

        public RestraintTypeEnum RzType
        {
            get { return _RzType; }
            set { _RzType = value; }
        }

        public double UxSpring
        {
            get { return _UxSpring; }
            set { _UxSpring = value; }
        }

        public double UySpring
        {
            get { return _UySpring; }
            set { _UySpring = value; }
        }

        public double UzSpring
        {
            get { return _UzSpring; }
            set { _UzSpring = value; }
        }

        public double RxSpring
        {
            get { return _RxSpring; }
            set { _RxSpring = value; }
        }

        public double RySpring
        {
            get { return _RySpring; }
            set { _RySpring = value; }
        }

        public double RzSpring
        {
            get { return _RzSpring; }
            set { _RzSpring = value; }
        }

        public SupportedEnum Supported
        {
            get { return _Supported; }
            set { _Supported = value; }
        }

        public AnalysisLocalCoordinateSystem LocalCoordinateSystem
        {
            get { return _LocalCoordinateSystem; }
            set { _LocalCoordinateSystem = value; }
        }
    }
}
