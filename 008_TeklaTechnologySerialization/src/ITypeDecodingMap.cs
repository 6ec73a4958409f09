using System;

namespace Tekla.Technology.Serialization
{
  /// <summary>
  /// Maps the ids of read types back to the types.
  /// </summary>
  internal interface ITypeDecodingMap
    : IDecodingMap<Type>
  {
  }
}
