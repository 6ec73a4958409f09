using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// Cross section with its parameters; each array has a fixed capacity, and the matching count
    /// says how many of its entries are in use.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.Guid("C72297A7-2CEE-42B0-A4D8-CEA5A8FE9B4F")]
    public struct dotcatProfileItemCrossSection_t
    {
        /// <summary>
        /// Cross section number and its location along the profile.
        /// </summary>
        public int Number;

        public double Location;

        /// <summary>
        /// Defines the profile type. 
        /// </summary>
        public int ProfileType;

        /// <summary>
        /// Defines the profile subtype ids used in the database. If profile is not parametric then profile sub type is
        /// defined in EquivalentType by subtype numbering used in TS.
        /// </summary>
        public int ProfileSubType;

        // Defines the profile sub type when equivalent profile is used. Numerations which are used in TS are defined by
        // EquivalentType parameter. This parameter is default -1 and ignored if EquivalentProfile is not set
        public int EquivalentType;

        /// <summary>
        /// Must not exceed 40, the size of the array below.
        /// </summary>
        public int NumberOfProfileItemParameters;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 40)]
        public dotcatProfileItemParameter_t[] ProfileItemParameters;

        /// <summary>
        /// Must not exceed 40, the size of the array below.
        /// </summary>
        public int NumberOfProfileItemAnalysisParameters;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 40)]
        public dotcatProfileItemParameter_t[] ProfileItemAnalysisParameters;

        /// <summary>
        /// Must not exceed 100, the size of the user parameter array below.
        /// </summary>
        public int NumberOfProfileItemUserParameters;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 100)]
        public dotcatProfileItemParameter_t[] ProfileItemUserParameters;
    };
}
