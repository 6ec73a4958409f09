using System;
using System.Collections;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.CatalogInternal;
using SG = GarlaDor.Geometry3d;

using GarlaDor.Datatype;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Item from Profile library from catalog tree. Controls the lifetime of item.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("719BEDEA-BBDB-49A8-89D9-2AD13AD6BE40")]
    sealed public class LibraryProfileItem : ProfileItem
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public LibraryProfileItem()
        {

            // The type tag set here lets shared ProfileItem code tell library items from
            // parametric ones.
            this.Type = TypeEnum.DOTCAT_LIBRARY_PROFILE;

        }

        ///<summary>
        /// Name of the profile item in Profile Library folder.
        ///</summary>
        public string ProfileName
        {
            get
            {
                // The name lives in the shared _ProfileName from ProfileItem, so ProfileName and
                // the name used by Select are the same value.
                return this._ProfileName.Name;
            }
            set
            {
                this._ProfileName.Name = value;
            }
        }

        /// <summary>
        /// Selects profile with the all the information from the GarlaDor library.
        /// </summary>
        /// <param name="profileName">This parameter defines which object (by name) will be selected.</param>
        /// <returns>True if the selection was succesful, otherwise False.</returns>
        public bool Select(string profileName)
        {
            bool Selected = false;
            // A null name returns false, and the current name is left as it was.
            if (profileName != null)
            {
                // The name is stored before selecting, so it is kept even when selection fails.
                this._ProfileName.Name = profileName;
                Selected = this.Select();
            }
            return Selected;
        }

        /// <summary>
        /// Deletes selected profile from Tekla library.
        /// </summary>
        /// <returns>True if the operation was succesful.</returns>
        public bool Delete()
        {
            dotcatProfileItem_t P = new dotcatProfileItem_t();
            this.ToStruct(ref P);
            // Acts on the item identified by the current struct contents, normally the one from
            // the last Select. A positive result means success.
            return DelegateProxy.Delegate.ExportDeleteProfileItem(ref P) > 0;
        }

        /// <summary>
        /// Modifies selected profile to Tekla library with the values given in the class.
        /// </summary>
        /// <returns>True if the operation was succesful.</returns>
        public bool Modify()
        {
            dotcatProfileItem_t P = new dotcatProfileItem_t();
            this.ToStruct(ref P);
            // Writes every value currently held in this instance to the library entry that has the
            // same name.
            return DelegateProxy.Delegate.ExportModifyProfileItem(ref P) > 0;
        }

        /// <summary>
        /// Copy selected profile to Tekla library with the new name and with the values given in the class.
        /// </summary>
        /// <param name="newName">New name for the profile item.</param>
        /// <returns>True if the operation was succesful.</returns>
        public bool Copy(string newName)
        {
            dotcatProfileName_t new_name = new dotcatProfileName_t();
            new_name.aName = newName;
            dotcatProfileItem_t P = new dotcatProfileItem_t();
            this.ToStruct(ref P);
            // The source is identified by this item's struct, and the copy is stored under
            // newName.
            return DelegateProxy.Delegate.ExportCopyProfileItem(ref P, ref new_name) > 0;
        }

        ///<summary>
        /// Set of parameters in Analysis group for the library profile item.
        ///</summary>
        public ArrayList aProfileItemAnalysisParameters
        {
            get
            {
                // Returns the list itself, not a copy, so callers' changes affect this item.
                return this._aProfileItemAnalysisParameters;
            }
        }

        ///<summary>
        /// Set of parameters in User group for the library profile item.
        ///</summary>
        public ArrayList aProfileItemUserParameters
        {
            get
            {
                return this._aProfileItemUserParameters;
            }
        }


    }
}
