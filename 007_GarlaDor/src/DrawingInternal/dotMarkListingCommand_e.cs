/*
 * Declares a two-member command enumeration: GetPopupMenuName is 0 and GetAllMarksByModelObject is
 * 1.
 */
using GarlaDor;

namespace GarlaDor.DrawingInternal {
    public enum dotMarkListingCommand_e {
        GetPopupMenuName,
        GetAllMarksByModelObject
    }
}
