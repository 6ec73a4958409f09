/*
 * Contract for the writing side: gives each object an id and looks up existing ids.
 */
namespace Tekla.Technology.Serialization
{
  internal interface IEncodingMap<TId, TObject>
  {
    TId CreateId( TObject obj );

    bool TryGetId( TObject obj, out TId id );
  }
}
