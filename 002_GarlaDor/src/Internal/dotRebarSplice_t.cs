/*
 * Joins two embedded reinforcement records under one model object, with a splice type code, lap
 * length, offset, clearance and BarPositions code.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("E08A1BDF-0BC8-4F82-9B8D-19CF5CBA19EF")]
  public struct dotRebarSplice_t
  {
    public dotModelObject_t ModelObject;
    public dotReinforcement_t Reinforcement1;
    public dotReinforcement_t Reinforcement2;
    public Int32 Type;
    public double LapLength;
    public double Offset;
    public double Clearance;
	public Int32 BarPositions;
  }
}
