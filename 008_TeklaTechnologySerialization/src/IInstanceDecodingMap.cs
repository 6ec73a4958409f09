using System;

namespace Tekla.Technology.Serialization
{
  /// <summary>
  /// Maps the int ids of read instances back to the instances.
  /// </summary>
  internal interface IInstanceDecodingMap
    : IDecodingMap<Object>
  {
  }
}
