/*
 * Lends out byte arrays and takes them back for reuse.
 */
namespace Tekla.Technology.Serialization.IO
{
  public interface IByteBufferPool
  {
    byte[] AcquireBuffer();

    void ReleaseBuffer( byte[] buffer );
  }
}
