using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing
{
  /// <summary>
  /// Class for hideable objects.
  /// </summary>
  [Serializable()]
  [ClassInterface( ClassInterfaceType.AutoDual )]
  [Guid("FEE186A0-2A44-4F08-B030-EB347717B7F9")]
  public class Hideable
  {
    /// <summary>
    /// This holds only the requested change, and the most recent call wins; it is read when the
    /// object is exported.
    /// </summary>
    internal Hideable.ShouldBeHiddenFlags _ShouldBeHiddenFlags;
    internal Hideable.HiddenFlags _HiddenFlags;

    /// <summary>
    /// Indicates whether the object is hidden.
    /// </summary>
    /// <value>Returns true if the object is hidden.</value>
    public bool IsHidden
    {
      // The state reported by the host is used, so a call to Hide or Show does not change IsHidden
      // before Modify and a new read.
      get { return this._HiddenFlags != 0; }
    }

    /// <summary>
    /// Hides the object in the drawing view.
    /// </summary>
    /// <remarks>
    /// Note that this does not apply to GET. Typically it is not
    /// a good idea to call this function for created parts;
    /// editing of created parts is promoted via editing
    /// the attribute file.
    /// </remarks>
    public void HideFromDrawingView()
    {
      // This overwrites any earlier request, so calling HideFromDrawingView and then ShowInDrawing
      // leaves only the show request.
      _ShouldBeHiddenFlags = ShouldBeHiddenFlags.HideFromDrawingView;
    }

    /// <summary>
    /// Hides the object from the drawing.
    /// </summary>
    /// <remarks>
    /// Note that this does not apply to GET. Typically it is not
    /// a good idea to call this function for created parts;
    /// editing of created parts is promoted via editing
    /// the attribute file.
    /// </remarks>
    public void HideFromDrawing()
    {
      _ShouldBeHiddenFlags = ShouldBeHiddenFlags.HideFromDrawing;
    }

    /// <summary>
    /// Shows the object in the drawing view.
    /// </summary>
    /// <remarks>
    /// Note that this does not apply to GET. Typically it is not
    /// a good idea to call this function for created parts;
    /// editing of created parts is promoted via editing
    /// the attribute file.
    /// </remarks>
    public void ShowInDrawingView()
    {
      _ShouldBeHiddenFlags = ShouldBeHiddenFlags.ShowInDrawingView;
    }

    /// <summary>
    /// Shows the object in the drawing.
    /// </summary>
    /// <remarks>
    /// Note that this does not apply to GET. Typically it is not
    /// a good idea to call this function for created parts;
    /// editing of created parts is promoted via editing
    /// the attribute file.
    /// </remarks>
    public void ShowInDrawing()
    {
      _ShouldBeHiddenFlags = ShouldBeHiddenFlags.ShowInDrawing;
    }

    /// <summary>
    /// ShouldBeHiddenFlags.
    /// </summary>
    public enum ShouldBeHiddenFlags
    {
      /// <summary>
      /// This is the default value of the field, meaning no change was requested.
      /// </summary>
      ShouldNotBeHidden,
      HideFromDrawingView,
      HideFromDrawing,
      ShowInDrawingView,
      ShowInDrawing
    }

    /// <summary>
    /// HiddenFlags.
    /// </summary>
    public enum HiddenFlags
    {
      /// <summary>
      /// Any value other than NotHidden counts as hidden in IsHidden.
      /// </summary>
      NotHidden,
      HiddenBySelf,
      HiddenByParent
    }
  }
}
