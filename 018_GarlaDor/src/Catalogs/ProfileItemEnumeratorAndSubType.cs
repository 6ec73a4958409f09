/*
 * Lists profile catalog entries fetched in batches from the delegate and hands them out one at a
 * time as ProfileItem objects. The constructors fill four parallel ArrayLists (names, tree paths,
 * item types and profile types), so index i in each describes the same entry. Current builds the
 * ProfileItem for the current index only when it is first read, choosing parametric or library by
 * the stored type, and MoveNext discards it. ProfileItemSubType is a small record whose values can
 * be set only through its internal From method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Provides access to profile item catalog information.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2BF4ABC5-2782-4C91-89AF-3DE91859B0F7")]
    public sealed class ProfileItemEnumerator : IEnumerator
    {
        private ProfileItem CurrentSelected = null;
// ReSharper disable once InconsistentNaming
        internal static readonly int PROFILE_ENUM_SIZE = 500;
        internal enum ProfileItemEnumeratorTypeEnum
        {
            ALL_PROFILES = 0,
            PARAMETRIC_PROFILES = 1,
            LIBRARY_PROFILES = 2,
        };
        private ArrayList Names = new ArrayList(PROFILE_ENUM_SIZE);
        private ArrayList TreePaths = new ArrayList(PROFILE_ENUM_SIZE);
        private ArrayList Types = new ArrayList(PROFILE_ENUM_SIZE);
        private ArrayList ProfileTypes = new ArrayList(PROFILE_ENUM_SIZE);
        private int CurrentItemIndex = -1;

        private bool _SelectInstances = true;

        public bool SelectInstances
        {
            get { return _SelectInstances; }
            set { _SelectInstances = value; }
        }

        /// <summary>
        /// Enumerates the requested category with FillTreePaths set to 0. The parameterless
        /// constructor instead requests all profiles with FillTreePaths set to 1.
        /// </summary>
        internal ProfileItemEnumerator(ProfileItemEnumeratorTypeEnum Type)
        {
            dotcatProfileItemEnumerator_t ProfileEnumeratorStruct = new dotcatProfileItemEnumerator_t();
            ProfileEnumeratorStruct.ProfileEnumeratorType = (int)Type;
            ProfileEnumeratorStruct.FillTreePaths = 0;
            GetProfilesFromDB(ref ProfileEnumeratorStruct);
        }

        internal ProfileItemEnumerator()
        {
            dotcatProfileItemEnumerator_t ProfileEnumeratorStruct = new dotcatProfileItemEnumerator_t();
            ProfileEnumeratorStruct.ProfileEnumeratorType = (int)ProfileItemEnumeratorTypeEnum.ALL_PROFILES;
            ProfileEnumeratorStruct.FillTreePaths = 1;
            GetProfilesFromDB(ref ProfileEnumeratorStruct);
        }

        /// <summary>
        /// Creates the object for the given index. A parametric entry stores the name as
        /// ProfilePrefix and a library entry as ProfileName; both also get the profile type and the
        /// adjusted tree path. When SelectInstances is true, the item's Select is called too. A
        /// type outside these two cases returns null.
        /// </summary>
        private ProfileItem SelectProfileItem(int CurrentItemIndex)
        {
            ProfileItem MyProfileItem = null;

            ProfileItem.TypeEnum Type = (ProfileItem.TypeEnum)Types[CurrentItemIndex];
            switch (Type)
            {
                case ProfileItem.TypeEnum.DOTCAT_PARAMETRIC_PROFILE:
                    ParametricProfileItem ParametricProfile = new ParametricProfileItem();
                    ParametricProfile.ProfilePrefix = Names[CurrentItemIndex] as string;
                    ParametricProfile.SetProfileType((ProfileItem.ProfileItemTypeEnum)ProfileTypes[CurrentItemIndex]);
                    ParametricProfile._TreePathString = TreePaths[CurrentItemIndex] as string;
                    if (this.SelectInstances)
                    {
                        ParametricProfile.Select();
                    }
                    MyProfileItem = ParametricProfile;
                    break;

                case ProfileItem.TypeEnum.DOTCAT_LIBRARY_PROFILE:
                    LibraryProfileItem LibraryProfile = new LibraryProfileItem();
                    LibraryProfile.ProfileName = Names[CurrentItemIndex] as string;
                    LibraryProfile.SetProfileType((ProfileItem.ProfileItemTypeEnum)ProfileTypes[CurrentItemIndex]);
                    LibraryProfile._TreePathString = TreePaths[CurrentItemIndex] as string;
                    if (this.SelectInstances)
                    {
                        LibraryProfile.Select(Names[CurrentItemIndex] as string);
                    }
                    MyProfileItem = LibraryProfile;
                    break;
            }
            return MyProfileItem;
        }

        /// <summary>
        /// Pulls entries batch by batch. IndexToStart is reset to 0 and advanced once per entry
        /// copied, so each call continues where the previous batch ended. The loop stops when the
        /// delegate returns 0 or less, or when MoreProfilesItemsLeft is 0 or below; only the second
        /// way returns true.
        /// </summary>
        private bool GetProfilesFromDB(ref dotcatProfileItemEnumerator_t ProfileEnumerator)
        {
            bool RetVal = false;
            ProfileEnumerator.IndexToStart = 0;
            ProfileEnumerator.ClientId = CatalogHandler.GetClientId();

            ICDelegate Delegate = DelegateProxy.Delegate;

            while (Delegate.ExportEnumerateProfiles(ref ProfileEnumerator) > 0)
            {
                for (int i = 0; i < ProfileEnumerator.nProfileItems; i++)
                {
                    Names.Add(ProfileEnumerator.aProfileItemNames[i].aName);

                    string path = ProfileEnumerator.aProfileTreePaths[i].aTreePath;
                    // Makes the stored path end with the entry name by replacing anything after
                    // the last '|' with the name. For example, 'Steel|I|Old' with name 'HEA100'
                    // becomes 'Steel|I|HEA100', 'Steel|I|' just gains the name, and a path with no
                    // '|' becomes the name alone.
                    if (!(path.EndsWith(ProfileEnumerator.aProfileItemNames[i].aName)))
                    {
                        if ((path.LastIndexOf('|')) < path.Length - 1)
                        {
                            path = path.Remove((path.LastIndexOf('|') + 1));
                        }
                        path += ProfileEnumerator.aProfileItemNames[i].aName;
                    }
                    TreePaths.Add(path);

                    Types.Add((ProfileItem.TypeEnum)ProfileEnumerator.aProfileItemTypes[i]);
                    ProfileTypes.Add((ProfileItem.ProfileItemTypeEnum)ProfileEnumerator.aProfileItemProfileTypes[i]);

                    ProfileEnumerator.IndexToStart++;
                }
                if (ProfileEnumerator.MoreProfilesItemsLeft <= 0)
                {
                    RetVal = true;
                    break;
                }
            }
            return RetVal;
        }

        object IEnumerator.Current => Current;

        /// <summary>
        /// Gets the current profile item.
        /// </summary>
        public ProfileItem Current
        {
            get
            {
                // The ProfileItem, and any Select on it, is created on the first read at each
                // position. Later reads reuse it until MoveNext or Reset clears it. Outside the
                // valid range, including before the first MoveNext, this returns null.
                if (CurrentItemIndex >= 0 && CurrentItemIndex < Names.Count && CurrentSelected == null)
                {
                    CurrentSelected = SelectProfileItem(CurrentItemIndex);
                }
                return CurrentSelected;
            }
        }
        /// <summary>
        /// Moves to the next profile item.
        /// </summary>

        public bool MoveNext()
        {
            // Returns false once the index reaches Names.Count; the index keeps increasing on
            // further calls.
            bool RetVal = true;
            CurrentItemIndex++;
            this.CurrentSelected = null;
            if (CurrentItemIndex >= Names.Count)
            {
                RetVal = false;
            }
            return RetVal;
        }
        /// <summary>
        /// Resets the enumerator to its initial position.
        /// </summary>
        public void Reset()
        {
            this.CurrentSelected = null;
            CurrentItemIndex = -1;
        }
        /// <summary>
        /// Gets the number of profile items.
        /// </summary>
        public int GetSize()
        {
            return Names.Count;
        }
    }

    /// <summary>
    /// Provides information about a profile item sub type.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8F91EC69-C4E7-4BBB-9C90-B3F7F0D74D6F")]
    // ReSharper disable once InconsistentNaming
    public sealed class ProfileItemSubType
    {
        /// <summary>
        /// Set only through From. The integer id is cast without a range check, so an id not named
        /// in the enum is kept as an unnamed value.
        /// </summary>
        public ProfileItem.ProfileItemSubTypeEnum SubTypeId { get; private set; }
        public string Label { get; private set; }
        public string ParameterString { get; private set; }

        public string BitmapName { get; private set; }


        internal void From(
            int subTypeId,
            string label,
            string parameterString,
            string bitmap)
        {
            SubTypeId = (ProfileItem.ProfileItemSubTypeEnum)subTypeId;
            Label = label;
            ParameterString = parameterString;
            BitmapName = bitmap;
        }
    }
}
