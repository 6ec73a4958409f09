/*
 * Two contour kinds; AK is zero, so an unset field holds AK.
 */
namespace GarlaDor.ModelInternal.Dstv
{
  public enum DstvContourType
  {
    AK,
    IK,
  }
}
