/*
 * Runs unit operations through the host's exported delegate. Each public method fills a
 * dotUnitOperation_t with an operation code, a unit type and any input, then passes it by
 * reference to DelegateProxy.Delegate.ExportUnitOperation. It reads the result back from fields of
 * that same struct. A zero return from the call is treated as failure and becomes null. Setting
 * decimals first writes a matching advanced option for the modeling input units and then runs the
 * export operation. No state is kept between calls.
 */
namespace GarlaDor.DialogInternal;

using System;
using GarlaDor.Dialog;
using GarlaDor.GarlaDorInternal;

using GarlaDor.ModelInternal;

public static class UnitHelper
{
    public static string? GetUnitLabel(dotdiaUnitTypes_e type)
    {
        dotUnitOperation_t UnitOperation = new()
        {
            Operation = UnitOperationEnum.GetUnitLabel,
            UnitType = type
        };
        // The struct goes by ref so the callee can write aLabel into it. Any nonzero return counts
        // as success.
        return DelegateProxy.Delegate.ExportUnitOperation(ref UnitOperation) == 0 ? null : UnitOperation.aLabel;
    }

    public static int? GetUnitDecimals(dotdiaUnitTypes_e type)
    {
        dotUnitOperation_t UnitOperation = new()
        {
            Operation = UnitOperationEnum.GetUnitDecimals,
            UnitType = type
        };
        // Decimals is read back from the struct the callee filled. The count is set only on the
        // write path in SetUnitDecimals.
        return DelegateProxy.Delegate.ExportUnitOperation(ref UnitOperation) == 0 ? null : UnitOperation.Decimals;
    }

    /// <summary>
    /// Set the number of decimals in the unit settings to the value "count"
    /// </summary>
    /// <param name="type"></param>
    /// <param name="count"></param>
    /// <returns>null if error, true if successful</returns>
    public static bool? SetUnitDecimals(dotdiaUnitTypes_e type, int count)
    {
        // Accepts 0 through 6 inclusive. For example, -1 or 7 returns null before any option or
        // export call is made.
        if (count < 0 || count > 6)
        {
            return null;
        }

        // Runs before the export call and whatever its result, so a zero return from the export
        // still leaves the advanced option written.
        SetUnitDecimalsForModelingUnits(type, count);

        dotUnitOperation_t UnitOperation = new()
        {
            Operation = UnitOperationEnum.SetUnitDecimals,
            UnitType = type,
            Decimals = count
        };
        // The result is either true or null. This method never returns false.
        return DelegateProxy.Delegate.ExportUnitOperation(ref UnitOperation) == 0 ? null : true;
    }

    public static string? FormatDoubleUnitValue(double value, dotdiaUnitTypes_e type, bool includeLabel)
    {
        // includeLabel picks between the two format operation codes. The formatted text comes back
        // in aStringValue.
        dotUnitOperation_t UnitOperation = new()
        {
            Operation = includeLabel ? UnitOperationEnum.FormatDoubleValueIncludeLabel : UnitOperationEnum.FormatDoubleValue,
            Value = value,
            UnitType = type
        };
        return DelegateProxy.Delegate.ExportUnitOperation(ref UnitOperation) == 0 ? null : UnitOperation.aStringValue;
    }

    public static double? ParseDoubleUnitValue(string stringValue, dotdiaUnitTypes_e type)
    {
        dotUnitOperation_t UnitOperation = new()
        {
            Operation = UnitOperationEnum.ParseDoubleValue,
            aStringValue = stringValue,
            UnitType = type
        };
        // The text travels in aStringValue and the parsed number comes back in Value. A zero
        // return gives null rather than a default of 0.
        return DelegateProxy.Delegate.ExportUnitOperation(ref UnitOperation) == 0 ? null : UnitOperation.Value;
    }

    private static void SetUnitDecimalsForModelingUnits(dotdiaUnitTypes_e type, int count)
    {
        // Only these twelve INPUT_* unit types map to a setting name. Any other type writes no
        // advanced option, and SetUnitDecimals still makes its export call for it.
        switch (type)
        {
            case dotdiaUnitTypes_e.INPUT_ANGLE_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.AngleDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_LENGTH_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.LengthDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_DEFORMATION_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.DeformationDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_FORCE_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.ForceDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_DISTRIBLOAD_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.DistributedLoadDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_SPRINGCONSTANT_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.SpringConstantDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_SURFACELOAD_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.SurfaceLoadDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_MOMENT_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.MomentDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_DISTRIBMOMENT_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.DistributedMomentDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_ROTSPRINGCONST_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.RotSpringConstantDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_TEMPERATURE_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.TemperatureDecimalsName, count);
                break;
            case dotdiaUnitTypes_e.INPUT_FACTOR_UNIT:
                SetAdvancedOption(GarlaDorSettingsHelper.ModelingUnitsDecimals.FactorDecimalsName, count);
                break;
        }
    }

    private static void SetAdvancedOption(string name, int value)
    {
        // Forwards the setting name and count unchanged. The names used here come from
        // GarlaDorSettingsHelper.ModelingUnitsDecimals.
        ModelInternal.Operation.dotSetAdvancedOption(name, value);
    }
}
