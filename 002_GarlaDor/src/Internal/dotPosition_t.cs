/*
 * Three double offsets followed by three Int32 codes; the doubles come first, so they occupy the
 * leading 24 bytes of the layout.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("C0979D8A-A84D-4187-A2FB-71EBF86857C3")]
  public struct dotPosition_t
  {
    public double PlaneOffset;  //on plane
    public double DepthOffset;  //from plane
    public double RotationOffset;  //in plane
    public Int32 Plane;
    public Int32 Depth;
    public Int32 Rotation;
  }
}
