/*
 * Delegate shape for reading one value of T from a deserialization context.
 */
namespace Tekla.Technology.Serialization
{
  internal delegate T DeserializerMethod<out T>( DeserializationContext context );
}
