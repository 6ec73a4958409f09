/*
 * Implementers are bound by __init to a ByteBuffer at position _i, which the ByteBuffer property
 * then exposes.
 */
namespace FlatBuffers
{
    public interface IFlatbufferObject
    {
       void __init(int _i, ByteBuffer _bb);
       ByteBuffer ByteBuffer { get;  }
    }
}
