/*
 * Signed-byte line widths whose names and values 0 to 2 match Render.Width.
 */
namespace RenderData
{
    public enum LineWidth : sbyte
    {
        LINEWIDTH1 = 0,
        LINEWIDTH2 = 1,
        LINEWIDTH4 = 2,
    }
}
