/*
 * Disposable session that serializes values and deserializes them back through an out parameter.
 */
using System;
using Tekla.Technology.Serialization.IO;
using Tekla.Technology.Serialization.TypeResolvers;

namespace Tekla.Technology.Serialization
{
  public interface ISimpleBinarySerializerSession
    : IDisposable
  {
    void Deserialize<T>( out T value );

    void Serialize<T>( T instance );
  }
}
