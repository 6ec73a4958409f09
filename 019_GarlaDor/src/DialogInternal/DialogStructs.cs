using System;
using System.Runtime.InteropServices;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// One dialog attribute as registered with the host: its dialog, name, toggle name, value type
    /// (0 integer, 1 double, 2 string) and field type (1 number field, 2 string field). Field order
    /// is the marshalled layout, the same order the generated serializers use.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct dotdiaAttributeDefinition_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string dialogName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string toggleName;
        public int valueType;
        public int fieldType;
    }

    /// <summary>
    /// One dialog value: the type tag says which of the three value slots is meaningful.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct dotdiaAttributeValue_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string dialogName;
        public dotdiaAttributeDataType_e type;
        public int intValue;
        public double doubleValue;
        /// <summary>Fixed 80-char buffer: longer values are split into indexed fields of 79 characters.</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string stringValue;
    }

    /// <summary>A profile string converted to or from the current units.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct dotdiaProfile_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aProfileString;
    }

    /// <summary>The host's dialog settings: the unit types and the language.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct dotdiaSettings_t
    {
        public int DistanceUnitType;
        public int AngleUnitType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Language;
    }

    /// <summary>The type tag of dotdiaAttributeValue_t.</summary>
    public enum dotdiaAttributeDataType_e
    {
        Integer = 0,
        Double = 1,
        String = 2
    }

    /// <summary>Value types of dotdiaAttributeDefinition_t.valueType (0 integer, 1 double, 2 string).</summary>
    public enum dotdiaAttributeValueType_e
    {
        StringValue = 2
    }

    /// <summary>Field types of dotdiaAttributeDefinition_t.fieldType (1 number field, 2 string field).</summary>
    public enum dotdiaAttributeDialogFieldType_e
    {
        StringField = 2
    }
}
