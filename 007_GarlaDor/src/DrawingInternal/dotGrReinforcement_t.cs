namespace GarlaDor.DrawingInternal
{
  using System;
  using System.Runtime.InteropServices;

  using GarlaDor.Drawing;

  /// <summary>
  /// Handles data of Reinforcement object
  /// </summary>
  [Serializable]
  [Guid("F9F39185-3CBF-429A-B64F-E7A993FA56D3")]
  public struct dotGrReinforcement_t
  {
    /// <summary>
    /// dotGrModelObject_t
    /// </summary>
    public dotGrModelObject_t ModelObject;
    /// <summary>
    /// DrawingObject to dotGrReinforcement_t converter
    /// </summary>
    /// <param name="part">Reinforcement drawing object</param>
    public void ToStruct(Reinforcement part)
    {
      // This struct holds only the model object part, so both directions just delegate to it.
      this.ModelObject.ToStruct(part);
    }

    /// <summary>
    /// dotGrReinforcement_t to Reinforcement drawing object converter
    /// </summary>
    /// <param name="part">Reinforcement drawing object</param>
    public void FromStruct(Reinforcement part)
    {
      this.ModelObject.FromStruct(part);
    }
  }
}
