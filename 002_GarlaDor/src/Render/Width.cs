/*
 * Int-backed line widths whose names and values 0 to 2 match RenderData.LineWidth.
 */
namespace Render
{
    public enum Width : int
    {
        LINEWIDTH1 = 0,
        LINEWIDTH2 = 1,
        LINEWIDTH4 = 2,
    }
}
