/*
 * Integer-backed boolean with FALSE as 0 and TRUE as 1.
 */
namespace GarlaDor.DrawingInternal
{
  internal enum TSBoolean
  {
    FALSE = 0,
    TRUE = 1
  }
}
