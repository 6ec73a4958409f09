/*
 * Holds one import conflict: its identifier and item type, whether it is NEW or EXISTING, and the
 * action chosen for it.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B272A945-9DD5-4F64-A76B-F7BDB1541283")]
    [Serializable]
    public class ConflictItem
    {

        public enum StateEnum
        {
            NEW,
            EXISTING
        };     
        
        public enum ActionEnum
        {
            /// <summary>
            /// Set explicitly to -1, so the members after it continue from there: ACTION_NONE is 0,
            /// ACTION_MERGE 1, ACTION_REPLACE 2.
            /// </summary>
            ACTION_NOT_DEFINED = -1,
            ACTION_NONE,
            ACTION_MERGE,
            ACTION_REPLACE
        }

        public string Identifier { get; set; }
        public string ItemType { get; set; }
        public StateEnum State { get; set; }
        /// <summary>
        /// An Action that was never set holds 0, which is ACTION_NONE, not ACTION_NOT_DEFINED.
        /// </summary>
        public ActionEnum Action { get; set; }

    }
}
