namespace GarlaDor.Drawing.Tools
{
  class Tool
  {
    /// <summary>
    /// Converts bool value to integer
    /// </summary>
    /// <param name="value"> (false = 0), (true = 1)</param>
    /// <returns>0 or 1</returns>
    public static int BOOL_TO_INT(bool Value)
    {
      if (Value == false)
      {
        return 0;
      }

      return 1;
    }

    /// <summary>
    /// Converts integer to bool value
    /// </summary>
    /// <param name="value">If (value <= 0 then return false) else true</param>
    /// <returns>false if value <= 0, true otherwise</returns>
    public static bool INT_TO_BOOL(int Value)
    {
      // Zero and negative values both map to false; only positive values give true.
      if (Value <= 0)
      {
        return false;
      }

      return true;
    }
  }
}
