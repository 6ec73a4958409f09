/*
 * Two mark kinds; PU is zero, so an unset field holds PU.
 */
namespace GarlaDor.ModelInternal.Dstv
{
  public  enum DstvMarkType
  {
    PU,
    KO
  }
}
