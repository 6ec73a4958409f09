/*
 * Key modifiers as plain values 0 to 2, with no combined Shift-Control member.
 */
namespace GarlaDor.DrawingInternal
{
    public enum dak_modifier_t
    {
        DAK_MODIFIER_NONE,
        DAK_MODIFIER_SHIFT,
        DAK_MODIFIER_CONTROL
    }
}
