/*
 * Delegate shape for writing one T into a serialization context.
 */
namespace Tekla.Technology.Serialization
{
  internal delegate void
    SerializerMethod<in T>( SerializationContext context,
      T instance );
}
