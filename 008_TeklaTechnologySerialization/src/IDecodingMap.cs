/*
 * Contract for the reading side: maps integer ids back to objects and allows an entry to be
 * replaced.
 */
namespace Tekla.Technology.Serialization
{
  internal interface IDecodingMap<TObject>
  {
    int CreateId( TObject obj );

    bool TryGetObject( int id, out TObject obj );

    TObject GetObject( int id );

    void UpdateObject( int instanceId, TObject obj );
  }
}
