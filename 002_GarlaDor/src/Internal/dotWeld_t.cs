/*
 * Describes a weld between a main and a secondary object: size, type, angle, contour, finish,
 * length and pitch for the above and below sides, reference text, prefixes, standard, electrode
 * and process data, and a 100-entry logical-weld array. Fields are laid out sequentially, so their
 * order is the native layout.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("79E31A3B-58A5-4FEB-BFEF-9FA009A5D087")]
  public struct dotWeld_t
  {
    public dotModelObject_t ModelObject;
    public dotModelObject_t MainObject;
    public dotModelObject_t SecondaryObject;

    public double SizeAbove;
    public Int32 TypeAbove;
    public double AngleAbove;
    public Int32 ContourAbove;
    public Int32 FinishAbove;
    public double LengthAbove;
    public double PitchAbove;

    public double SizeBelow;
    public Int32 TypeBelow;
    public double AngleBelow;
    public Int32 ContourBelow;
    public Int32 FinishBelow;
    public double LengthBelow;
    public double PitchBelow;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 81)]
    public string aReferenceText;

    public Int32 ShopWeld;
    public Int32 AroundWeld;

    public double RootOpeningAbove;
    public Int32 IntermittentWeldAbove;
    public Int32 Position;

    public double RootFaceAbove;
    public double EffectiveThroatAbove;

    public dotPolygon_t Polygon;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 21)]
    public string PrefixAboveLine;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 21)]
    public string PrefixBelowLine;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 81)]
    public string Standard;
    
    public Int32 ElectrodeClassification;
    public double ElectrodeStrength;
    public double ElectrodeCoefficient;
    public Int32 ProcessType;
    public Int32 NDTInspection;
    /// <summary>
    /// LogicalWeld is 100 inline Int32 slots, 400 bytes.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 100)]
    public Int32[] LogicalWeld;
    public Int32 WeldNumber;
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string WeldNumberPrefix;
    public Int32 ConnectAssemblies;
    
    /// <summary>
    /// The below-side root opening, intermittent flag, root face and effective throat sit at the
    /// end, apart from their above-side counterparts near Position; moving them next to those would
    /// shift every field in between.
    /// </summary>
    public Int32 LogicalWeldID;
    public double RootOpeningBelow;
    public Int32 IntermittentWeldBelow;
    public double RootFaceBelow;
    public double EffectiveThroatBelow;
    
  }
}
