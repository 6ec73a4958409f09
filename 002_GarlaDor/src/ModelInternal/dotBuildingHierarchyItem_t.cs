/*
 * Pairs an identifier string with a name in fixed-size inline buffers so one entry can be passed
 * by value to unmanaged code.
 */
namespace GarlaDor.ModelInternal
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Geometry3d;
    using GarlaDor.Datatype;

    //!embedded interface types

    [Serializable]
    [Guid("6D68F113-1844-4B32-BFFD-5433A3B76080")]
    public struct dotBuildingHierarchyItem_t
    {
        /// <summary>
        /// Marshalled as an inline 255-character buffer that includes the terminator, so longer
        /// text is truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string aGuid;
        /// <summary>
        /// Same inline layout, limited to 80 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;
    };
}
