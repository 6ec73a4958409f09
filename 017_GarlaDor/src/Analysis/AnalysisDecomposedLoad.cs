/*
 * Abstract base for decomposed loads. It holds what the load is attached to, the model load and
 * load group it comes from, and its load type. Derived classes add their own values and override
 * Select.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("6CF1E1C0-0B3B-4381-9C52-4211D4275ABA")]
    public abstract class AnalysisDecomposedLoad : AnalysisObject
    {
        /// <summary>
        /// Numbered 1 to 6, so the zero value of this enum has no name.
        /// </summary>
        public enum AnalysisDecomposedLoadDirectionEnum
        {
            X = 1,
            Y = 2,
            Z = 3,
            RX = 4,
            RY = 5,
            RZ = 6
        }

        /// <summary>
        /// Member load types occupy 1 to 13 and bar types 21 to 33, each bar type being its member
        /// counterpart plus 20; for example, ANALYSIS_MEMBER_POINT_LOADZ is 9 and
        /// ANALYSIS_BAR_POINT_LOADZ is 29. The plate types 14 to 16 have no bar counterpart, and
        /// the nodal load sits apart at 1001.
        /// </summary>
        public enum AnalysisLoadTypeEnum
        {
		    NOT_DEFINED	                = 0,
		    ANALYSIS_NODAL_LOAD	        = 1001,
		    ANALYSIS_MEMBER_LINE_LOADX	= 1,
			ANALYSIS_MEMBER_LINE_LOADY	= 2,
			ANALYSIS_MEMBER_LINE_LOADZ	= 3,
			ANALYSIS_MEMBER_LINE_MOMENTX= 4,
			ANALYSIS_MEMBER_LINE_MOMENTY= 5,
			ANALYSIS_MEMBER_LINE_MOMENTZ= 6,
			ANALYSIS_MEMBER_POINT_LOADX	= 7,
			ANALYSIS_MEMBER_POINT_LOADY	= 8,
			ANALYSIS_MEMBER_POINT_LOADZ	= 9,
			ANALYSIS_MEMBER_POINT_MOMENTX=10,
			ANALYSIS_MEMBER_POINT_MOMENTY=11,
			ANALYSIS_MEMBER_POINT_MOMENTZ=12,
		    ANALYSIS_MEMBER_TEMPERATURE_LOAD = 13,
            ANALYSIS_PLATE_POINT_LOAD   = 14,
			ANALYSIS_PLATE_LINE_LOAD    = 15,
			ANALYSIS_PLATE_PRESSURE_LOAD= 16,
			ANALYSIS_BAR_LINE_LOADX		= 21,
			ANALYSIS_BAR_LINE_LOADY		= 22,
			ANALYSIS_BAR_LINE_LOADZ		= 23,
			ANALYSIS_BAR_LINE_MOMENTX	= 24,
			ANALYSIS_BAR_LINE_MOMENTY	= 25,
			ANALYSIS_BAR_LINE_MOMENTZ	= 26,
			ANALYSIS_BAR_POINT_LOADX	= 27,
			ANALYSIS_BAR_POINT_LOADY	= 28,
			ANALYSIS_BAR_POINT_LOADZ	= 29,
			ANALYSIS_BAR_POINT_MOMENTX	= 30,
			ANALYSIS_BAR_POINT_MOMENTY	= 31,
			ANALYSIS_BAR_POINT_MOMENTZ	= 32,
			ANALYSIS_BAR_TEMPERATURE_LOAD= 33,
        }

        /// <summary>
        /// Local is 0, so default(LoadCoordinateEnum) means local; derived classes that want global
        /// must set it explicitly.
        /// </summary>
        public enum LoadCoordinateEnum
        {
            USE_LOCAL_COORDINATES = 0,
            USE_GLOBAL_COORDINATES = 1
        }


        /// <summary>
        /// Starts with fresh Identifier objects so none is null, and sets both type properties to
        /// their NOT_DEFINED values.
        /// </summary>
        public AnalysisDecomposedLoad()
        {
            ObjectAttachedToID = new Identifier();
            ObjectAttachedToType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED;
            ModelLoadID = new Identifier();
            ModelLoadGroupID = new Identifier();
            AnalysisLoadType = AnalysisLoadTypeEnum.NOT_DEFINED;
        }

        public Identifier ObjectAttachedToID { get; set; }
        public AnalysisObject.AnalysisObjectEnum ObjectAttachedToType { get; set; }
        public Identifier ModelLoadID { get; set; }
        public Identifier ModelLoadGroupID { get; set; }
        public AnalysisLoadTypeEnum AnalysisLoadType { get; set; }
    }
}
