using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    #region classes and structs

    /// <summary>
    /// Sequential layout: field order and sizes must match the native profile record, so a field
    /// can't be reordered, inserted or resized on this side alone. No CharSet is given, so strings
    /// marshal as single-byte ANSI.
    /// </summary>
    [Guid("34AC1547-2E1A-471F-9032-F091ACB30D2F")]
    [Serializable]
    public struct dotcatProfileItem_t
    {
        public dotcatProfileName_t ProfileName;          // Or ParametricProfileName, see field ParametricProfileDefinitionType.
        internal GarlaDor.Catalogs.ProfileItem.TypeEnum Type;                             // PROFILEITEM_LIST or PROFILEITEM_PARAMETRIC
        public GarlaDor.Catalogs.ProfileItem.ProfileItemTypeEnum ProfileItemType;
        public GarlaDor.Catalogs.ProfileItem.ProfileItemSubTypeEnum ProfileItemSubType;
        internal GarlaDor.Catalogs.ProfileItem.ParametricProfileDefinitionTypeEnum ParametricProfileDefinitionType;   // Normal or template
        // For parametric templates
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aParameterString;                   // Whole parameter string as read from PAR-file
        /// <summary>
        /// Only the first nProfileItemParameters entries are valid, so the count stays within
        /// 0..40.
        /// </summary>
        public int nProfileItemParameters;
        /// <summary>
        /// When passed to native code the managed array must have exactly 40 elements, or
        /// marshaling throws. The same applies to every fixed array below at its own size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public dotcatProfileItemParameter_t[] aProfileItemParameters;
        public int nProfileItemAnalysisParameters; // Number of special analysis parameters HBw, WFlanse, FyB etc.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public dotcatProfileItemParameter_t[] aProfileItemAnalysisParameters;
        /// <summary>
        /// Range 0..100, the size of aProfileItemUserParameters.
        /// </summary>
        public int nProfileItemUserParameters;             // Number of UserParameters (Special Variables)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public dotcatProfileItemParameter_t[] aProfileItemUserParameters;
        public dotcatProfileTreePath_t ProfileTreePath;            // " name_01|name_02|...|"
        public int NumberOfCrossSections;
    }

    [Guid("FA4E407E-50AA-41F0-BD89-3D1987471440")]
    [Serializable]
    public struct dotcatProfileName_t
    {
        /// <summary>
        /// At most 79 characters; the last byte is the terminator and longer names are cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;    // Profile name
    }
        
    /// <summary>
    /// Each call returns at most 500 names. Name i and type i describe the same property.
    /// </summary>
    [Guid("04E0CB2E-EDF6-4810-8C3D-9FF2576EE25D")]
    [Serializable]
    public struct dotcatUserPropertyItemEnumerator_t
    {
        public int ObjectType;                     // ALL_OBJECTS for all types, or e.g. PART_OBJECT for part properties
        public int MoreUserPropertyItemsLeft;      // Another call to catGetUserPropertyItems do we need to call 0=no, non-zero 

        public int IndexToStart;                   // Index to the first UserPropertyItem to get.

        /// <summary>
        /// Range 0..500; entries past this count carry no data.
        /// </summary>
        public int nUserPropertyItems;             // Number of UserProperties in array

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public dotcatUserPropertyName_t[] aUserPropertyItemNames;   // UserProperties

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public int[] aUserPropertyItemTypes;       // Types of UserProperties

        public dotcatClientId_t ClientId;          // Client id (Zero = Normal TS user, non zero = Client)
    }

    [Guid("BC2ED3AC-74F3-430C-B7BB-D1D811BE5AA3")]
    [Serializable]
    public struct dotcatUserPropertyItemObjectTypeOperation_t
    {
        /// <summary>
        /// At most 19 characters plus terminator, the same limit as dotcatUserPropertyName_t.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Name;           // Name of UserProperty

        public int ObjectType;        // eg. PART_OBJECT

        public int Operation;         // Operation to perform: ADD, DELETE, FIND

    }

    [Guid("E010CE78-7341-41A8-AD56-81DFE7B79446")]
    [Serializable]
    public struct dotcatUserPropertyItemObjectTypes_t
    {

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Name;           // Name of UserProperty

        /// <summary>
        /// Range 0..100, the size of aObjectTypes.
        /// </summary>
        public int nObjectTypes;      // Number of objectTypes user property is valid for

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public int[] aObjectTypes;    // ObjectTypes, eg. {PART_OBJECT, REFERENCE_MODEL_OBJECT}
    }

    [Guid("3FDC4B8D-56CE-4174-ADBB-4AC8F6C46797")]
    [Serializable]
    public struct dotcatUserPropertyItem_t
    {
        public const int USERPROPERTY_VALUEOPTIONS_SIZE = 400;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Name;           // Name of UserProperty

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)]
        public string Label;          // Description

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)]
        public string LabelTranslated;   // Translated description

        public int Type;              // Datatype: INTEGER_DATA_TYPE or DOUBLE_DATA_TYPE or STRING_DATA_TYPE

        public int FieldType;         // INPUT_FIELD, COMBO_LIST, CONSTANT

        public int Level;             // Level of use(1,3 = Default, 2 = UserDefined, 4 = Company, 8 = Project)

        public int AffectsNumbering;  // 0 = no, otherwise = yes

        public int Unique;            // 0 = no, otherwise = yes

        public int Visibility;        // Visibility for part UserProperties when they are exported as a DSTV file or GenericMetaFile: VISIBLE, INTERNAL, HIDDEN

        public int IntDefaultValue;          // Default value if Type = INTEGER_DATA_TYPE

        public double DoubleDefaultValue;    // Default value if Type = DOUBLE_DATA_TYPE

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string StringDefaultValue;    // Default value if Type = STRING_DATA_TYPE

        public int nOptionValues;            // Number of allowed values if fieldtype = COMBO_LIST

        /// <summary>
        /// Each option marshals to 160 bytes: a 4-byte int, 4 bytes of padding, an 8-byte double
        /// and 80 + 61 string bytes, rounded up to 8. This array alone therefore takes 64,000
        /// bytes. Only the first nOptionValues entries are valid.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = USERPROPERTY_VALUEOPTIONS_SIZE)]
        public dotcatUserPropertyOption_t[] aOptions;   // Allowed values

        public dotcatClientId_t ClientId;       // Client id not used
    }

    [Guid("C723CCE2-6556-4B7A-990F-EC25B7B930A2")]
    [Serializable]
    public struct dotcatUserPropertyName_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string aName;                   // Internal name of user defined attribute
    }

    [Guid("4AE7E27B-ED13-4C4F-8EA5-03349ADB3D97")]
    [Serializable]
    public struct dotcatUserPropertyOption_t
    {
        /// <summary>
        /// Only the field matching the owning property's Type carries the value; the others are
        /// ignored.
        /// </summary>
        public int IntValue;           // IF UserProperty[i].type == INTEGER_DATA_TYPE 

        public double DoubleValue;     // IF UserProperty[i].type == DOUBLE_DATA_TYPE 

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string StringValue;     // IF UserProperty[i].type == STRING_DATA_TYPE
        /// <summary>
        /// At most 60 characters plus terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public string OptionLabel;
    }
    #endregion
}
