/*
 * Holds one rebar shape as legs, a diameter and bending radii, read from flat arrays that hold
 * several shapes in a row. FromData reads the shape that starts at firstLeg and moves firstLeg
 * past its legs, so the caller can read the next shape from the same arrays.
 */
namespace GarlaDor.Model
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.InteropServices;
  using GarlaDor.Geometry3d;
  using GarlaDor.ModelInternal;

  /// <summary>
  /// Defines the shape of a complex rebar geometry.
  /// </summary>
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("2715C516-AE26-4C3D-8059-4AB3B98FDCD5")]
  [Serializable]
  public sealed class RebarComplexGeometry
  {
    internal RebarComplexGeometry()
    {
      this.Legs                   = new List<RebarLeg>();
      this.BendingRadiuses        = new List<Double>();
      this.Diameter               = 0;
    }

    /// <summary>
    /// Keeps the passed lists themselves rather than copies.
    /// </summary>
    internal RebarComplexGeometry(List<RebarLeg> legs, List<Double> bendingRadiuses, Double diameter = 0)
    {
      this.Legs            = legs;
      this.BendingRadiuses = bendingRadiuses;
      this.Diameter        = diameter;
    }

    public List<RebarLeg> Legs         { get; private set; }
    public Double         Diameter     { get; private set; }
    public List<Double>   BendingRadiuses { get; }

    internal void FromData(Double[] diametersAndBendings, int[] legOrigins, List<dotPolycurvePoint_t> dotPolycurvePoints, ref int firstLeg)
    {
      Diameter = diametersAndBendings[firstLeg];
      var tempPolycurve = PolycurveSerialization.DeserializeGeometries(dotPolycurvePoints);
      var countLeg = tempPolycurve.Count();

      Legs.Capacity = countLeg;

      // Example: firstLeg 3 with 4 legs and 7 origins passes, since 7 < 8. If the check fails,
      // only Diameter and Capacity are set and firstLeg does not move.
      if (firstLeg + countLeg < legOrigins.Count() + 1) // Do not import if the polycurve is corrupted.
      {
        for (var i = 0; i < countLeg; i++)
        {
          var tempLeg = new RebarLeg(tempPolycurve.ElementAt(i), (RebarLeg.OriginEnum) legOrigins[firstLeg + i]);
          Legs.Add(tempLeg);
        }

        // One radius sits between each pair of legs, at the slots after the diameter: 4 legs
        // starting at 3 read radii 4, 5, 6.
        for (var j = 1; j < countLeg; j++)
        {
          BendingRadiuses.Add(diametersAndBendings[firstLeg + j]);
        }

        firstLeg = firstLeg + countLeg;
      }
    }
  }
}
