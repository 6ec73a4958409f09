/*
 * Pairs a ByteBuffer with the offset bb_pos into it, as two public, mutable fields.
 */
namespace FlatBuffers
{
    public struct Struct
    {
        public int bb_pos;
        public ByteBuffer bb;
    }
}
