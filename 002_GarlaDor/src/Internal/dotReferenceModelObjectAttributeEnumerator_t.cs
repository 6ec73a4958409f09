/*
 * Identifies one attribute of a reference-model object by model id, object identifier, attribute
 * index and attribute type code.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("059FD4AE-70DC-4B5B-90A6-80EB8CCA60BA")]
  public struct dotReferenceModelObjectAttributeEnumerator_t
  {
    public Int32 ReferenceModelId;
    public dotIdentifier_t ReferenceModelObjectIdentifier;
    public Int32 AttributeIndex;
	  public Int32 AttributeType;
  };
}
