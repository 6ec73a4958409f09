/*
 * Stores whether an analysis part spans one way or two ways, plus a spanning direction vector,
 * both as plain field pass-throughs.
 */
namespace GarlaDor.Analysis
{
    using System.Runtime.InteropServices;
    using GarlaDor.Geometry3d;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("E7FE3CCB-80A1-49C6-8B16-603F45C2ABBF")]
    public sealed class AnalysisPartSpanningProperties
    {
        /// <summary>
        /// Set explicitly because the enum starts at 1, so the default 0 would match no named
        /// member.
        /// </summary>
        private SpanningTypeEnum _SpanningType = SpanningTypeEnum.SPANNING_TYPE_SINGLE;
        private Vector _SpanningDirection = new Vector();
        public SpanningTypeEnum SpanningType
        {
            get { return _SpanningType; }
            set { _SpanningType = value; }
        }

        public Vector SpanningDirection
        {
            get { return _SpanningDirection; }
            set { _SpanningDirection = value; }
        }

        public enum SpanningTypeEnum
        {
            SPANNING_TYPE_SINGLE = 1,
            SPANNING_TYPE_DOUBLE = 2
        }
    }
}
