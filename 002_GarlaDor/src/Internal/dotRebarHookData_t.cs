/*
 * Three double hook dimensions followed by an Int32 shape code; embedded as start and end hooks by
 * the rebar structs.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("21C8250A-90CA-4114-8E89-D6D9F6150C3E")]
  public struct dotRebarHookData_t
  {
    public double Angle;
    public double Radius;
    public double Length;
    public Int32 Shape;
  }
}
