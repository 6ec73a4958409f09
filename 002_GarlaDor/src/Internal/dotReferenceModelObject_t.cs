/*
 * Pairs a model object with a reference-model identifier, both embedded by value.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("19895122-A040-40EF-BE42-C7C3298E363C")]
  public struct dotReferenceModelObject_t
  {
    public dotModelObject_t ModelObject;
    public dotIdentifier_t ReferenceModel;
  };
}
