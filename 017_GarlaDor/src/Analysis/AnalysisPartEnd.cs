/*
 * Describes how one end of an analysis bar is treated. It records whether the end is connected or
 * supported, its connectivity and support data, and the coordinate system used for that support.
 * It also holds an eccentricity, given as a mode plus a vector. Each reference-type member starts
 * as its own new instance, so a fresh end shares no objects with another end.
 */
namespace GarlaDor.Analysis
{
    using System.Runtime.InteropServices;
    using GarlaDor.Geometry3d;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("F33AF6A9-D110-4ECD-BDC7-86F14EE0A826")]
    public sealed class AnalysisPartEnd
    {
        private AnalysisConnectivity _Connectivity = new AnalysisConnectivity();
        private AnalysisSupport _Support = new AnalysisSupport();
        private CoordinateSystem _SupportCoordSystem = new CoordinateSystem();
        /// <summary>
        /// Starts connected; CONDITION_CONNECTED is also the enum's 0 value.
        /// </summary>
        private ConditionEnum _Condition = ConditionEnum.CONDITION_CONNECTED;
        /// <summary>
        /// With no initializer this is ECCENTRICITY_MODE_MANUAL (0), while _Eccentricity starts as
        /// a new Vector.
        /// </summary>
        private EccentricityModeEnum _EccentricityMode;
        private Vector _Eccentricity = new Vector();
        public ConditionEnum Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }

        public AnalysisConnectivity Connectivity
        {
            get { return _Connectivity; }
            set { _Connectivity = value; }
        }

        public AnalysisSupport Support
        {
            get { return _Support; }
            set { _Support = value; }
        }

        public CoordinateSystem SupportCoordSystem
        {
            get { return _SupportCoordSystem; }
            set { _SupportCoordSystem = value; }
        }

        public EccentricityModeEnum EccentricityMode
        {
            get { return _EccentricityMode; }
            set { _EccentricityMode = value; }
        }

        public Vector Eccentricity
        {
            get { return _Eccentricity; }
            set { _Eccentricity = value; }
        }

        public enum ConditionEnum
        {
            CONDITION_CONNECTED = 0,
            CONDITION_SUPPORTED = 1,
        }

        public enum EccentricityModeEnum
        {
            ECCENTRICITY_MODE_MANUAL = 0,
            ECCENTRICITY_MODE_AUTOMATIC = 1,
        }
    }
}
