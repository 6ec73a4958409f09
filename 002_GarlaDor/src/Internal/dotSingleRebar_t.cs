/*
 * Defines a single bar as a reinforcement record, start and end hooks, and a polygon, all embedded
 * by value.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("979108BE-6F63-4294-AE53-C6902B4574F6")]
  public struct dotSingleRebar_t
  {
    public dotReinforcement_t Reinforcement;
    public dotRebarHookData_t StartHook;
    public dotRebarHookData_t EndHook;

    public dotPolygon_t Polygon;
  }
}
