using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Undocumented, internal use only
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [Guid("88C5C0FB-4881-4302-8101-294B8F59A894")]
    [Serializable]
    public struct dotTransformationPlane_t
    {
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public dotMatrix_t MatrixToLocal;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public dotMatrix_t MatrixToGlobal;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public int QueryType;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public int ReturnValue;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public dotTransformationPlane_t(int Size)
        {
            // Both matrices are built with the same Size. The sequential layout fixes field order,
            // so the order of the fields above must not change.
            MatrixToLocal = new dotMatrix_t(Size);
            MatrixToGlobal = new dotMatrix_t(Size);
            QueryType = 0;
            ReturnValue = 0;
        }
    }
}
