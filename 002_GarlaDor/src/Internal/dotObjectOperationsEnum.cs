/*
 * Four operation codes backed by int, numbered 0 through 3.
 */
namespace GarlaDor.Internal
{
    public enum dotObjectOperationsEnum : int
    {
        DOT_CREATE_OBJECT = 0,
        DOT_MODIFY_OBJECT = 1,
        DOT_SELECT_OBJECT = 2,
        DOT_DELETE_OBJECT = 3
    };
}
