/*
 * NO_VALUE is zero, so an unset notch type holds it.
 */
namespace GarlaDor.ModelInternal.Dstv
{
  public enum DstvNotchType
  {
    NO_VALUE,
    t,
    w
  }
}
