namespace GarlaDor.Drawing.Internal
{
  /// <summary>
  /// Type of drag and drop effect
  /// </summary>
  public enum dak_dndeffect_t
  {
    /// <summary>
    /// Member order sets the integer values, starting at 0; reordering changes what crosses the
    /// host boundary.
    /// </summary>
    DAK_DNDEFFECT_NONE,
    DAK_DNDEFFECT_COPY,
    DAK_DNDEFFECT_MOVE,
    DAK_DNDEFFECT_COPYORMOVE,
    DAK_DNDEFFECT_MOVEINFIELD
  };
}
