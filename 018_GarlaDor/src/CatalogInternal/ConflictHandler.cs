/*
 * Runs a profile import from a folder in two phases through the delegate. The initialize call
 * collects the reported conflicts into Conflicts. Either finalize call then sends those same
 * objects back, with or without saving, so any changes made to them in between are passed along.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.CatalogInternal
{   
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DA222D16-5FC1-485B-A945-773E35521BF3")]
    [Serializable]
    public class ConflictHandler
    {
        public List<ConflictItem> Conflicts { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConflictHandler()
        {
            this.Conflicts = new List<ConflictItem>();
        }

        /// <summary>
        /// Returns false for a null path or when the delegate reports zero or less. Conflicts are
        /// appended and never cleared, so a second call adds to the ones already held.
        /// </summary>
        public bool dotInitializeImportProfilesFromFolder(string path)
        {   
            bool returnValue = false;
            dotcatImportItem_t importItem;
           
            if (path != null)
            {
                importItem = new dotcatImportItem_t();
                importItem.aPathString = path;
                importItem.UseConflictHandling = 1;
                
                List<Object> conflictList = new List<object>();
                if (DelegateProxy.Delegate.ExportInitializeImportProfilesFromFolder(ref importItem, ref conflictList) > 0)
                {
                    // The foreach casts each object to ConflictItem, so any other type in the list
                    // throws InvalidCastException.
                    foreach (ConflictItem conflictItem in conflictList)
                    {
                        Conflicts.Add(conflictItem);
                    }
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public bool dotFinalizeImportProfilesFromFolder()
        {
            bool returnValue = false;
            
            // Conflicts has a public setter and can be null; in that case nothing is sent and
            // false is returned.
            if (Conflicts != null)
            {
                List<Object> conflictList = new List<object>();
                foreach (ConflictItem conflictItem in Conflicts)
                {                
                    conflictList.Add((Object)conflictItem);
                }
                if (DelegateProxy.Delegate.ExportFinalizeImportProfilesFromFolder(ref conflictList) > 0)
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public bool dotFinalizeImportProfilesFromFolderWithoutSave()
        {
            bool returnValue = false;

            if (Conflicts != null)
            {
                List<Object> conflictList = new List<object>();
                foreach (ConflictItem conflictItem in Conflicts)
                {
                    conflictList.Add((Object)conflictItem);
                }
                // Unlike the saving variant, this delegate method returns a bool, which is used
                // directly rather than compared with zero.
                if (DelegateProxy.Delegate.ExportFinalizeImportProfilesFromFolderWithoutSave(ref conflictList))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }
        
    }
}
