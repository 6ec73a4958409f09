/*
 * Four editing modes numbered from 1: model, drawing, plan and layout.
 */
namespace GarlaDor.DrawingInternal
{
    public enum EditMode
    {
        ModelEditMode = 1,
        DrawingEditMode = 2,
        PlanEditMode = 3,
        LayoutEditMode = 4,
    }
}
