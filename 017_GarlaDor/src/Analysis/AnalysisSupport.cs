/*
 * Holds the support condition for six degrees of freedom, each with a free, fixed or spring state
 * and a matching spring value.
 */
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7F9BEB68-DD68-4C5A-8638-570183196957")]
    public sealed class AnalysisSupport
    {
        private const int NUMBER_OF_DOF = 6;

        public enum SupportEnum
        {
            SUPPORT_FREE = 0,
            SUPPORT_FIXED = 1,
            SUPPORT_SPRING = 2
        }

        /// <summary>
        /// Both arrays start with six entries, all SUPPORT_FREE and 0.0. The setters accept arrays
        /// of any length.
        /// </summary>
        private SupportEnum[] _Support = new SupportEnum[NUMBER_OF_DOF];
        private double[] _Spring = new double[NUMBER_OF_DOF];

        public double[] Spring { get => _Spring; set => _Spring = value; }
        public SupportEnum[] Support { get => _Support; set => _Support = value; }
    }
}
