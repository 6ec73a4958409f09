using System;
using GarlaDor.ModelInternal;
using GarlaDor.Datatype;

namespace GarlaDor.Drawing.Internal
{
  /// <exclude />
  public static class DgUtil
  {
    /// <summary>
    /// Returns Design Graph name with extension (.dg).
    /// </summary>
    /// <returns>Design Graph name or empty string if there is no graph file.</returns>
    public static string GetDgFileNameByDrawingGuid(Guid drawingGuid)
    {
      return FabricationHandler.DbOperation(dotFabricationCommandEnum_e.Fabrication_GetDgFileNameByDrawingGuid, drawingGuid.ToString());
    }
    /// <summary>
    /// Returns the current design graph Id Guid.
    /// </summary>
    /// <returns>Design Graph Id.</returns>
    public static Guid GetDgGuidByDrawingGuid(Guid drawingGuid)
    {
      // Lowercased so the "d"/"did" prefix and ".dg" suffix checks match regardless of case.
      string fileName = GetDgFileNameByDrawingGuid(drawingGuid).ToLower();
      if (fileName.StartsWith("d") && fileName.EndsWith(".dg"))
      {
        // "did" must be tested before the plain "d" form, since every "did" name also starts with
        // "d".
        if (fileName.StartsWith("did"))
        {
          // Drops the 3-character prefix and the 3-character ".dg" suffix: "did" + guid + ".dg"
          // gives length minus 6.
          if (Guid.TryParse(fileName.Substring(3, fileName.Length - 6), out Guid id))
            return id;
          return Guid.Empty;
        }

        // Drops "d" and ".dg": length minus 4 leaves the text between them to parse as a Guid.
        if (Guid.TryParse(fileName.Substring(1, fileName.Length - 4), out Guid id1))
          return id1;
      }
      // Names without the expected prefix and suffix, including an empty result, yield Guid.Empty.
      return Guid.Empty;
    }
  }
}
