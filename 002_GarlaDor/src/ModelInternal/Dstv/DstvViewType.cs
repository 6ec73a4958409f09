/*
 * View kinds numbered 0 to 4; unset fields hold v, CUSTOM_VIEW is 4.
 */
namespace GarlaDor.ModelInternal.Dstv
{
  public enum DstvViewType
  {
    v,
    o,
    u,
    h,
    CUSTOM_VIEW
  }
}
