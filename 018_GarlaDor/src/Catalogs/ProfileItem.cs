using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Catalog profile item base class. Used as superclass both for catalog profile and user defined profile.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DF8FE49A-4A29-48E1-ADB9-561777ECBBA5")]
    public abstract class ProfileItem
    {
        /// <summary>
        /// Maximum number of profile parameters.
        /// </summary>
        internal const int MAX_PROFILE_ITEM_PARAMETERS = 40;

        /// <summary>
        /// Maximum number of profile parameters with analysis scope.
        /// </summary>
        internal const int MAX_PROFILE_ITEM_ANALYSIS_PARAMETERS = 40;

        /// <summary>
        /// Maximum number of user parameters.
        /// </summary>
        internal const int MAX_PROFILE_ITEM_USER_PARAMETERS = 100;

        /// <summary>
        /// Maximum number of profile subtypes.
        /// </summary>
        internal const int MAX_PROFILE_ITEM_SUBTYPES = 6;

        /// <summary>
        /// Maximum number of properties in an enumerator.
        /// </summary>
        internal const int MAX_PROFILE_ITEM_PROPERTIES_IN_ENUMERATOR = 20;

        #region Parameters
        #region Profile Type definition
        /// <summary>
        /// Type of catalog profile item
        /// </summary>
        internal enum TypeEnum
        {
            DOTCAT_PARAMETRIC_PROFILE = 0,
            DOTCAT_LIBRARY_PROFILE = 1
        }
        private TypeEnum _Type = TypeEnum.DOTCAT_LIBRARY_PROFILE;
        #endregion
        #region profile item parameters type
        public enum ProfileItemParametersTypeEnum
        {
            GENERAL_PARAMETERS = 0,
            ANALYSIS_PARAMETERS = 1,
            USER_PARAMETERS = 2
        }
        #endregion

        #region Sub types
        protected ProfileName _ProfileName = new ProfileName();
        #endregion

        /// <summary>
        /// Profile item type.
        /// </summary>
        public ProfileItemTypeEnum ProfileItemType { get { return _ProfileItemType; } }
        private ProfileItemTypeEnum _ProfileItemType;

        /// <summary>
        /// Profile items subtype.
        /// </summary>
        public ProfileItemSubTypeEnum ProfileItemSubType
        {
            get { return _ProfileItemSubType; }
            set
            {
                // Parametric profiles never take a subtype through this setter. Their subtype
                // changes only when FromStruct reads a native struct or when a profile is selected
                // by type and subtype.
                if (Type == TypeEnum.DOTCAT_LIBRARY_PROFILE)
                {
                    string valueString = ((int)value).ToString();
                    string profileItemTypeString = ((int)_ProfileItemType).ToString();

                    // Accepts a subtype only when its decimal form is this item's type number
                    // followed by exactly three digits. Example: type 10 (PROFILE_T) takes 10001
                    // or 10002, but a type-1 item rejects 10001, because "10001" starts with "1"
                    // and has five digits, not four. Subtypes that do not match are ignored
                    // without any error.
                    if (valueString.StartsWith(profileItemTypeString) && valueString.Length == profileItemTypeString.Length + 3)
                    {
                        _ProfileItemSubType = value;
                    }
                }
            }
        }

        /// <summary>
        /// Profile items subtype.
        /// </summary>
        private ProfileItemSubTypeEnum _ProfileItemSubType;

        /// <summary>
        /// Parametric profile definition type.
        /// </summary>
        private ParametricProfileDefinitionTypeEnum _ParametricProfileDefinitionType;

        /// <summary>
        /// Number of cross sections.
        /// </summary>
        private int _NumberOfCrossSections;

        /// <summary>
        /// Profile parameter list.
        /// </summary>
        private ArrayList _aProfileItemParameters = new ArrayList();

        /// <summary>
        /// Analysis parameter list.
        /// </summary>
        internal ArrayList _aProfileItemAnalysisParameters = new ArrayList();

        /// <summary>
        /// User parameter list.
        /// </summary>
        internal ArrayList _aProfileItemUserParameters = new ArrayList();

        /// <summary>
        /// Parameter string of the profile.
        /// </summary>
        private string _ParameterString = string.Empty;

        /// <summary>
        /// Tree path of the profile.
        /// </summary>
        internal string _TreePathString = string.Empty;

        /// <summary>
        /// Profile parameter list.
        /// </summary>
        public ArrayList aProfileItemParameters { get { return _aProfileItemParameters; } }

        /// <summary>
        /// Type of object.
        /// </summary>
        internal TypeEnum Type { get { return _Type; } set { _Type = value; } }

        /// <summary>
        /// Parametric profile definition type.
        /// </summary>
        internal ParametricProfileDefinitionTypeEnum ParametricProfileDefinitionType { get { return _ParametricProfileDefinitionType; } }

        /// <summary>
        /// Parameter string of the profile.
        /// </summary>
        public string ParameterString { get { return _ParameterString; } }

        /// <summary>
        /// Number of cross sections.
        /// </summary>
        public int NumberOfCrossSections { get { return _NumberOfCrossSections; } }

        /// <summary>
        /// Cross section list.
        /// </summary>
        [Obsolete("Deprecated. Please use ProfileItemCrossSections instead.")]
        public ArrayList aProfileItemCrossSections
        {
            // Returns a new ArrayList copy on each call, so adding or removing items in it leaves
            // ProfileItemCrossSections unchanged.
            get { return new ArrayList(ProfileItemCrossSections.ToArray()); }
        }

        /// <summary>
        /// Tells whether the profile is a sketched user parametric profile.
        /// </summary>
        public bool IsSketchedUserParametric
        {
            get { return ParametricProfileDefinitionType == ParametricProfileDefinitionTypeEnum.DOTCAT_SKETCHED_PROFILE; }
        }

        /// <summary>
        /// Tells whether the profile is a CLB profile.
        /// </summary>
        public bool IsCLBProfile
        {
            get { return ParametricProfileDefinitionType == ParametricProfileDefinitionTypeEnum.DOTCAT_CLB_PROFILE; }
        }

        /// <summary>
        /// Tells whether the profile is a hardcoded profile.
        /// </summary>
        public bool IsHardcodedProfile
        {
            get { return ParametricProfileDefinitionType == ParametricProfileDefinitionTypeEnum.DOTCAT_HARDCODED_PROFILE; }
        }

        /// <summary>
        /// Tells whether the profile is a multi cross section user parametric profile.
        /// </summary>
        public bool IsMultiCrossSectionUserParametric
        {
            get { return ParametricProfileDefinitionType == ParametricProfileDefinitionTypeEnum.DOTCAT_MULTICS_PROFILE; }
        }

        #region profile definition type
        /// <summary>
        /// Type of the profile.
        /// </summary>
        internal enum ParametricProfileDefinitionTypeEnum
        {
            DOTCAT_HARDCODED_PROFILE = 0,
            DOTCAT_SKETCHED_PROFILE = 1,
            DOTCAT_MULTICS_PROFILE = 2,
            DOTCAT_CLB_PROFILE = 3
        }
        #endregion

        #region profile item subtype
        /// <summary>
        /// Profile item subtype
        /// </summary>
        public enum ProfileItemSubTypeEnum
        {
            /// <summary>
            /// Unknown subtype
            /// </summary>
            PROFILE_UNKNOWN_SUBTYPE = 0,
            PROFILE_I_HOT_ROLLED = 1001,
            PROFILE_I_WELDED_SYMMETRICAL = 1002,
            PROFILE_I_WELDED_UNSYMMETRICAL = 1003,
            PROFILE_I_WELDED_SYMMETRICAL2 = 1004,
            PROFILE_I_WELDED_UNSYMMETRICAL2 = 1005,
            PROFILE_L_HOT_ROLLED = 2001,
            PROFILE_L_COLD_ROLLED = 2002,
            PROFILE_Z_COLD_ROLLED = 3001,
            PROFILE_U_HOT_ROLLED = 4001,
            PROFILE_U_COLD_ROLLED = 4002,
            PROFILE_PL_DEFAULT = 5001,
            PROFILE_D_CIRCULAR = 6001,
            PROFILE_D_ELLIPTICAL = 6002,
            PROFILE_PD_CIRCULAR = 7001,
            PROFILE_PD_ELLIPTICAL = 7002,
            PROFILE_PD_CIRCULAR_TAPERED = 7003,
            PROFILE_P_SQUARE = 8001,
            PROFILE_P_RECTANGULAR = 8002,
            PROFILE_P_ALTERING_HEIGHT = 8003,
            PROFILE_C_HOT_ROLLED = 9001,
            PROFILE_C_COLD_ROLLED = 9002,
            PROFILE_T_HOT_ROLLED = 10001,
            PROFILE_T_PARAMETRIC = 10002,
            PROFILE_HK_SYMMETRICAL = 11001,
            PROFILE_HK_UNSYMMETRICAL = 11002,
            PROFILE_HQ_CENTERED = 13001,
            PROFILE_HQ_NOT_CENTERED = 13002,
            PROFILE_ZZ_SYMMETRICAL = 15001,
            PROFILE_ZZ_NOT_SYMMETRICAL = 15002,
            PROFILE_CC_SYMMETRICAL = 16001,
            PROFILE_CC_NOT_SYMMETRICAL = 16002,
            PROFILE_CW_SYMMETRICAL = 17001,
            PROFILE_CW_UNSYMMETRICAL = 17002,
            PROFILE_CU_SYMMETRICAL = 18001,
            PROFILE_CU_NOT_SYMMETRICAL = 18002,
            PROFILE_EB_SYMMETRICAL = 19001,
            PROFILE_EB_NOT_SYMMETRICAL = 19002,
            PROFILE_BF_DEFAULT = 20001,
            PROFILE_SPD_CIRCULAR = 21001,
            PROFILE_SPD_ELLIPTICAL = 21002,
            PROFILE_SPD_CIRCULAR_TAPERED = 21003,
            PROFILE_EC_SYMMETRICAL = 22001,
            PROFILE_EC_NOT_SYMMETRICAL = 22002,
            PROFILE_ED_DEFAULT = 23001,
            PROFILE_EE_DEFAULT = 24001,
            PROFILE_EF_DEFAULT = 25001,
            PROFILE_EZ_DEFAULT = 26001,
            PROFILE_EW_DEFAULT = 27001,
            PROFILE_RCDL_SYMMETRICAL = 102001,
            PROFILE_RCDL_UNSYMMETRICAL = 102002,
            PROFILE_RCXX_DEFAULT = 103001,
            PROFILE_RCL_DEFAULT = 104001,
            PROFILE_RCDX_SYMMETRICAL = 105001,
            PROFILE_RCDX_UNSYMMETRICAL = 105002,
            PROFILE_RCDX_UNSYMMETRICAL2 = 105003,
            PROFILE_RCX_DEFAULT = 106001
        }
        #endregion
        #region profile item type
        /// <summary>
        /// Profile item type
        /// </summary>
        public enum ProfileItemTypeEnum
        {
            /// <summary>
            /// < NOTE: Works only with Profile Collector
            /// </summary>
            ALL_PROFILES = -1,
            /// <summary>
            /// Unknown profile
            /// </summary>
            PROFILE_UNKNOWN = 0,
            /// <summary>
            /// Any kind of I-beam 
            /// </summary>
            PROFILE_I = 1,
            /// <summary>
            /// Any kind of L-shaped beam
            /// </summary>
            PROFILE_L = 2,
            /// <summary>
            /// Any kind of Z-shaped beam
            /// </summary>
            PROFILE_Z = 3,
            /// <summary>
            /// Any kind of U-shaped beam
            /// </summary>
            PROFILE_U = 4,
            /// <summary>
            /// Any kind of plate	
            /// </summary>
            PROFILE_PL = 5,
            /// <summary>
            /// Any kind of tube
            /// DSTV : CHS
            /// </summary>
            PROFILE_D = 6,
            /// <summary>
            /// Any kind of Twinned tube
            /// DSTV : TWINCHS
            /// </summary>
            PROFILE_PD = 7,
            /// <summary>
            /// Any kind of square beam
            /// DSTV : SHS, RHS
            /// </summary>
            PROFILE_P = 8,
            /// <summary>
            /// Any kind of C-shaped beam
            /// </summary>
            PROFILE_C = 9,
            /// <summary>
            /// Any kind of T-shaped beam
            /// DSTV : T, TA, TB
            /// </summary>
            PROFILE_T = 10,
            /// <summary>
            /// Any kind of HK-beam
            /// </summary>
            PROFILE_HK = 11,
            /// <summary>
            /// Any kind of HQ-beam
            /// </summary>
            PROFILE_HQ = 13,
            /// <summary>
            /// Any kind of ZZ-beam
            /// </summary>
            PROFILE_ZZ = 15,
            /// <summary>
            /// Any kind of CC-beam
            /// </summary>
            PROFILE_CC = 16,
            /// <summary>
            /// Any kind of CW-beam
            /// </summary>
            PROFILE_CW = 17,
            /// <summary>
            /// Any kind of CU-beam
            /// </summary>
            PROFILE_CU = 18,
            /// <summary>
            /// Any kind of EB-beam
            /// </summary>
            PROFILE_EB = 19,
            /// <summary>
            /// Any kind of bulb flat
            /// </summary>
            PROFILE_BF = 20,
            /// <summary>
            /// Any kind of sp tube
            /// DSTV : SPIRAL
            /// </summary>
            PROFILE_SPD = 21,
            /// <summary>
            /// Any kind of EC-beam
            /// </summary>
            PROFILE_EC = 22,
            /// <summary>
            /// Any kind of ED-beam
            /// </summary>
            PROFILE_ED = 23,
            /// <summary>
            /// Any kind of EE-beam
            /// </summary>
            PROFILE_EE = 24,
            /// <summary>
            /// Any kind of EF-beam
            /// </summary>
            PROFILE_EF = 25,
            /// <summary>
            /// Any kind of EZ-beam
            /// </summary>
            PROFILE_EZ = 26,
            /// <summary>
            /// Any kind of EW-beam
            /// </summary>
            PROFILE_EW = 27,
            /// <summary>
            /// Any kind of polygon plate	
            /// </summary>
            PROFILE_POLYGON_PLATE = 51,
            /// <summary>
            /// Any kind of flat bar	
            /// </summary>
            PROFILE_FPL = 2,

            /// <summary>
            /// Any kind of solid profile
            /// DSTV : Round bars, Square bars, angle bars, flat bars
            /// </summary>
            PROFILE_SP = 101,
            /// <summary>
            /// Any kind of rc - only DIN-documented rebar (DIN1045) profile
            /// DSTV : Double-S bars, Round bars, seismic bar
            /// </summary>
            PROFILE_RCDL = 102,
            /// <summary>
            /// Any kind of rc - default parametric rc steel profile
            /// </summary>
            PROFILE_RCXX = 103,
            /// <summary>
            /// Any kind of rc - rebar
            /// DSTV : List of rebars for given products
            /// </summary>
            PROFILE_RCL = 104,
            /// <summary>
            /// Any kind of rc - only DIN-documented girder (DIN488, DIN1045) profile 
            /// DSTV : List of girders for concret bed, wide ties, gratings etc.
            /// </summary>
            PROFILE_RCDX = 105,
            /// <summary>
            /// Any kind of rc - configure girder in design table
            /// </summary>
            PROFILE_RCX = 106,

            /// <summary>
            /// Any kind of User defined of profile
            /// </summary>
            PROFILE_USER_DEFINED = 998,

            /// <summary>
            /// Profile composed with a editable point list 	
            /// </summary>
            PROFILE_USER_PARAMETRIC = 999
        }
        #endregion
        #endregion Parameters

        #region Protected Constructors
        /// <summary>
        /// Only subclasses can create instances. A new item starts as a library profile with an
        /// empty name and no parameters.
        /// </summary>
        protected ProfileItem()
        {
   
        }
        #endregion

        #region Standard Member Functions
        /// <summary>
        /// Tells whether the profile is a user parametric profile.
        /// </summary>
        /// <returns></returns>
        public bool IsProfileUserParametric()
        {
            return ProfileItemType == ProfileItemTypeEnum.PROFILE_USER_PARAMETRIC;
        }

        /// <summary>
        /// Tells whether the profile is a user defined profile.
        /// </summary>
        /// <returns></returns>
        public bool IsProfileUserDefined()
        {
            return ProfileItemType == ProfileItemTypeEnum.PROFILE_USER_DEFINED;
        }

        #region Data read and write member functions
        /// <summary>
        /// Selects profile from database with given profile name.
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><description>true, if profile is selected succesfully;</description></item>
        /// <item><description>false, otherwise.</description></item>
        /// </list>
        /// </returns>
        public virtual bool Select()
        {
            bool RetValue = false;
            dotcatProfileItem_t P = new dotcatProfileItem_t();

            // The native call reads the profile name and the other fields from P, so the struct
            // must be filled before the call.
            ToStruct(ref P);
            if (DelegateProxy.Delegate.ExportSelectProfileItem(ref P) > 0)
            {
                // Current state is overwritten only after the native select succeeds. If it fails,
                // this object stays as it was.
                FromStruct(ref P);
                // Has to run after FromStruct, because the loop count comes from the
                // NumberOfCrossSections value that FromStruct just read.
                SelectCrossSections();
                RetValue = true;
            }

            return RetValue;
        }

        /// <summary>
        /// Selects profile cross sections.
        /// </summary>
        /// <returns></returns>
        public bool SelectCrossSections()
        {
            // Earlier results are cleared first, so the list holds either every cross section or
            // none at all.
            ProfileItemCrossSections.Clear();
            for (int i = 0; i < NumberOfCrossSections; i++)
            {
                ProfileItemCrossSection ici = new ProfileItemCrossSection();
                // Cross-section numbers are 1-based. A profile with NumberOfCrossSections = 3 asks
                // for numbers 1, 2 and 3.
                ici.Number = i + 1;
                ici.ProfileType = (int)ProfileItemType;
                ici.ProfileSubType = (int)ProfileItemSubType;

                if (CatalogInternalOperation.GetProfileItemCrossSection(_ProfileName.Name, Type == TypeEnum.DOTCAT_PARAMETRIC_PROFILE, ref ici))
                {
                    ProfileItemCrossSections.Add(ici);
                }
                else
                {
                    // If any single cross section fails, the list is left empty instead of partly
                    // filled.
                    ProfileItemCrossSections.Clear();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds a new cross section to catalog manager model
        /// </summary>
        /// <param name="CrossSectionNumber"></param>
        /// <param name="Location"></param>
        /// <param name="Type"></param>
        /// <param name="SubType"></param>
        /// <returns></returns>
        public bool AddCrossSection(int CrossSectionNumber, double Location, int Type, int SubType)
        {
            // Only a return value of exactly 1 counts as success. Any other value leaves the local
            // count unchanged.
            if (DelegateProxy.Delegate.AddCrossSection(_ProfileName.Name, CrossSectionNumber, Location, Type, SubType) == 1)
            {
                // Only the local count is updated. ProfileItemCrossSections is not refreshed until
                // SelectCrossSections runs again.
                _NumberOfCrossSections += 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Modifies cross section data in catalog manager model
        /// </summary>
        /// <param name="CrossSectionNumber"></param>
        /// <param name="Location"></param>
        /// <param name="Type"></param>
        /// <param name="SubType"></param>
        /// <returns></returns>
        public bool ModifyCrossSection(int CrossSectionNumber, double Location, int Type, int SubType)
        {
            return DelegateProxy.Delegate.ModifyCrossSection(_ProfileName.Name, CrossSectionNumber, Location, Type, SubType) == 1;
        }

        /// <summary>
        /// Deletes cross section in catalog manager model
        /// </summary>
        /// <param name="CrossSectionNumber"></param>
        /// <returns></returns>
        public bool DeleteCrossSection(int CrossSectionNumber)
        {
            if (DelegateProxy.Delegate.DeleteCrossSection(_ProfileName.Name, CrossSectionNumber) == 1)
            {
                // The local count is reduced without refreshing ProfileItemCrossSections, so that
                // list can still contain the deleted entry until it is selected again.
                _NumberOfCrossSections -= 1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets equivalent type for profiles of type PROFILE_SP (Solid profile). Please see profile.dat in GarlaDor configuration directory for equivalent type options.
        /// Example: SetEquivalentType(crossSection.Number, 1051)  // Profile form "DE 8"
        /// Example: SetEquivalentType(crossSection.Number, 1061)  // Profile form "RO 2 - 80"
        /// </summary>
        /// <param name="CrossSectionNumber"></param>
        /// <param name="EquivalentType"></param>
        /// <returns></returns>
        public bool SetEquivalentType(int CrossSectionNumber, int EquivalentType)
        {
            return DelegateProxy.Delegate.SetEquivalentType(_ProfileName.Name, CrossSectionNumber, EquivalentType) == 1;
        }

        /// <summary>
        /// Get ProfileItemSubTypes. A list of subtype ids is the output. Caller shouldn't expect the subtype ids list to be empty.
        /// </summary>
        /// <returns></returns>
        public List<ProfileItemSubType> GetProfileItemSubTypes()
        {
            List<ProfileItemSubType> subPtypesList = new List<ProfileItemSubType>();

            bool moreProfileItemSubTypes = false;
            int indexToStart = 0;

            dotcatProfileItem_t P = new dotcatProfileItem_t();
            ToStruct(ref P);

            ICDelegate catInslace = DelegateProxy.Delegate;

            do
            {
                dotcatProfileItemSubTypeEnumerator_t profileItemSubTypeEnumerator = new dotcatProfileItemSubTypeEnumerator_t();
                // Tells the native enumerator where to resume. The native side sets it to the next
                // starting index for the following page.
                profileItemSubTypeEnumerator.IndexToStart = indexToStart; // this the Index To Start for the enumeration              

                // Results come back in pages that hold a fixed number of entries. The loop repeats
                // until the native side reports that no subtypes are left.
                if (catInslace.ExportSelectProfileItemSubTypes(ref P, ref profileItemSubTypeEnumerator) > 0)
                {
                    for (int i = 0; i < profileItemSubTypeEnumerator.nProfileItemSubTypes; i++)
                    {
                        // Parametric subtypes that have no parameter string, and library subtypes
                        // that have no label, are treated as empty slots and skipped.
                        if (Type == TypeEnum.DOTCAT_PARAMETRIC_PROFILE && string.IsNullOrEmpty(profileItemSubTypeEnumerator.aParameterStrings[i].aParameterString))
                            continue;

                        if (Type == TypeEnum.DOTCAT_LIBRARY_PROFILE && string.IsNullOrEmpty(profileItemSubTypeEnumerator.aLabels[i].aLabel))
                            continue;

                        ProfileItemSubType profileItemSubType = new ProfileItemSubType();
                        profileItemSubType.From(profileItemSubTypeEnumerator.aSubTypeIds[i],
                            profileItemSubTypeEnumerator.aLabels[i].aLabel,
                            profileItemSubTypeEnumerator.aParameterStrings[i].aParameterString,
                            profileItemSubTypeEnumerator.aBitmaps[i].aBitmap);

                        subPtypesList.Add(profileItemSubType);
                    }
                }

                // The index is advanced even when the native call fails. The loop stops only when
                // MoreProfilesItemSubTypesLeft is zero.
                indexToStart = profileItemSubTypeEnumerator.IndexToStart;
                moreProfileItemSubTypes = profileItemSubTypeEnumerator.MoreProfilesItemSubTypesLeft > 0;
            } while (moreProfileItemSubTypes);

            return subPtypesList;
        }

        /// <summary>
        /// Get ProfileItemSubTypes by given profile type. A list of subtype ids is the output. Caller shouldn't expect the subtype ids list to be empty.
        /// </summary>
        /// <param name="profileItem"></param>
        /// <param name="typeEnum"></param>
        /// <returns></returns>
        public static List<ProfileItemSubType> GetProfileItemSubTypes(ProfileItem profileItem, ProfileItemTypeEnum typeEnum)
        {
            List<ProfileItemSubType> subPtypesList = new List<ProfileItemSubType>();

            bool moreProfileItemSubTypes = false;
            int indexToStart = 0;

            dotcatProfileItem_t P = new dotcatProfileItem_t();
            // The struct is built from the given item, and then only its type is replaced. This
            // lets subtypes of another type be listed with the item's name and Type.
            ToStruct(profileItem, ref P);

            // Overwrite ProfileItemType
            P.ProfileItemType = typeEnum;

            ICDelegate catInslace = DelegateProxy.Delegate;

            do
            {
                dotcatProfileItemSubTypeEnumerator_t profileItemSubTypeEnumerator = new dotcatProfileItemSubTypeEnumerator_t();
                profileItemSubTypeEnumerator.IndexToStart = indexToStart; // this the Index To Start for the enumeration              

                if (catInslace.ExportSelectProfileItemSubTypes(ref P, ref profileItemSubTypeEnumerator) > 0)
                {
                    for (int i = 0; i < profileItemSubTypeEnumerator.nProfileItemSubTypes; i++)
                    {
                        // The filter uses P.Type, which is the Type copied from profileItem, not
                        // the type passed in as the argument.
                        if (P.Type == TypeEnum.DOTCAT_PARAMETRIC_PROFILE && string.IsNullOrEmpty(profileItemSubTypeEnumerator.aParameterStrings[i].aParameterString))
                            continue;

                        if (P.Type == TypeEnum.DOTCAT_LIBRARY_PROFILE && string.IsNullOrEmpty(profileItemSubTypeEnumerator.aLabels[i].aLabel))
                            continue;

                        ProfileItemSubType profileItemSubType = new ProfileItemSubType();
                        profileItemSubType.From(profileItemSubTypeEnumerator.aSubTypeIds[i],
                            profileItemSubTypeEnumerator.aLabels[i].aLabel,
                            profileItemSubTypeEnumerator.aParameterStrings[i].aParameterString,
                            profileItemSubTypeEnumerator.aBitmaps[i].aBitmap);

                        subPtypesList.Add(profileItemSubType);
                    }
                }

                indexToStart = profileItemSubTypeEnumerator.IndexToStart;
                moreProfileItemSubTypes = profileItemSubTypeEnumerator.MoreProfilesItemSubTypesLeft > 0;
            } while (moreProfileItemSubTypes);

            return subPtypesList;
        }

        /// <summary>
        /// Modifies profile item
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ModifyProfileItemParameter(ProfileItemParameter value)
        {
            // Entries are matched by Property, and only the first match is replaced. If nothing
            // matches, the list stays unchanged and false is returned. A null value throws when
            // its Property is read.
            ProfileItemParameter parameter = aProfileItemParameters.Cast<ProfileItemParameter>().Where(p => p.Property == value.Property).FirstOrDefault();

            if (parameter != null)
            {
                // The whole stored object is replaced by value; it is not copied field by field.
                aProfileItemParameters[aProfileItemParameters.IndexOf(parameter)] = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Modifies profile analysis parameter
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ModifyProfileItemAnalysisParameter(ProfileItemParameter value)
        {
            ProfileItemParameter parameter = _aProfileItemAnalysisParameters.Cast<ProfileItemParameter>().Where(p => p.Property == value.Property).FirstOrDefault();

            if (parameter != null)
            {
                _aProfileItemAnalysisParameters[_aProfileItemAnalysisParameters.IndexOf(parameter)] = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Modify profile item user parameter.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ModifyProfileItemUserParameter(ProfileItemParameter value)
        {
            ProfileItemParameter parameter = _aProfileItemUserParameters.Cast<ProfileItemParameter>().Where(p => p.Property == value.Property).FirstOrDefault();

            if (parameter != null)
            {
                _aProfileItemUserParameters[_aProfileItemUserParameters.IndexOf(parameter)] = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Export profile definition file to disc.
        /// </summary>
        /// <param name="filename">Filename to save to (without filename extention)</param>
        /// <returns></returns>
        public virtual bool Export(ref string filename)
        {
            string str = string.Empty;
            bool RetValue = false;

            // With no profile name there is nothing to export, so the method returns false and
            // filename is left untouched.
            if (!string.IsNullOrEmpty(_ProfileName.Name))
            {
                dotcatProfileItem_t P = new dotcatProfileItem_t();
                ToStruct(ref P);

                if (string.IsNullOrEmpty(filename))
                {
                    // An empty filename falls back to the profile name.
                    filename = _ProfileName.Name;
                }

                // A known extension is removed first, so it is not doubled. For example,
                // "HEA300.lis" becomes "HEA300" and then gets the extension chosen by type. The
                // check is case-sensitive, so ".LIS" is kept as part of the base name.
                if (filename.EndsWith(".lis") || filename.EndsWith(".uel") || filename.EndsWith(".clb"))
                {
                    str = filename.Remove(filename.Length - 4);
                }
                else
                {
                    str = filename;
                }

                // Library profiles are written as .lis. CLB and hardcoded parametric profiles are
                // written as .clb. Other parametric profiles are written as .uel. The ref filename
                // reports the final path even when the export fails.
                if (Type == TypeEnum.DOTCAT_LIBRARY_PROFILE)
                {
                    str = str + ".lis";
                    filename = str;
                }
                else
                {
                    if (_ParametricProfileDefinitionType == ParametricProfileDefinitionTypeEnum.DOTCAT_CLB_PROFILE || _ParametricProfileDefinitionType == ParametricProfileDefinitionTypeEnum.DOTCAT_HARDCODED_PROFILE)
                    {
                        str = str + ".clb";
                        filename = str;
                    }
                    else
                    {
                        str = str + ".uel";
                        filename = str;
                    }
                }

                if (DelegateProxy.Delegate.ExportProfileItemToFile(ref P, str) > 0)
                {
                    // After a successful export, the object is reloaded from the struct as the
                    // native side returned it.
                    FromStruct(ref P);
                    RetValue = true;
                }
            }

            return RetValue;
        }

        /// <summary>
        /// Exports profile items with a given tree path
        /// </summary>
        /// <param name="treePathString">Tree path built with string '|' format. Example: "Steel|GarlaDor|"</param>
        /// <param name="fileName">File to export</param>
        /// <returns>Returns true if export was successful, false otherwise.</returns>
        static bool ExportSameLevelProfilesWithTree(string treePathString, string fileName)
        {
            bool exported = false;

            dotcatProfileTreePath_t treePath = new dotcatProfileTreePath_t();
            // Trailing '|' separators are removed before the call, so "Steel|GarlaDor|" is
            // passed as "Steel|GarlaDor".
            treePath.aTreePath = treePathString.TrimEnd('|');

            if (DelegateProxy.Delegate.ExportProfileTreeToFile(ref treePath, fileName) > 0)
            {
                exported = true;
            }

            return exported;
        }
        #endregion

        #region proprietary member functions

        /// <summary>
        /// Get a cross section for this profile.
        /// </summary>
        /// <param name="RelativeLocation">Relative location of cross section. Required value between 0 and 1</param>
        /// <returns></returns>
        public CrossSection GetCrossSection(double RelativeLocation = 0)
        {
            CrossSection RetValue = null;

            // Both ends are included, so 0 and 1 are valid. Any value outside that range throws
            // before any native call is made.
            if (RelativeLocation < 0 || RelativeLocation > 1)
            {
                throw new ArgumentException("Relative location needs to be between 0 and 1");
            }

            CrossSection c = new CrossSection(this);
            // The first argument is false here, meaning a standard-accuracy section. If selection
            // fails, null is returned instead of throwing.
            if (c.Select(false, RelativeLocation, 1))
            {
                RetValue = c;
            }

            return RetValue;
        }

        /// <summary>
        /// Get a high accuracy cross section for this profile.
        /// </summary>
        /// <param name="RelativeLocation">Relative location of cross section. Required value between 0 and 1</param>
        /// <returns></returns>
        public CrossSection GetHighAccuracyCrossSection(double RelativeLocation = 0)
        {
            CrossSection RetValue = null;

            if (RelativeLocation < 0 || RelativeLocation > 1)
            {
                throw new ArgumentException("Relative location needs to be between 0 and 1");
            }

            CrossSection c = new CrossSection(this);
            // The only difference from GetCrossSection is that true is passed for high accuracy.
            if (c.Select(true, RelativeLocation, 1))
            {
                RetValue = c;
            }

            return RetValue;
        }
        #endregion
        #endregion Standard Member Functions

        #region Internal Member Functions

        /// <summary>
        /// Selects profile with given prefix from database.
        /// </summary>
        /// <param name="Prefix">Profile prefix</param>
        /// <returns>
        /// <list type="bullet">
        /// <item><description>true, if profile is selected succesfully;</description></item>
        /// <item><description>false, otherwise.</description></item>
        /// </list>
        /// </returns>
        internal bool SelectParametricProfileByPrefix(string Prefix)
        {
            dotcatProfileItem_t P = new dotcatProfileItem_t();

            // The prefix is stored as the profile name on purpose, so ToStruct passes it to the
            // native lookup. It stays in place even if the lookup fails.
            _ProfileName.Name = Prefix;
            ToStruct(ref P);
            if (DelegateProxy.Delegate.ExportSelectParametricProfileItemByPrefix(ref P) == 1)
            {
                FromStruct(ref P);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects profile from database with given profile and subtype.
        /// </summary>
        /// <param name="profileName">Profile prefix</param>
        /// <param name="type">Type of the profile</param>
        /// <param name="subType">Subtype of the profile</param>
        /// <returns>
        /// <list type="bullet">
        /// <item><description>true, if profile is selected succesfully;</description></item>
        /// <item><description>false, otherwise.</description></item>
        /// </list>
        /// </returns>
        internal bool SelectParametricProfileByTypaAndSubtype(string profileName, ProfileItemTypeEnum type, ProfileItemSubTypeEnum subType)
        {
            // These fields are set before ToStruct because the native lookup reads them from the
            // struct. They remain set even when the lookup fails.
            _ProfileName.Name = profileName;
            _ProfileItemType = type;
            _ProfileItemSubType = subType;

            dotcatProfileItem_t P = new dotcatProfileItem_t();
            ToStruct(ref P);
            if (DelegateProxy.Delegate.ExportSelectParametricProfileItemByTypeAndSubType(ref P) == 1)
            {
                FromStruct(ref P);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects profile with given profile name from database.
        /// </summary>
        /// <param name="profileName">Profile name</param>
        /// <returns>
        /// <list type="bullet">
        /// <item><description>true, if profile is selected succesfully;</description></item>
        /// <item><description>false, otherwise.</description></item>
        /// </list>
        /// </returns>
        internal bool SelectParametricProfileByProfileName(string profileName)
        {
            dotcatProfileItem_t P = new dotcatProfileItem_t();
            // The given name is stored before ToStruct, so the native lookup uses it.
            _ProfileName.Name = profileName;
            ToStruct(ref P);
            if (DelegateProxy.Delegate.ExportSelectParametricProfileItemByProfileName(ref P) == 1)
            {
                FromStruct(ref P);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Set profile type.
        /// </summary>
        /// <param name="Type">ProfileItemTypeEnum</param>
        internal void SetProfileType(ProfileItemTypeEnum Type)
        {
            _ProfileItemType = Type;
        }

        /// <summary>
        /// Conversion from ProfileItem to dotcatProfileItem_t
        /// </summary>
        /// <param name="P"></param>
        internal void ToStruct(ref dotcatProfileItem_t P)
        {
            _ProfileName.ToStruct(ref P.ProfileName);
            P.Type = _Type;
            P.ProfileItemType = ProfileItemType;
            P.ProfileItemSubType = ProfileItemSubType;
            P.ParametricProfileDefinitionType = _ParametricProfileDefinitionType;
            P.aParameterString = _ParameterString;
            P.ProfileTreePath.aTreePath = _TreePathString;
            P.NumberOfCrossSections = _NumberOfCrossSections;

            // The native struct has fixed-size arrays: 40 general, 40 analysis and 100 user
            // parameters. Larger lists would overrun them, so they throw instead.
            if (this._aProfileItemParameters.Count > MAX_PROFILE_ITEM_PARAMETERS ||
                this._aProfileItemAnalysisParameters.Count > MAX_PROFILE_ITEM_ANALYSIS_PARAMETERS ||
                this._aProfileItemUserParameters.Count > MAX_PROFILE_ITEM_USER_PARAMETERS)
            {
                throw new OverflowException();
            }

            P.nProfileItemParameters = this._aProfileItemParameters.Count;
            // Arrays are always allocated at full capacity, because the marshalled layout expects
            // fixed lengths. The n* counts tell the native side how many slots are in use.
            P.aProfileItemParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_PARAMETERS];
            for (int i = 0; i < this._aProfileItemParameters.Count; i++)
            {
                ProfileItemParameter profileItemParameter = this._aProfileItemParameters[i] as ProfileItemParameter;
                // Entries that are not ProfileItemParameter keep their default struct values, but
                // they are still included in the count.
                if (profileItemParameter != null)
                {
                    profileItemParameter.ToStruct(ref P.aProfileItemParameters[i]);
                }
            }

            P.nProfileItemAnalysisParameters = this._aProfileItemAnalysisParameters.Count;
            P.aProfileItemAnalysisParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_ANALYSIS_PARAMETERS];
            for (int i = 0; i < this._aProfileItemAnalysisParameters.Count; i++)
            {
                ProfileItemParameter profileItemParameter = this._aProfileItemAnalysisParameters[i] as ProfileItemParameter;
                if (profileItemParameter != null)
                {
                    profileItemParameter.ToStruct(ref P.aProfileItemAnalysisParameters[i]);
                }
            }

            P.nProfileItemUserParameters = this._aProfileItemUserParameters.Count;
            P.aProfileItemUserParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_USER_PARAMETERS];
            for (int i = 0; i < this._aProfileItemUserParameters.Count; i++)
            {
                ProfileItemParameter profileItemParameter = this._aProfileItemUserParameters[i] as ProfileItemParameter;
                if (profileItemParameter != null)
                {
                    profileItemParameter.ToStruct(ref P.aProfileItemUserParameters[i]);
                }
            }

            // This repeats the earlier assignment from _NumberOfCrossSections, and the value is
            // the same.
            P.NumberOfCrossSections = NumberOfCrossSections;
        }

        /// <summary>
        /// A static copy of the instance ToStruct, used when the struct has to be built for a given
        /// item. Any change to one must also be made in the other.
        /// </summary>
        internal static void ToStruct(ProfileItem profileItem, ref dotcatProfileItem_t P)
        {
            profileItem._ProfileName.ToStruct(ref P.ProfileName);
            P.Type = profileItem._Type;
            P.ProfileItemType = profileItem.ProfileItemType;
            P.ProfileItemSubType = profileItem.ProfileItemSubType;
            P.ParametricProfileDefinitionType = profileItem._ParametricProfileDefinitionType;
            P.aParameterString = profileItem._ParameterString;
            P.ProfileTreePath.aTreePath = profileItem._TreePathString;
            P.NumberOfCrossSections = profileItem._NumberOfCrossSections;

            if (profileItem._aProfileItemParameters.Count > MAX_PROFILE_ITEM_PARAMETERS ||
                profileItem._aProfileItemAnalysisParameters.Count > MAX_PROFILE_ITEM_ANALYSIS_PARAMETERS ||
                profileItem._aProfileItemUserParameters.Count > MAX_PROFILE_ITEM_USER_PARAMETERS)
            {
                throw new OverflowException();
            }

            P.nProfileItemParameters = profileItem._aProfileItemParameters.Count;
            P.aProfileItemParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_PARAMETERS];
            for (int i = 0; i < profileItem._aProfileItemParameters.Count; i++)
            {
                ProfileItemParameter profileItemParameter = profileItem._aProfileItemParameters[i] as ProfileItemParameter;
                if (profileItemParameter != null)
                {
                    profileItemParameter.ToStruct(ref P.aProfileItemParameters[i]);
                }
            }

            P.nProfileItemAnalysisParameters = profileItem._aProfileItemAnalysisParameters.Count;
            P.aProfileItemAnalysisParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_ANALYSIS_PARAMETERS];
            for (int i = 0; i < profileItem._aProfileItemAnalysisParameters.Count; i++)
            {
                ProfileItemParameter profileItemParameter = profileItem._aProfileItemAnalysisParameters[i] as ProfileItemParameter;
                if (profileItemParameter != null)
                {
                    profileItemParameter.ToStruct(ref P.aProfileItemAnalysisParameters[i]);
                }
            }

            P.nProfileItemUserParameters = profileItem._aProfileItemUserParameters.Count;
            P.aProfileItemUserParameters = new dotcatProfileItemParameter_t[MAX_PROFILE_ITEM_USER_PARAMETERS];
            for (int i = 0; i < profileItem._aProfileItemUserParameters.Count; i++)
            {
                ProfileItemParameter profileItemParameter = profileItem._aProfileItemUserParameters[i] as ProfileItemParameter;
                if (profileItemParameter != null)
                {
                    profileItemParameter.ToStruct(ref P.aProfileItemUserParameters[i]);
                }
            }

            P.NumberOfCrossSections = profileItem.NumberOfCrossSections;
        }

        /// <summary>
        /// Conversion from dotcatProfileItem_t to ProfileItem
        /// </summary>
        /// <param name="P"></param>
        internal void FromStruct(ref dotcatProfileItem_t P)
        {
            _ProfileName.FromStruct(ref P.ProfileName);
            _Type = P.Type;
            _ProfileItemType = P.ProfileItemType;
            _ProfileItemSubType = P.ProfileItemSubType;
            _ParametricProfileDefinitionType = P.ParametricProfileDefinitionType;
            _ParameterString = P.aParameterString;
            _TreePathString = P.ProfileTreePath.aTreePath;
            _NumberOfCrossSections = P.NumberOfCrossSections;
            // All three lists are rebuilt from the struct, so any local parameter edits that were
            // not sent are lost.
            _aProfileItemParameters.Clear();
            _aProfileItemAnalysisParameters.Clear();
            _aProfileItemUserParameters.Clear();
            for (int i = 0; i < P.nProfileItemParameters; i++)
            {
                ProfileItemParameter param = new ProfileItemParameter();
                param.FromStruct(ref P.aProfileItemParameters[i]);
                _aProfileItemParameters.Add(param);
            }
            for (int i = 0; i < P.nProfileItemAnalysisParameters; i++)
            {
                ProfileItemParameter param = new ProfileItemParameter();
                param.FromStruct(ref P.aProfileItemAnalysisParameters[i]);
                _aProfileItemAnalysisParameters.Add(param);
            }
            for (int i = 0; i < P.nProfileItemUserParameters; i++)
            {
                ProfileItemParameter param = new ProfileItemParameter();
                param.FromStruct(ref P.aProfileItemUserParameters[i]);
                _aProfileItemUserParameters.Add(param);
            }
        }
        #endregion

        #region Private Member Functions

        /// <summary>
        /// Filled only by SelectCrossSections. AddCrossSection and DeleteCrossSection change the
        /// count but leave this list as it is.
        /// </summary>
        public IList<ProfileItemCrossSection> ProfileItemCrossSections { get; } = new List<ProfileItemCrossSection>();
        #endregion
    }
}
