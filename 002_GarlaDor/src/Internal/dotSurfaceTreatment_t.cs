/*
 * Holds a surface treatment's type, color, material, position, contour, endpoints and two strings.
 * Father embeds a whole dotPart_t by value, so any change to dotPart_t shifts Thickness and every
 * later field.
 */
using System;

using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("D65E6EBA-C93D-4298-8141-5193B287E444")]
  public struct dotSurfaceTreatment_t
  {
    public dotModelObject_t ModelObject;

    public Int32 Type;
    public Int32 Color;

    public dotMaterial_t Material;
    public dotPosition_t Position;

    public dotContour_t Polygon;
    public dotPoint_t StartPoint;
    public dotPoint_t EndPoint;

    public dotPart_t Father;
    
    public double Thickness;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aName;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aClass;

    public Int32 CutByFatherBooleans;
  }
}
