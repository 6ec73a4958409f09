/*
 * Byte-sized render command codes; NONE is zero, so it is the default value of Commands.
 */
namespace RenderCommand
{
    public enum Commands : byte
    {
        NONE = 0,
        Render = 1,
        Delete = 2,
        DeleteAll = 3,
    }
}
