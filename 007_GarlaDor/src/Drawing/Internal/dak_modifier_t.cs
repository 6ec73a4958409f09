namespace GarlaDor.Drawing.Internal
{
  /// <summary>
  /// Modifier flags of event.
  /// </summary>
  public enum dak_modifier_t
  {
    /// <summary>
    /// The values are sequential (0, 1, 2) rather than bit flags, so SHIFT and CONTROL cannot be
    /// combined by OR.
    /// </summary>
    DAK_MODIFIER_NONE,
    DAK_MODIFIER_SHIFT,
    DAK_MODIFIER_CONTROL
  };
}
