/*
 * Describes a reference model by model object, position point, a 255-character filename buffer, a
 * scale factor and an Int32 visibility code.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("54199DCB-5F1A-4E4E-9971-0780FB319172")]
  public struct dotReferenceModel_t
  {
    public dotModelObject_t ModelObject;

    public dotPoint_t Position;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 255)]
    public string aFilename;

    public double Scale;
    public Int32 Visibility;
  };
}
