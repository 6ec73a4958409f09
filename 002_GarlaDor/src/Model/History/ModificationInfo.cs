using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Id = GarlaDor.Identifier;

namespace GarlaDor.Model.History
{
    /// <summary>
    /// Defines information about changes that have been made to a model object
    /// </summary>
    [Serializable]
    [Guid("53C742E0-9803-405D-A14C-27D9DF15F471")]
    public struct ModificationInfo
    {
        /// <summary>
        /// Collection of modified objects, null if deleted
        /// </summary>
        public ModelObjectEnumerator Modified;

        /// <summary>
        /// Collection of deleted objects, null if modified
        /// </summary>
        public ModelObjectEnumerator Deleted;
        /// <summary>
        /// Information when certain modifications where done
        /// </summary>
        public IEnumerable<ModifiedObjectInfo> ModifiedWithInfo;
    }
}
