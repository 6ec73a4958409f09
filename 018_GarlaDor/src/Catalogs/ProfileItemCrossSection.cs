/*
 * Describes one cross-section of a profile item and converts it to and from the fixed-size interop
 * struct of the catalog layer. Parameters are kept in three lists (regular, analysis and user),
 * each filled either by the Add methods or by FromStruct. ToStruct writes them back into arrays of
 * 40, 40 and 100 slots. The Add methods build each parameter through a temporary struct and
 * ProfileItemParameter.FromStruct, so a value takes the same path as data read from the struct.
 * The three NumberOf counts are separate properties and are not changed when parameters are added.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Gives information about an profile item's cross-section or a single point along the profile item.
    /// </summary>
    [Serializable()]
    [Guid("A31C48F9-63B3-4D2F-A62D-000AA73EEE53")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ProfileItemCrossSection
    {
        /// <summary>
        /// Old name kept as an alias. Reads and writes go straight to Number, so both always hold
        /// the same value.
        /// </summary>
        [Obsolete("Deprecated. Please use Number instead.")]
        public int CrossSectionNumber
        {
            get
            {
                return Number;
            }
            set
            {
                Number = value;
            }
        }
        public int Number { get; set; }
        /// <summary>
        /// Alias of Location in the same way as CrossSectionNumber is of Number.
        /// </summary>
        [Obsolete("Deprecated. Please use Location instead.")]
        public double CrossSectionLocation
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }

        public double Location { get; set; }
        public int ProfileType { get; set; }

        public int ProfileSubType { get; set; }

        public int EquivalentType { get; set; }

        /// <summary>
        /// These counts decide how many array slots FromStruct reads. ToStruct copies them
        /// unchanged, so they need to match the list sizes before writing.
        /// </summary>
        public int NumberOfProfileItemParameters { get; set; }

        public int NumberOfProfileItemAnalysisParameters { get; set; }

        public int NumberOfProfileItemUserParameters { get; set; }


        /// <summary>
        /// Slot counts of the arrays ToStruct allocates. A list longer than its limit makes
        /// ToStruct throw IndexOutOfRangeException at the first index past the array.
        /// </summary>
        internal const int MAX_PROFILE_ITEM_PARAMETERS = 40;
        internal const int MAX_PROFILE_ITEM_ANALYSIS_PARAMETERS = 40;
        internal const int MAX_PROFILE_ITEM_USER_PARAMETERS = 100;

        /// <summary>
        /// Appends to the regular list. The value is routed by its runtime type in CreateParamter,
        /// and NumberOfProfileItemParameters keeps its old value.
        /// </summary>
        public void AddProfileItemParamter(string property, string alblString, string symbol, object value,
                                           ProfileItemParameter.ParameterUnitTypeEnum ParameterUnitType, int crossSectionNumber)
        {
            ProfileItemParameter parameter = CreateParamter(property, alblString, symbol, value, ParameterUnitType, crossSectionNumber);
            ProfileItemParameters.Add(parameter);
        }
        public void AddProfileItemAnalysisParamter(string property, string alblString, string symbol, object value,
                                                   ProfileItemParameter.ParameterUnitTypeEnum ParameterUnitType, int crossSectionNumber)
        {
            ProfileItemParameter parameter = CreateParamter(property, alblString, symbol, value, ParameterUnitType, crossSectionNumber);
            ProfileItemAnalysisParameters.Add(parameter);

        }
        public void AddProfileItemUserParamter(string property, string alblString, string symbol, object value,
                                               ProfileItemParameter.ParameterUnitTypeEnum ParameterUnitType, int crossSectionNumber)
        {
            ProfileItemParameter parameter = CreateParamter(property, alblString, symbol, value, ParameterUnitType, crossSectionNumber);
            ProfileItemUserParameters.Add(parameter);
        }


        /// <summary>
        /// Each list starts empty. FromStruct replaces all three with new List instances, so a
        /// caller holding one of the old lists no longer sees this object's parameters.
        /// </summary>
        public IList<ProfileItemParameter> ProfileItemParameters { get; set; } = new List<ProfileItemParameter>();

        public IList<ProfileItemParameter> ProfileItemAnalysisParameters { get; set; } = new List<ProfileItemParameter>();

        public IList<ProfileItemParameter> ProfileItemUserParameters { get; set; } = new List<ProfileItemParameter>();


        /// <summary>
        /// Fills the struct from this object, always allocating fresh full-size arrays so unused
        /// slots hold default structs. Entry i of each list goes to slot i. A null list entry
        /// leaves its slot at the default, and later entries keep their own indices.
        /// </summary>
        internal void ToStruct(ref dotcatProfileItemCrossSection_t profileItemCrossSection)
        {
            profileItemCrossSection.Number = Number;
            profileItemCrossSection.Location = Location;
            profileItemCrossSection.ProfileType = ProfileType;
            profileItemCrossSection.ProfileSubType = ProfileSubType;
            profileItemCrossSection.EquivalentType = EquivalentType;
            profileItemCrossSection.NumberOfProfileItemParameters = NumberOfProfileItemParameters;
            profileItemCrossSection.NumberOfProfileItemAnalysisParameters = NumberOfProfileItemAnalysisParameters;
            profileItemCrossSection.NumberOfProfileItemUserParameters = NumberOfProfileItemUserParameters;
            profileItemCrossSection.ProfileItemParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_PARAMETERS];
            profileItemCrossSection.ProfileItemAnalysisParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_ANALYSIS_PARAMETERS];
            profileItemCrossSection.ProfileItemUserParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_USER_PARAMETERS];

            for (int i = 0; i < this.ProfileItemParameters.Count; i++)
            {
                ProfileItemParameter P = ProfileItemParameters[i];
                if (P != null)
                {
                    P.ToStruct(ref profileItemCrossSection.ProfileItemParameters[i]);
                }
            }
            for (int i = 0; i < this.ProfileItemAnalysisParameters.Count; i++)
            {
                ProfileItemParameter P = ProfileItemAnalysisParameters[i];
                if (P != null)
                {
                    P.ToStruct(ref profileItemCrossSection.ProfileItemAnalysisParameters[i]);
                }
            }
            for (int i = 0; i < this.ProfileItemUserParameters.Count; i++)
            {
                ProfileItemParameter P = ProfileItemUserParameters[i];
                if (P != null)
                {
                    P.ToStruct(ref profileItemCrossSection.ProfileItemUserParameters[i]);
                }

            }
        }
        /// <summary>
        /// Rebuilds this object from the struct, reading exactly the stored count of entries from
        /// each array. A count of 0 gives an empty list. A count larger than the array length, or a
        /// null array with a nonzero count, makes the indexing throw.
        /// </summary>
        internal void FromStruct(ref dotcatProfileItemCrossSection_t profileItemCrossSection)
        {
            this.Number = profileItemCrossSection.Number;
            this.Location = profileItemCrossSection.Location;
            this.ProfileType = profileItemCrossSection.ProfileType;
            this.ProfileSubType = profileItemCrossSection.ProfileSubType;
            this.EquivalentType = profileItemCrossSection.EquivalentType;
            this.NumberOfProfileItemParameters = profileItemCrossSection.NumberOfProfileItemParameters;
            this.NumberOfProfileItemAnalysisParameters = profileItemCrossSection.NumberOfProfileItemAnalysisParameters;
            this.NumberOfProfileItemUserParameters = profileItemCrossSection.NumberOfProfileItemUserParameters;

            this.ProfileItemParameters = new List<ProfileItemParameter>();
            for (int i = 0; i < profileItemCrossSection.NumberOfProfileItemParameters; i++)
            {
                ProfileItemParameter parameter = new ProfileItemParameter();
                parameter.FromStruct(ref profileItemCrossSection.ProfileItemParameters[i]);
                this.ProfileItemParameters.Add(parameter);
            }

            this.ProfileItemAnalysisParameters = new List<ProfileItemParameter>();
            for (int i = 0; i < profileItemCrossSection.NumberOfProfileItemAnalysisParameters; i++)
            {
                ProfileItemParameter parameter = new ProfileItemParameter();
                parameter.FromStruct(ref profileItemCrossSection.ProfileItemAnalysisParameters[i]);
                this.ProfileItemAnalysisParameters.Add(parameter);
            }

            this.ProfileItemUserParameters = new List<ProfileItemParameter>();
            for (int i = 0; i < profileItemCrossSection.NumberOfProfileItemUserParameters; i++)
            {
                ProfileItemParameter parameter = new ProfileItemParameter();
                parameter.FromStruct(ref profileItemCrossSection.ProfileItemUserParameters[i]);
                ProfileItemUserParameters.Add(parameter);
            }

            return;
        }

        /// <summary>
        /// Builds a parameter from loose values by filling a temporary struct and reading it back
        /// with FromStruct. That path sets read-only properties such as Property and Symbol, which
        /// have no public setters.
        /// </summary>
        private ProfileItemParameter CreateParamter(string property, string alblString, string symbol, object value,
                                                    ProfileItemParameter.ParameterUnitTypeEnum ParameterUnitType, int crossSectionNumber)
        {
            dotcatProfileItemParameter_t parameter = new dotcatProfileItemParameter_t()
            {
                aProperty = property,
                alblString = alblString,
                aSymbol = symbol,
                ParameterUnitType = (int)ParameterUnitType,
                CrossSectionNumber = crossSectionNumber
            };

            // Only one value slot is filled, chosen by the boxed type: 3 goes to IntegerValue, 3.0
            // to Value and "3" to the string slot. Any other type, for example a float 3f, a bool
            // or null, matches no branch and leaves all three at their defaults.
            if (value is int integerValue)
            {
                parameter.IntegerValue = integerValue;
            }
            else if (value is double doubleValue)
            {
                parameter.Value = doubleValue;
            }
            else if (value is string stringValue)
            {
                parameter.aStringValue = stringValue;
            }

            var parameterObject = new ProfileItemParameter();
            parameterObject.FromStruct(ref parameter);

            return parameterObject;
        }
    }
}
