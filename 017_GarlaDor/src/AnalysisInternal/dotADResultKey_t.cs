/*
 * Mirrors a native struct for interop; sequential layout keeps declared order, so moving or
 * inserting a field shifts every later offset.
 */
namespace GarlaDor.AnalysisInternal
{
    //C++ struct dotADResultKey_t
    [System.Serializable]
    [System.Runtime.InteropServices.GuidAttribute("678CDC49-A349-4EE6-B554-F2E5CAE33BF9")]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct dotADResultKey_t
    {
        /// <summary>
        /// Marshalled as an inline 128-character buffer, so longer names are cut off, with one slot
        /// kept for the terminating null.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
        public string aAnalysisModelName;

        public int ObjectType;

        public int ObjectId;

        public int LoadCase;

        public int Position;

        public double PositionCoordX;

        public double PositionCoordY;

        public double PositionCoordZ;

        public double PositionTolerance;

        public double Value;

        public int ValueType;

        public int ModId;
    }
}
