/*
 * Stores two six-element arrays, one of ConnectivityEnum values and one of spring values, read and
 * written whole through properties.
 */
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B3468507-E6ED-4B1F-95D4-F26DF8DA4BED")]
    public class AnalysisConnectivity
    {
        #region Internal Properties
        private const int NUMBER_OF_DOF = 6;
        #endregion
        public enum CombinedTypeEnum
        {
            COMBINED_TYPE_FIXED,
            COMBINED_TYPE_PINNED,
            COMBINED_TYPE_OTHER
        } ;

        public enum ConnectivityEnum
        {
            CONNECTIVITY_FIXED,
            CONNECTIVITY_FREE,
            CONNECTIVITY_SPRING,
            CONNECTIVITY_PARTIAL_RELEASE
        } ;

        /// <summary>
        /// Both arrays start with six entries, so a new object reads as CONNECTIVITY_FIXED (value
        /// 0) everywhere with zero springs. The setters accept arrays of any length or null, and
        /// the getters return the stored array, so writing an element changes this object.
        /// </summary>
        private ConnectivityEnum[] _Connectivity = new ConnectivityEnum[6];
        private double[] _Spring = new double[6];

        public double[] Spring
        {
            get
            {
                return _Spring;
            }
            set
            {
                _Spring = value;
            }
        }

        public ConnectivityEnum[] Connectivity
        {
            get
            {
                return _Connectivity;
            }
            set
            {
                _Connectivity = value;
            }
        }
    }
}
