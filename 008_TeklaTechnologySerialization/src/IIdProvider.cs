/*
 * Supplies successive identifiers of type T through one method.
 */
namespace Tekla.Technology.Serialization
{
  internal interface IIdProvider<T>
  {
    T GetNextId();
  }
}
