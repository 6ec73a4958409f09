using System;

namespace Tekla.Technology.Serialization
{
  /// <summary>
  /// Gives each written type a short id, so a repeated type is written as its id.
  /// </summary>
  internal interface ITypeEncodingMap
    : IEncodingMap<short, Type>
  {
  }
}
