/*
 * NO_VALUE is zero, so an unset hole type holds it.
 */
namespace GarlaDor.ModelInternal.Dstv
{
  public enum DstvHoleType
  {
    NO_VALUE,
    g,
    l,
    m,
    s
  }
}
