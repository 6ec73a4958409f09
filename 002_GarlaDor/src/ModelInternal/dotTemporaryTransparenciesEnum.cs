/*
 * Values run from HIDDEN at 0 to VISIBLE at 10 with gaps, so casting 2, 4 or 6 to 9 yields unnamed
 * values.
 */
namespace GarlaDor.ModelInternal
{
  public enum dotTemporaryTransparenciesEnum
  {
    DOT_TEMPORARY_TRANSPARENCY_HIDDEN               = 0,
    DOT_TEMPORARY_TRANSPARENCY_TRANSPARENT          = 1,
    DOT_TEMPORARY_TRANSPARENCY_SEMITRANSPARENT      = 3,
    DOT_TEMPORARY_TRANSPARENCY_SEMIVISIBLE          = 5,
    DOT_TEMPORARY_TRANSPARENCY_VISIBLE              = 10,
  };
}
