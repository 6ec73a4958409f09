/*
 * Holds the FlatBuffers file identifier length, fixed at four.
 */
namespace FlatBuffers
{
    public static class FlatBufferConstants
    {
        public const int FileIdentifierLength = 4;
    }
}
