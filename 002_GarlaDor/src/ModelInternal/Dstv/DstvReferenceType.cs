/*
 * NO_VALUE is zero, so an unset reference type holds it.
 */
namespace GarlaDor.ModelInternal.Dstv
{
  public enum DstvReferenceType
  {
    NO_VALUE,
    o,
    s,
    u,
  }
}
