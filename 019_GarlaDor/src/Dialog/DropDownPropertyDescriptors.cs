/*
 * Declares the contracts and codes that the dialog property layer shares. IPropertyBinding
 * describes a bound property by name, filter name and type. IListPropertyAccessor reads and writes
 * the elements of list-valued properties by index or all at once. dotdiaUnitTypes_e holds the
 * unit-type codes that choose how a numeric or text value is formatted and parsed, and TagType
 * classifies a tag as a single value, a selection or an array. None of these types holds state.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Read-only description of a bound property; implementers fix all three values.
    /// </summary>
    internal interface IPropertyBinding
    {
        string Name { get; }
        string FilterName { get; }
        Type PropertyType { get; }
    }



    internal interface IListPropertyAccessor
    {
        /// <summary>
        /// Reads one element of the list property on obj at the given index.
        /// </summary>
        object GetValue(object obj, int index);
        void SetValue(object obj, int index, object value);
        /// <summary>
        /// Returns the whole list at once, the bulk counterpart of GetValue.
        /// </summary>
        object[] GetValues(object obj);
        /// <summary>
        /// Takes a plain Array, so callers may pass any typed array, not only object[].
        /// </summary>
        void SetValues(object obj, Array valuesIn);
    }

    /// <summary>
    /// Explicit codes, not ordinal positions, so the numbers themselves are the contract and must
    /// not be renumbered.
    /// </summary>
    public enum dotdiaUnitTypes_e
    {
        /// <summary>
        /// Negative codes mark plain input kinds that have no physical unit; zero means no unit at
        /// all.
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
        /// Fractional imperial variants use separate, higher codes from their base unit kinds.
        /// </summary>
        INPUT_LENGTH_FRACTIONAL_IMPERIAL = 1005,

        INPUT_DEFORMATION_FRACTIONAL_IMPERIAL = 1305,

        INPUT_DIMENSION_FRACTIONAL_IMPERIAL = 1405,

        INPUT_RADIUSOFINERTIA_FRACTIONAL_IMPERIAL = 1605,

        OUTPUT_LENGTH_FRACTIONAL_IMPERIAL = 1105,
        OUTPUT_DEFORMATION_FRACTIONAL_IMPERIAL = 1305,
    }

    /// <summary>
    /// Unknown is the last member, so a default (zero) TagType is Value, not Unknown.
    /// </summary>
    internal enum TagType
    {
        Value,
        Selection,
        Array,
        Unknown
    };
}
