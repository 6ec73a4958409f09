using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;
using GarlaDor.Datatype;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Item from Parametric Profile library from catalog tree. Controls the lifetime of item.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A4349DCC-9FE2-49AF-B81F-CADF20E406CC")]
    public sealed class ParametricProfileItem : ProfileItem
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public ParametricProfileItem()
        {
            // The type tag marks the item as parametric. The CrossSection constructor relies on
            // this when building a name with CreateProfileString.
            this.Type = TypeEnum.DOTCAT_PARAMETRIC_PROFILE;
        }

        /// <summary>
        ///  Prefix of parametric profile. If changed, hasn't effect on already generate profile string.
        /// </summary>
        public string ProfilePrefix
        {
            get
            {
                // The prefix is stored in the same _ProfileName field that the Select methods
                // overwrite with a full name.
                return this._ProfileName.Name;
            }
            set
            {
                this._ProfileName.Name = value;
            }
        }

        /// <summary>
        /// Gets parametric profile prefix for given parametric profile subtype.
        /// </summary>
        /// <param name="Subtype">Parametric profile subtype.</param>
        /// <returns>Prefix of parametric profile if item found, otherwise an empty string.</returns>
        public static String GetParametricProfilePrefix(int Subtype)
        {
            // An empty string is returned when the catalog has no prefix for this subtype.
            string prefix = "";
            dotcatProfileItem_t P = new dotcatProfileItem_t();
            P.ProfileItemSubType = (ProfileItem.ProfileItemSubTypeEnum)Subtype;
            if (DelegateProxy.Delegate.ExportGetParametricProfilePrefixFromSubtype(ref P) > 0)
            {
                prefix = P.ProfileName.aName;
            }
            return prefix;
        }

        /// <summary>
        /// Creates profile string based on ProfilePrefix (String), ProfileItemParameter list and VerticalParameterIndex.
        /// </summary>
        /// <returns>The created profile string</returns>
        public String CreateProfileString()
        {
            String targetString = ParameterString;
            // Go trough whole parameter string and substitute symbols to current value.
            foreach (String symbol in this.GetListOfParameters(targetString))
            {
                foreach (ProfileItemParameter param in aProfileItemParameters)
                {
                    // Only the first parameter whose symbol matches is used. A symbol with no
                    // matching parameter stays in the string as written.
                    if (param.Symbol.Equals(symbol))
                    {
                        String value;
                        if (param.ParameterUnitType == ProfileItemParameter.ParameterUnitTypeEnum.INPUT_INTEGER)
                        {
                            // Integer parameters are written as integers, whatever the unit
                            // setting.
                            value = param.IntegerValue.ToString();
                        }
                        else if (UseImperialUnits)
                        {
                            // The value is rounded to two decimals before Distance parsing, so
                            // imperial output works from that rounded value.
                            Distance distance = Distance.Parse((param.Value.ToString("0.00", CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
                            value = distance.ToString("0.00", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Metric values drop trailing zeros. For example, 200.50 gives "200.5"
                            // and 300.00 gives "300".
                            value = string.Format(CultureInfo.InvariantCulture, "{0:0.##}", param.Value);
                        }
                        // Replaces the first occurrence only. If an earlier symbol's inserted
                        // value contains this symbol's text, that text is replaced instead.
                        int start_index = targetString.IndexOf(symbol, StringComparison.Ordinal);
                        if (start_index <= -1)
                        {
                            break;
                        }
                        targetString = targetString.Remove(start_index, param.Symbol.Length).Insert(start_index, value);
                        break;
                    }
                }
            }
            // Delete parenthesis that tell preferred place for vertical parameter.
            targetString = targetString.Replace("[", "");
            // The square brackets only mark the preferred place for the vertical parameter and are
            // not part of the name. For example, "[h]*b" with h=300 and b=150 gives "300*150".
            targetString = targetString.Replace("]", "");
            // Return the prefix and parameter list. List can be combined to prefix.
            return ProfilePrefix + targetString;
        }

        /// <summary>
        /// Selects profile with the all the information from the GarlaDor library.
        /// </summary>
        /// <param name="ProfileName">This parameter defines which object (by name) will be selected.</param>
        /// <returns>True if the selection was succesful, otherwise False</returns>
        public Boolean Select(String ProfileName)
        {
            Boolean selected = false;
            // A null name returns false, and the current name is left as it was.
            if (ProfileName != null)
            {
                this._ProfileName.Name = ProfileName;
                selected = Select();
            }
            return selected;
        }

        /// <summary>
        /// Selects profile with the all the information from the GarlaDor library.
        /// </summary>
        /// <param name="ProfilePrefix">Profile prefix of the parametric profile</param>
        /// <returns>True if the selection was succesful, otherwise False</returns>
        public Boolean SelectByPrefix(String ProfilePrefix)
        {
            if (ProfilePrefix != null)
            {
                // The name is stored before the lookup, so it stays changed even when the lookup
                // fails.
                this._ProfileName.Name = ProfilePrefix;
                if (SelectParametricProfileByPrefix(ProfilePrefix))
                {
                    // Set again after a successful selection, in case the selection changed the
                    // stored name.
                    this.ProfilePrefix = ProfilePrefix;
                    // Cross sections are selected only after the profile is found.
                    SelectCrossSections();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selects profile with the all the information from the GarlaDor library.
        /// </summary>
        /// <param name="ProfileName">This parameter defines which object (by name) will be selected.</param>
        /// <returns>True if the selection was succesful, otherwise False</returns>
        public Boolean SelectByProfileName(String ProfileName)
        {
            if (ProfileName != null)
            {
                this._ProfileName.Name = ProfileName;
                if (SelectParametricProfileByProfileName(ProfileName))
                {
                    this.SelectCrossSections();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selects profile with the all the information from the GarlaDor library.
        /// </summary>
        /// <param name="profileName">This parameter defines which object (by name) will be selected.</param>
        /// <param name="type">This parameter defines which object (by type) will be selected.</param>
        /// <param name="subtype">This parameter defines which object (by subtype) will be selected.</param>
        /// <returns>True if the selection was succesful, otherwise False</returns>
        public Boolean SelectByTypeAndSubtype(String profileName, ProfileItem.ProfileItemTypeEnum type, ProfileItem.ProfileItemSubTypeEnum subtype)
        {
            if (profileName != null)
            {
                this._ProfileName.Name = profileName;
                if (SelectParametricProfileByTypaAndSubtype(profileName, type, subtype))
                {
                    this.SelectCrossSections();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets list of parameters in a given string.
        /// </summary>
        /// <param name="ParameterString">String to process.</param>
        /// <returns>List of parameters as strings.</returns>
        private String[] GetListOfParameters(String ParameterString)
        {
            char[] separators = { '-', '*', '[', ']' };
            // Empty pieces are dropped, so repeated separators such as "h**b" still give only "h"
            // and "b".
            String[] parameterList = ParameterString.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            return parameterList;
        }

        /// <summary>
        ///  Check if the imperial input or output is wanted.
        /// </summary>
        private Boolean UseImperialUnits
        {
            get
            {
                string optionValue = "0";
                // Only a value of exactly "1" turns on imperial units. If the option is missing or
                // has any other value, metric is used. The setting is read again on every access.
                if (GarlaDorSettings.GetAdvancedOption("XS_IMPERIAL_INPUT", ref optionValue))
                {
                    if (optionValue == "1")
                    {
                        return true;
                    }
                }
                return false;
            }
        }

    }
}
