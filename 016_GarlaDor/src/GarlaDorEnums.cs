namespace GarlaDor
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The object types of the host's database, as numbers in filters (for example "Object type == Part").
    /// </summary>
    public enum GarlaDorDatabaseTypeEnum
    {
        PART = 1,
        ASSEMBLY,
        BOLT,
        CONNECTION,
        REBAR,
        SURFACE_TREATMENT,
        WELDING
    }

    /// <summary>
    /// Tells an options entry point whether it reads or writes the options.
    /// </summary>
    public enum GetSetOptionEnum
    {
        GET_OPTION = 0,
        SET_OPTION = 1
    }

    /// <summary>
    /// Clash check options
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ClashCheckOptions
    {
        /// <summary>
        /// Bolt head diameter used in clash checks
        /// </summary>
        public double BoltHeadDiameter { get; set; }

        /// <summary>
        /// Nut thickness used in clash checks
        /// </summary>
        public double NutThickness { get; set; }
    }
}

namespace GarlaDor.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Query for an analysis module: the module name goes in, IsPresent (nonzero when present) comes back.
    /// </summary>
    [Serializable]
    public struct DotAnalysisModuleManagerQuery
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string Module;

        public int IsPresent;
    }
}

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// The database operations that FeatureSupportHandler.DbOperation sends to the host.
    /// </summary>
    public enum dotFeatureSupportCommandEnum_e
    {
        Default
    }
}

namespace GarlaDor
{
    /// <summary>
    /// The host's position type of a connection plug-in; plug-in attributes give it as a number.
    /// </summary>
    public enum PositionTypeEnum
    {
    }

    /// <summary>
    /// The host's detail type of a detail plug-in; plug-in attributes give it as a number.
    /// </summary>
    public enum DetailTypeEnum
    {
    }

    /// <summary>
    /// The host's automatic direction type of a connection plug-in; plug-in attributes give it as a number.
    /// </summary>
    public enum AutoDirectionTypeEnum
    {
    }
}
