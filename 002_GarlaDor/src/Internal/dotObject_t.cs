/*
 * Wraps a single dotIdentifier_t by value, so its marshaled layout is exactly that identifier's.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("FA48074E-58BC-490F-A111-7B7EDA254FF5")]
  public struct dotObject_t
  {
    public dotIdentifier_t Identifier;
  };
}
