/*
 * Defines a serializable, COM-visible drawing object whose Delete, Insert, Modify and Select
 * overrides do nothing and report success, and whose equality test looks only at the type.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;


namespace GarlaDor.DrawingInternal
{
  [InternalOnly]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("1EF97472-89C2-4146-84C8-5DDDE99C52BE")]
  [Serializable]
  public sealed class RevisionMark : DrawingObject
  {
    public RevisionMark()
      : base()
    {
    }

    public override bool Delete()
    {
      return true;
    }

    public override bool Insert()
    {
      return true;
    }

    /// <summary>
    /// This function checks whether the drawing objects are equal or not
    /// </summary>
    public override bool IsEqual(object objectToCompare)
    {
      // Any two RevisionMark instances compare equal regardless of state, while null or any other
      // type gives false.
      return objectToCompare is RevisionMark;
    }

    public override bool Modify()
    {
      return true;
    }

    public override bool Select()
    {
      return true;
    }
  }
}
