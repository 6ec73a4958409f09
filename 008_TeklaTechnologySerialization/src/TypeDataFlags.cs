/*
 * Bit flags describing what kind of type something is; the values combine with bitwise OR.
 */
using System;

namespace Tekla.Technology.Serialization
{
  [Flags]
  public enum TypeDataFlags
  {
    None = 0,
    IsArray = 1 << 0,
    IsInterface = 1 << 1,
    IsGenericType = 1 << 2,
    IsGenericTypeDefinition = 1 << 3,
  }
}
