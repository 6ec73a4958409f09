/*
 * Lists drag-and-drop effects numbered 0 to 4 in declared order.
 */
namespace GarlaDor.DrawingInternal
{
    public enum dak_dndeffect_t
    {
        DAK_DNDEFFECT_NONE,
        DAK_DNDEFFECT_COPY,
        DAK_DNDEFFECT_MOVE,
        DAK_DNDEFFECT_COPYORMOVE,
        DAK_DNDEFFECT_MOVEINFIELD,
    }
}
