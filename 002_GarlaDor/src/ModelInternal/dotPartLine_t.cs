/*
 * Holds a part line for interop: a part id, integer type and cut fields, and a point count beside
 * a fixed inline block of points.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region dotPartLine_t
    [Serializable]
    [Guid("4AA38CCB-C47C-4DE8-AC70-9E4B19037B5E")]
    public struct dotPartLine_t {
		public int PartID;
        public int PartLineType;
        public int PartLineCutted;
        public int nPoints;
        /// <summary>
        /// This always reserves 1000 dotPoint_t slots inline, whatever nPoints holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
		public GarlaDor.Internal.dotPoint_t[] aPoints;   /* dotPoint_t in GarlaDor.Internal.dotTypes.h */
	};
    #endregion
} // namespace GarlaDor.ModelInternal
