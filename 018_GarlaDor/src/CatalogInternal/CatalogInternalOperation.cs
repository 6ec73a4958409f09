using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GarlaDor.Catalogs;
using GarlaDor.Datatype;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// Class for workaround CATD agreed operations
    /// </summary>
    public static class CatalogInternalOperation
    {
        /// <summary>
        /// Customization library update method. Not for external API
        /// </summary>
        /// <param name="Path"> Defines path to library.</param>
        /// <param name="ForcedUpdate"> Defines whether forced update is in use.</param>
        public static bool ImportCustomComponentsFromPathWithUpdateCheck(String Path, bool ForcedUpdate)
        {
            // A null path returns false before the delegate is ever called.
            return (Path != null) && DelegateProxy.Delegate.ExportImportCustomComponentsFromPathWithUpdateCheck(Path, ForcedUpdate) > 0;
        }

        /// <summary>
        /// Delete given multi cross section profile item.
        /// </summary>
        /// <param name="multiCsProfileItem">Profile item to delete.</param>
        /// <returns>'True' / 'False' if delete operation is succeed.</returns>
        public static bool DeleteMultiCSProfile(ParametricProfileItem multiCsProfileItem)
        {
            // Only multi cross section user parametric profiles are deleted here; any other item
            // returns false.
            if (!multiCsProfileItem.IsMultiCrossSectionUserParametric)
            {
                return false;
            }

            return DeleteUserParametricProfile(multiCsProfileItem);
        }

        /// <summary>
        /// Delete sketched profile.
        /// </summary>
        /// <returns>'True' / 'False' if delete operation is succeed.</returns>
        public static bool DeleteSketchedProfile(ParametricProfileItem sketchedProfileItem)
        {
            // Only sketched user parametric profiles are deleted here; any other item returns
            // false.
            if (!sketchedProfileItem.IsSketchedUserParametric)
            {
                return false;
            }

            return DeleteUserParametricProfile(sketchedProfileItem);
        }

        /// <summary>
        /// Select profile item by type and subtype.
        /// </summary>
        /// <param name="profileItem"> Profile item.</param>
        /// <param name="profileItemTypeEnum"> Profile item type.</param>
        /// <param name="profileItemSubTypeEnum">Profile item subtype.</param>
        /// <param name="crossSectionNumber">Cross section number</param>
        /// <returns> true if profile found</returns>
        public static bool SelectProfileItemByTypeAndSubType(ref ProfileItem profileItem, ProfileItem.ProfileItemTypeEnum profileItemTypeEnum, ProfileItem.ProfileItemSubTypeEnum profileItemSubTypeEnum, int crossSectionNumber)
        {
            dotcatProfileItem_t profile = new dotcatProfileItem_t();

            profileItem.ToStruct(ref profile);

            // Reset the counts and give fixed-size buffers (40 general, 40 analysis, 100 user
            // parameters) for the delegate to fill. They replace whatever ToStruct copied in.
            profile.nProfileItemParameters = 0;
            profile.aProfileItemParameters = new dotcatProfileItemParameter_t[40];
            profile.nProfileItemAnalysisParameters = 0;
            profile.aProfileItemAnalysisParameters = new dotcatProfileItemParameter_t[40];
            profile.nProfileItemUserParameters = 0;
            profile.aProfileItemUserParameters = new dotcatProfileItemParameter_t[100]; 
            
            if (DelegateProxy.Delegate.ExportSelectProfileItemByTypeAndSubType((int)profileItemTypeEnum, (int)profileItemSubTypeEnum, crossSectionNumber, ref profile) > 0)
            {
                profileItem.FromStruct(ref profile);
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Add profile item.
        /// </summary>
        /// <param name="profileItem">Profile item.</param>
        /// <param name="newName">Profile name.</param>
        /// <returns>'True' / 'False' if adding is succeed.</returns>
        public static bool AddProfileItem(ProfileItem profileItem, string newName)
        {
            // Covers null, blank and space-containing names as well as names already used by a
            // library profile or a parametric prefix.
            if (!IsValidUnusedProfileName(newName))
            {
                return false;
            }

            ParametricProfileItem parametricProfileItem = profileItem as ParametricProfileItem;

            // Multi cross section profiles cannot be added through this path.
            if (parametricProfileItem != null && parametricProfileItem.IsMultiCrossSectionUserParametric)
            {
                return false;
            }

            dotcatProfileName_t profileName = new dotcatProfileName_t();
            profileName.aName = newName;

            dotcatProfileItem_t profile = new dotcatProfileItem_t();
            profileItem.ToStruct(ref profile);

            return DelegateProxy.Delegate.ExportAddProfileItem(ref profile, ref profileName) > 0;
        }

        /// <summary>
        /// Rename profile item.
        /// </summary>
        /// <param name="profileItem">Profile item.</param>
        /// <param name="newName">Profile name.</param>
        /// <returns>'True' / 'False' if renaming is succeed.</returns>
        public static bool RenameProfileItem(ProfileItem profileItem, string newName)
        {
            if (!IsValidUnusedProfileName(newName))
            {
                return false;
            }

            // "UNNAMED" in any letter case is refused as a rename target, even though it would
            // pass the name check.
            if (newName.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("UNNAMED"))
            {
                return false;
            }

            dotcatProfileName_t profileName = new dotcatProfileName_t();
            profileName.aName = newName;

            //To restore the ProfileName to the old name in case that the rename failed, pass in the old name
            dotcatProfileItem_t profile = new dotcatProfileItem_t();
            // The struct keeps the current name, so the rename can be undone if it fails.
            profileItem.ToStruct(ref profile);

            return DelegateProxy.Delegate.ExportRenameProfileItem(ref profile, ref profileName) > 0;
        }

        /// <summary>
        /// Whether profile name is valid and not used.
        /// </summary>
        /// <returns> 'True' / 'False' if profile is valid.</returns>
        public static bool IsValidUnusedProfileName(string profileName)
        {
            // Null, empty or whitespace-only names are invalid.
            if (string.IsNullOrWhiteSpace(profileName))
            {
                return false;
            }

            if (profileName.Contains(" "))
            {
                return false;
            }

            LibraryProfileItem libraryProfileItem = new LibraryProfileItem();

            // New name is used.
            if (libraryProfileItem.Select(profileName))
            {
                return false;
            }

            ParametricProfileItem parametricProfileItem = new ParametricProfileItem();

            // New name is used.
            if (parametricProfileItem.Select(profileName) && parametricProfileItem.ProfilePrefix.Equals(profileName, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get cross section properties.
        /// </summary>
        /// <param name="profileName">Profile name.</param>
        /// <param name="isParametric">Whether profile is parametric.</param>
        /// <param name="profileItemCrossSection">Profile item cross section.</param>
        /// <returns>'True' / 'False' if operation is succeed.</returns>
        public static bool GetProfileItemCrossSection(string profileName, bool isParametric, ref ProfileItemCrossSection profileItemCrossSection)
        {
            dotcatProfileItemCrossSection_t profile = new dotcatProfileItemCrossSection_t();
            profileItemCrossSection.ToStruct(ref profile);

            if (DelegateProxy.Delegate.GetProfileItemCrossSection(profileName, isParametric ? 1 : 0, ref profile) > 0)
            {
                profileItemCrossSection.FromStruct(ref profile);

                // The parameter lists are filled by separate paged queries, not by the cross
                // section struct.
                profileItemCrossSection.ProfileItemParameters.Clear();
                profileItemCrossSection.ProfileItemParameters = GetProfileItemProperties(profileName, profileItemCrossSection.Number, ProfileItem.ProfileItemParametersTypeEnum.GENERAL_PARAMETERS, isParametric);
                profileItemCrossSection.NumberOfProfileItemParameters = profileItemCrossSection.ProfileItemParameters.Count;

                // Parametric profiles get only general parameters; their analysis and user lists
                // keep what FromStruct gave them.
                if (isParametric)
                {
                    return true;
                }

                profileItemCrossSection.ProfileItemAnalysisParameters.Clear();
                profileItemCrossSection.ProfileItemAnalysisParameters = GetProfileItemProperties(profileName, profileItemCrossSection.Number, ProfileItem.ProfileItemParametersTypeEnum.ANALYSIS_PARAMETERS, isParametric);
                profileItemCrossSection.NumberOfProfileItemAnalysisParameters = profileItemCrossSection.ProfileItemAnalysisParameters.Count;

                profileItemCrossSection.ProfileItemUserParameters.Clear();
                profileItemCrossSection.ProfileItemUserParameters = GetProfileItemProperties(profileName, profileItemCrossSection.Number, ProfileItem.ProfileItemParametersTypeEnum.USER_PARAMETERS, isParametric);
                profileItemCrossSection.NumberOfProfileItemUserParameters = profileItemCrossSection.ProfileItemUserParameters.Count;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Modify cross section properties.
        /// </summary>
        /// <param name="profileName">Profile name.</param>
        /// <param name="profileItemCrossSection">Profile item cross section.</param>
        /// <returns>'True' / 'False' if operation is succeed.</returns>
        public static bool ModifyProfileItemProperties(string profileName, ProfileItemCrossSection profileItemCrossSection)
        {
            // All three parameter groups are always attempted. The result is true only if each
            // succeeds, and an empty group counts as a failure.
            bool success1 = ModifyProfileItemProperties(profileName, profileItemCrossSection.Number, ProfileItem.ProfileItemParametersTypeEnum.GENERAL_PARAMETERS, profileItemCrossSection.ProfileItemParameters);
            bool success2 = ModifyProfileItemProperties(profileName, profileItemCrossSection.Number, ProfileItem.ProfileItemParametersTypeEnum.ANALYSIS_PARAMETERS, profileItemCrossSection.ProfileItemAnalysisParameters);
            bool success3 = ModifyProfileItemProperties(profileName, profileItemCrossSection.Number, ProfileItem.ProfileItemParametersTypeEnum.USER_PARAMETERS, profileItemCrossSection.ProfileItemUserParameters);

            return (success1 && success2 && success3);
        }

        /// <summary>
        /// Modify cross section properties.
        /// </summary>
        /// <param name="profileName">Profile name.</param>
        /// <param name="crossSectionNumber">Profile item cross section number.</param>
        /// <param name="parametersType">Type of the parameters to be modified.</param>
        /// <param name="profileItemParameters">Profile item parameters.</param>
        /// <returns>'True' / 'False' if operation is succeed.</returns>
        public static bool ModifyProfileItemProperties(string profileName, int crossSectionNumber, ProfileItem.ProfileItemParametersTypeEnum parametersType, IList<ProfileItemParameter> profileItemParameters)
        {
            // A null or empty list returns false without calling the delegate.
            if (profileItemParameters == null || !profileItemParameters.Any())
            {
                return false;
            }

            // Modify profile item properties.
            bool returnValue = true;
            // Offset of the current page of at most 20 parameters, matching the size of
            // aProperties.
            int theCounter = 0;

            dotcatProfileItemPropertiesEnumerator_s profileProperties = new dotcatProfileItemPropertiesEnumerator_s();

            profileProperties.CrossSectionNumber = crossSectionNumber;
            profileProperties.IsParametric = 0;
            profileProperties.ProfileName.aName = profileName;
            profileProperties.PropertiesType = (int)parametersType;
            profileProperties.aProperties = new dotcatProfileItemParameter_t[20];
            // Set once to the full count and not updated between pages.
            profileProperties.MorePropertiesLeft = profileItemParameters.Count;
            profileProperties.IndexToStart = 0;
            profileProperties.nPropertyItems = 0;
            profileProperties.ClientId = CatalogHandler.GetClientId();

            do
            {
                profileProperties.IndexToStart = theCounter;
                // For example, 45 parameters are sent as pages of 20, 20 and 5.
                profileProperties.nPropertyItems = Math.Min(20, (profileItemParameters.Count - profileProperties.IndexToStart));

                for (int i = 0; i < profileProperties.nPropertyItems; i++)
                {
                    profileProperties.aProperties[i] = new dotcatProfileItemParameter_t();
                    profileItemParameters[i + profileProperties.IndexToStart].ToStruct(ref profileProperties.aProperties[i]);
                }

                // Every page is sent, and any failed page makes the method return false.
                returnValue = (DelegateProxy.Delegate.ModifyProfileItemProperties(ref profileProperties) > 0) && returnValue;

                theCounter += 20;
            } while (theCounter < profileItemParameters.Count);

            return returnValue;
        }

        /// <summary>
        /// Get profile properties by type and subtype.
        /// </summary>
        /// <param name="type">Profile type.</param>
        /// <param name="subType">Profile subtype.</param>
        /// <param name="profileItemProperties">Profile item properties by ref.</param>
        /// <returns>'True' / 'False' if operation is succeed.</returns>
        public static bool GetProfileItemPropertiesByTypeAndSubType(int type, int subType, ref List<ProfileItemParameter> profileItemProperties)
        {
            dotcatProfileItemCrossSection_t profileItemCrossSection = new dotcatProfileItemCrossSection_t();

            if (DelegateProxy.Delegate.GetProfileItemPropertiesByTypeAndSubType(type, subType, ref profileItemCrossSection) > 0)
            {
                ProfileItemCrossSection temp = new ProfileItemCrossSection();
                temp.FromStruct(ref profileItemCrossSection);

                // Appends to the caller's list without clearing it, so repeated calls add
                // duplicates.
                profileItemProperties.AddRange(temp.ProfileItemParameters);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Create save point
        /// </summary>
        /// <returns>true if succeed.</returns>
        public static bool CreateSavePoint()
        {
            return DelegateProxy.Delegate.ExportCreateSavePoint();
        }

        /// <summary>
        /// Rollback profile database to last save point.
        /// </summary>
        /// <returns>true if succeed.</returns>
        public static bool RollbackToSavePoint()
        {
            return DelegateProxy.Delegate.ExportRollbackToSavePoint();
        }

        /// <summary>
        /// Save profile database without calculations.
        /// </summary>
        /// <returns>true if succeed</returns>
        public static bool SaveProfileDatabaseNew()
        {
            return DelegateProxy.Delegate.ExportSaveProfileDatabaseNew() > 0;
        }

        private static bool DeleteUserParametricProfile(ParametricProfileItem parametricProfileItem)
        {
            dotcatProfileItem_t profileItem = new dotcatProfileItem_t();
            parametricProfileItem.ToStruct(ref profileItem);
            return DelegateProxy.Delegate.ExportDeleteUserParametricProfileItem(ref profileItem) > 0;
        }

        /// <summary>
        /// Gets profile item properties.
        /// </summary>
        /// <param name="profileName">Library profile name.</param>
        /// <param name="crossSectionNumber">Cross Section number.</param>
        /// <param name="parametersType">Properties type.</param>
        /// <param name="isParametric">Whether profile is parametric</param>
        /// <returns>Profile item properties.</returns>
        public static IList<ProfileItemParameter> GetProfileItemProperties(string profileName, int crossSectionNumber, ProfileItem.ProfileItemParametersTypeEnum parametersType, bool isParametric)
        {
            dotcatProfileItemPropertiesEnumerator_s profilePropertiesEnumerator = new dotcatProfileItemPropertiesEnumerator_s();
            profilePropertiesEnumerator.CrossSectionNumber = crossSectionNumber;
            profilePropertiesEnumerator.PropertiesType = (int)parametersType;
            profilePropertiesEnumerator.IndexToStart = 0;
            profilePropertiesEnumerator.ProfileName.aName = profileName;
            profilePropertiesEnumerator.IsParametric = isParametric ? 1 : 0;
            profilePropertiesEnumerator.ClientId = CatalogHandler.GetClientId();

            List<ProfileItemParameter> parameters = new List<ProfileItemParameter>();

            // Paged read: IndexToStart moves forward by the number of items returned, so the next
            // call continues where this one stopped.
            while (DelegateProxy.Delegate.ExportProfileItemProperties(ref profilePropertiesEnumerator) > 0)
            {
                for (int i = 0; i < profilePropertiesEnumerator.nPropertyItems; i++)
                {
                    profilePropertiesEnumerator.IndexToStart++;
                    ProfileItemParameter profileItemParameter = new ProfileItemParameter();
                    profileItemParameter.FromStruct(ref profilePropertiesEnumerator.aProperties[i]);
                    parameters.Add(profileItemParameter);
                }

                // Stops when the delegate reports nothing more to read, even if it would still
                // return success.
                if (profilePropertiesEnumerator.MorePropertiesLeft <= 0)
                {
                    break;
                }
            }
            return parameters;
        }
    
    }
}
