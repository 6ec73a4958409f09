/*
 * Holds one named profile parameter and mirrors the interop parameter struct field for field.
 * Property, label string, symbol, unit type and cross-section number can be set only through
 * FromStruct, while the integer, double and string values also have public setters. ToStruct and
 * FromStruct copy the same eight fields in opposite directions, so a round trip keeps all of them.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Provides access to individual parameters of profile items.
    /// </summary>
    [Serializable]
    [Guid("76B015CF-9C90-42FA-9935-4FDA0606B951")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ProfileItemParameter
    {
        /// <summary>
        /// Three value fields are stored side by side. Which one a parameter uses is not recorded
        /// here, and all three are copied on every conversion.
        /// </summary>
        private string _Property;
        private string _AlblString;
        private double _Value;
        private int _IntegerValue;
        private string _StringValue;
        private string _Symbol;
        private ParameterUnitTypeEnum _ParameterUnitType;
        private int _CrossSectionNumber;
       
        /// <summary>
        /// Specifies the parameter unit type.
        /// </summary>
        public enum ParameterUnitTypeEnum
        {
            /// <summary>
            /// The negative members and 0 are the non-unit kinds named here. Values travel as plain
            /// ints in ToStruct and FromStruct, so each member must keep its exact number.
            /// </summary>
            INPUT_BOOLEAN = -3,
            INPUT_INTEGER = -2,
            INPUT_STRING = -1,
            INPUT_NONE = 0,
            INPUT_RATIO_UNIT = 1,
            INPUT_STRAIN_UNIT = 2,
            INPUT_ANGLE_UNIT = 5,
            OUTPUT_ANGLE_UNIT = 6,
            INPUT_SECTION_ANGLE_UNIT = 7,
            INPUT_LENGTH_UNIT = 10,
            OUTPUT_LENGTH_UNIT = 11,
            INPUT_DEFORMATION_UNIT = 12,
            OUTPUT_DEFORMATION_UNIT = 13,
            INPUT_DIMENSION_UNIT = 14,
            INPUT_RADIUSOFINERTIA_UNIT = 16,
            INPUT_AREA_UNIT = 20,
            OUTPUT_REINFAREA_UNIT = 21,
            OUTPUT_TRANSVREINF_UNIT = 22,
            INPUT_AREAPERLENGTH_UNIT = 23,
            OUTPUT_VOLUME_UNIT = 30,
            INPUT_SECTIONMODULUS_UNIT = 31,
            INPUT_VOLUME_UNIT = 32,
            INPUT_MOMENTOFINERTIA_UNIT = 40,
            INPUT_TORSIONCONSTANT_UNIT = 41,
            INPUT_WARPINGCONSTANT_UNIT = 60,
            INPUT_FORCE_UNIT = 100,
            OUTPUT_FORCE_UNIT = 101,
            INPUT_WEIGHT_UNIT = 102,
            OUTPUT_WEIGHT_UNIT = 103,
            INPUT_DISTRIBLOAD_UNIT = 110,
            OUTPUT_DISTRIBLOAD_UNIT = 111,
            INPUT_SPRINGCONSTANT_UNIT = 112,
            OUTPUT_MASSPERLENGTH_UNIT = 113,
            INPUT_SURFACELOAD_UNIT = 120,
            OUTPUT_SURFACELOAD_UNIT = 121,
            INPUT_STRENGTH_UNIT = 122,
            OUTPUT_STRESS_UNIT = 123,
            INPUT_MODULUS_UNIT = 124,
            INPUT_DENSITY_UNIT = 131,
            INPUT_MOMENT_UNIT = 200,
            OUTPUT_MOMENT_UNIT = 201,
            INPUT_DISTRIBMOMENT_UNIT = 205,
            INPUT_ROTSPRINGCONST_UNIT = 210,
            INPUT_TEMPERATURE_UNIT = 300,
            OUTPUT_TEMPERATURE_UNIT = 301,
            INPUT_THERMDILATCOEFF_UNIT = 310,
            INPUT_FACTOR_UNIT = 400,
            INPUT_DATE_UNIT = 401,
            INPUT_DATE_TIME_MIN_UNIT = 402,
            INPUT_DATE_TIME_SEC_UNIT = 403,

            /// <summary>
            /// INPUT_DEFORMATION_FRACTIONAL_IMPERIAL and OUTPUT_DEFORMATION_FRACTIONAL_IMPERIAL
            /// share the value 1305, so a unit type read back as 1305 equals both members and
            /// cannot tell them apart.
            /// </summary>
            INPUT_LENGTH_FRACTIONAL_IMPERIAL = 1005,
            INPUT_DEFORMATION_FRACTIONAL_IMPERIAL = 1305,
            INPUT_DIMENSION_FRACTIONAL_IMPERIAL = 1405,
            INPUT_RADIUSOFINERTIA_FRACTIONAL_IMPERIAL = 1605,

            OUTPUT_LENGTH_FRACTIONAL_IMPERIAL = 1105,
            OUTPUT_DEFORMATION_FRACTIONAL_IMPERIAL = 1305
        }
        public string Property
        {
            get { return _Property; }
        }
        public string AlblString
        {
            get { return _AlblString; }
        }
        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        public int IntegerValue
        {
            get { return _IntegerValue; }
            set { _IntegerValue = value; }
        }
        public string StringValue
        {
            get { return _StringValue; }
            set { _StringValue = value; }
        }
        public string Symbol
        {
            get { return _Symbol; }
        }
        public ParameterUnitTypeEnum ParameterUnitType
        {
            get { return _ParameterUnitType; }
        }
        public int CrossSectionNumber
        {
            get { return _CrossSectionNumber; }
        }
        /// <summary>
        /// Writes all eight fields into the struct; the unit type goes out as its integer value.
        /// </summary>
        internal void ToStruct(ref dotcatProfileItemParameter_t P)
        {
            P.aProperty = _Property;
            P.alblString = _AlblString;
            P.aSymbol = _Symbol;
            P.IntegerValue = _IntegerValue;
            P.Value = _Value;
            P.aStringValue = _StringValue;
            P.ParameterUnitType = (int)_ParameterUnitType;
            P.CrossSectionNumber = _CrossSectionNumber;
        }
        /// <summary>
        /// Reads all eight fields back. The int unit type is cast without a check, so a number not
        /// listed in the enum is kept as it is.
        /// </summary>
        internal void FromStruct(ref dotcatProfileItemParameter_t P)
        {
            _Property = P.aProperty;
            _AlblString = P.alblString;
            _Symbol = P.aSymbol;
            _IntegerValue = P.IntegerValue;
            _Value = P.Value;
            _StringValue = P.aStringValue;
            _ParameterUnitType = (ParameterUnitTypeEnum)P.ParameterUnitType;
            _CrossSectionNumber = P.CrossSectionNumber;

        }
    }
}
