/*
 * Mirrors a native struct for interop: a 128-character name, three integers and four arrays of 20
 * elements each, all inlined in sequential order so the managed and native layouts line up.
 */
namespace GarlaDor.AnalysisInternal
{
    //C++ struct dotADResultPositions_t
    [System.Serializable]
    [System.Runtime.InteropServices.GuidAttribute("6392BC7E-D3E9-42C2-A1D1-CF902ACDE8C5")]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct dotADResultPositions_t
    {
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
        public string aAnalysisModelName;

        public int ObjectType;

        public int ObjectId;

        /// <summary>
        /// The arrays are marshalled at 20 elements whatever this holds.
        /// </summary>
        public int nPositions;

        /// <summary>
        /// ByValArray copies exactly 20 elements inline, and an array shorter than that makes
        /// marshalling fail.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public int[] aPositions;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public double[] aPositionsX;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public double[] aPositionsY;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public double[] aPositionsZ;
    }
}
