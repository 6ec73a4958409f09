using System;

namespace Tekla.Technology.Serialization
{
  /// <summary>
  /// Gives each written instance an int id, so a repeated instance is written as a reference.
  /// </summary>
  internal interface IInstanceEncodingMap
    : IEncodingMap<int, Object>
  {
  }
}
