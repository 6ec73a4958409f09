/*
 * Describes a rebar mesh: an embedded reinforcement record, a polygon, two spacing sets each held
 * as a multiplier array and a distance array of 99 entries, overhangs, bar sizes, dimensions, a
 * catalog name and hook data. All arrays and strings are inline, so the native size stays fixed
 * whatever counts are stored.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("6E9D4339-B290-4466-BBD7-AA0CA6319C03")]
  public struct dotRebarMesh_t
  {
    public dotReinforcement_t Reinforcement;
    public Int32 MeshType;
    public dotPolygon_t Polygon;

    public Int32 LongitudinalSpacingMethod;
    public Int32 nLongitudinalDistances;

    /// <summary>
    /// The Int32 and double arrays of 99 entries together take 99 × 4 + 99 × 8 = 1188 bytes; the
    /// cross pair below takes the same.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public Int32[] aLongitudinalDistanceMultipliers;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aLongitudinalDistances;

    public Int32 nCrossDistances;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public Int32[] aCrossDistanceMultipliers;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aCrossDistances;

    public dotPoint_t StartPoint;
    public dotPoint_t EndPoint;
	
	public double LeftOverhangCross;
  	public double LeftOverhangLongitudinal;
  	public double RightOverhangCross;
  	public double RightOverhangLongitudinal;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 81)]
    public string CrossSize;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 81)]
    public string LongitudinalSize;

	public double Width;
	public double Length;
  
	[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 81)]
	public string CatalogName;
	public Int32 CrossBarLocation;
	public Int32 CutByFatherPartCuts;
	public dotRebarHookData_t StartHook;
	public dotRebarHookData_t EndHook;
  };
}
