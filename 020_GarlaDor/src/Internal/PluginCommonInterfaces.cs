using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Definition of connection or detail code
    /// </summary>
    [Serializable]
    public struct dotConnectionCode_t
    {
        public int ID;

        /// <summary>
        /// When marshalled by value, Code occupies a fixed 22-character buffer, and longer strings
        /// are truncated by the marshaller.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 22)]
        public string Code;
    }

    [Serializable]
    public struct dotConnectionType_t
    {
        /// <summary>
        /// Every field is an int, including the flag-like IsConnection, so that the layout stays
        /// plain for the native side.
        /// </summary>
        public int IsConnection;
        public int SecondaryType;
        public int InputObjectType;
        public int PositionType;
        public int DetailType;
        public int AutoDirectionType;
        public int SeamInputType;
    }

    [Serializable]
    public struct dotPluginBaseDirectory_t
    {
        /// <summary>
        /// This is a fixed 256-character inline buffer, so longer paths are cut when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string PluginBaseDirectory;
    }

    /// <summary>
    /// Input clients that use transfer plugin inputs between native side and
    /// .NET plugins, need to implement this by storing the client id.
    /// </summary>
    [Serializable]
    [Guid("CC4B354F-2978-458E-856B-9F3F0FF50F0B")]
    public struct dotPluginClient_t
    {
        /// <summary>
        /// This holds only the client id, which the DrawingExport calls use to pair input
        /// definition and run completion.
        /// </summary>
        public dotClientId_t ClientId;
    }

    [Serializable]
    public struct dotPluginDefinition_t
    {
        public string Name;
        public string UIDescription; // It can be used to set description which will appear while defining custom part UI.
        public string AssemblyName;

        // xs:int
        //
        // 0 = NOT_DEPENDENT - does not depend on given input objects
        //
        // 1 = DEPENDENT - depends on given input objects and is modified if
        //                 those objects are modified
        //
        // 2 = GEOMETRICALLY_DEPENDENT - Like DEPENDENT, but only if the input object's position changes
        //
        // 3 = NOT_DEPENDENT_MODIFIABLE - Like NOT_DEPENDENT but can have its location
        //                 modified through modification options.
        //
        // Default is 1 (DEPENDENT).
        public int DependencyType;

        /// <summary>
        /// This is an int flag rather than a bool so that it marshals as a plain integer.
        /// </summary>
        public int IsCustomPart;

        /// <summary>
        /// 1 = INPUT_ONE_POINT
        /// 2 = INPUT_TWO_POINTS
        /// 3 = INPUT_POLYGON
        /// 4 = INPUT_ONE_OBJECT
        /// 5 = INPUT_N_OBJECTS
        /// </summary>
        public int CustomPartInputType;


        /// <summary>
        /// This holds the CoordinateSystemType values 0 or 1.
        /// </summary>
        public int CoordinateSystemType;

        public int CustomPartPositioningType;

        // xs:int
        //
        // 0 = DRAW_SYMBOL - Symbol(s) related to custom part/component are visible by default.
        //
        // 1 = DO_NOT_DRAW_SYMBOL - Symbol(s) related to custom part/component are hidden by default.
        //
        // Default is 0.
        public int SymbolVisibilityType;
    }

    [Serializable]
    public struct dotPluginName_t
    {
        /// <summary>
        /// Like the base directory, the name is limited to a fixed 256-character buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Name;
    }
}
