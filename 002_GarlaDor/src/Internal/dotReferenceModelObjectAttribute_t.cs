/*
 * Carries the same model id, object identifier and attribute index as the enumerator struct, plus
 * two IFC2X3 payload structs laid out one after the other rather than overlapping.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("AF973B0F-E61C-47F5-AF49-D651941A08B2")]
  public struct dotReferenceModelObjectAttribute_t
  {
    public Int32 ReferenceModelId;
    public dotIdentifier_t ReferenceModelObjectIdentifier;

	public Int32 AttributeIndex;

	public dotIFC2X3_Product_t IFC2X3_Product;

	public dotIFC2X3_ParametricObject_ShapeProfile_t IFC2X3_ParametricObject_ShapeProfile;
  };
}
