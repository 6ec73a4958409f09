using GarlaDor.DialogInternal;

namespace GarlaDor.Dialog;

/// <summary>
///  The class implements the Profile Export API
///  Using following functions: ExportConvertFromCurrentUnits, ExportConvertToCurrentUnits
/// 
/// </summary>
public class ProfileConversion
{
    private static void ToStruct(string ProfileString, ref dotdiaProfile_t P)
    {
        P.aProfileString = ProfileString;
    }

    private static void FromStruct(ref string ProfileString, ref dotdiaProfile_t P)
    {
        ProfileString = P.aProfileString;
    }

    /// <summary>
    /// This function converts the profile string from the current units to the internal "mm" units.
    /// </summary>
    /// <parm name="Profile">Input string with values in the current units</parm>
    /// <parm name="ConvertedProfile">Output string with values in "mm" units</parm>
    /// <returns>TRUE if successful</returns>
    public static bool ConvertFromCurrentUnits(string Profile, ref string ConvertedProfile)
    {
        var result = false;

        var p = new dotdiaProfile_t();
        ToStruct(Profile, ref p);

        // The delegate signals success with any non-zero value; on zero the caller's
        // ConvertedProfile is left exactly as it was passed in.
        if (DelegateProxy.Delegate.ExportConvertFromCurrentUnits(ref p) != 0)
        {
            // Only the profile string is read back from the struct after the delegate has filled
            // it.
            FromStruct(ref ConvertedProfile, ref p);
            result = true;
        }

        return result;
    }

    /// <summary>
    /// This function converts the profile string from the internal "mm" units to the current units.
    /// </summary>
    /// <parm name="Profile">Input string with values in the internal "mm" units</parm>
    /// <parm name="ConvertedProfile">Output string with values in current units</parm>
    /// <returns>TRUE if successful</returns>
    public static bool ConvertToCurrentUnits(string Profile, ref string ConvertedProfile)
    {
        var result = false;

        var p = new dotdiaProfile_t();
        ToStruct(Profile, ref p);

        // Same contract as ConvertFromCurrentUnits: non-zero means success, and on zero the output
        // string stays untouched.
        if (DelegateProxy.Delegate.ExportConvertToCurrentUnits(ref p) != 0)
        {
            FromStruct(ref ConvertedProfile, ref p);
            result = true;
        }

        return result;
    }
}
