/*
 * Collects the per-bar settings of an analysis part: a condition object for each end,
 * straight-segment forcing, split points, and start numbers for bar and member numbering. Both end
 * conditions and the split-distance list are created up front, so they stay non-null unless a
 * caller assigns null.
 */
namespace GarlaDor.Analysis
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("C7BBDE62-2AE1-4698-B4CB-5F174CD110AE")]
    public sealed class AnalysisPartBarAttributes
    {
        private AnalysisPartEnd _BarStartCondition = new AnalysisPartEnd();
        private AnalysisPartEnd _BarEndCondition = new AnalysisPartEnd();
        /// <summary>
        /// Set explicitly because default(ForceStraightSegmentsEnum) would be
        /// FORCE_STRAIGHT_SEGMENTS_YES, the member numbered 0.
        /// </summary>
        private ForceStraightSegmentsEnum _ForceStraightSegments = ForceStraightSegmentsEnum.FORCE_STRAIGHT_SEGMENTS_NO;
        private List<double> _SplitDistances = new List<double>();
        private int _SplitNodeCount;
        private int _BarStartNumber;
        private int _MemberStartNumber;
        public AnalysisPartEnd BarStartCondition
        {
            get { return _BarStartCondition; }
            set { _BarStartCondition = value; }
        }

        public AnalysisPartEnd BarEndCondition
        {
            get { return _BarEndCondition; }
            set { _BarEndCondition = value; }
        }

        public string OverrideProfileName
        {
            get { return string.Empty; }
            set {}
        }

        public ForceStraightSegmentsEnum ForceStraightSegments
        {
            get { return _ForceStraightSegments; }
            set { _ForceStraightSegments = value; }
        }

        public int SplitNodeCount
        {
            get { return _SplitNodeCount; }
            set { _SplitNodeCount = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so adding to it changes this object directly; the
        /// setter replaces the list reference.
        /// </summary>
        public List<double> SplitDistances
        {
            get { return _SplitDistances; }
            set { _SplitDistances = value; }
        }

        public int BarStartNumber
        {
            get { return _BarStartNumber; }
            set { _BarStartNumber = value; }
        }

        public int MemberStartNumber
        {
            get { return _MemberStartNumber; }
            set { _MemberStartNumber = value; }
        }

        /// <summary>
        /// Numbering does not follow declaration order: YES is 0, NO is 1 and NOT_SET is 9.
        /// </summary>
        public enum ForceStraightSegmentsEnum
        {
            FORCE_STRAIGHT_SEGMENTS_NOT_SET = 9,
            FORCE_STRAIGHT_SEGMENTS_YES = 0,
            FORCE_STRAIGHT_SEGMENTS_NO = 1,
        }
    }
}
