/*
 * Defines a plane by three embedded dotPoint_t values: an origin and two axis points, in that
 * order.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("B87B9D1C-BBF7-45F8-8293-830820BB68BB")]
  public struct dotPlane_t
  {
	  public dotPoint_t Origin;
	  public dotPoint_t AxisX;
	  public dotPoint_t AxisY;
  };
}
