using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
  /// <summary>
  /// Catalog for custom line types.
  /// </summary>
  [Guid("356D3C6B-B4A7-48CC-B961-606D8C6327D9")]
  public static class CustomLineTypeCatalog
  {
    /// <summary>
    /// The catalog is loaded once on first use and reused until Initialize runs again; a failed
    /// fetch leaves the flag false, so the next Get call asks the host again.
    /// </summary>
    private static bool _IsInitialized = false;
    // List of valid, i.e. unique, line types
    private static List<CustomLineType> _ValidLineTypes = new List<CustomLineType>();

    /// <summary>
    /// Function returns the custom line type given with its identifier.
    /// </summary>
    /// <param name="CustomLineTypeId">The identifier of the custom line type.</param>
    /// <returns>A copy of a valid custom line type in the catalog.</returns>
    public static CustomLineType Get(int CustomLineTypeId)
    {
      // Lazy load: the first lookup triggers a request to the host for all custom line types.
      if (!_IsInitialized)
        CustomLineTypeCatalog.Initialize();

      // Linear search returning the first match; a clone is handed out so callers cannot change
      // the cached catalog entry.
      foreach (CustomLineType ValidCustomLineType in _ValidLineTypes)
        if (ValidCustomLineType.ID == CustomLineTypeId)
          return (CustomLineType)ValidCustomLineType.Clone();
      // No line type has this identifier, or the fetch from the host failed and the list is empty.
      return null;
    }

    /// <summary>
    /// Function returns the custom line type given with its name.
    /// </summary>
    /// <param name="Name">Name of the custom line type.</param>
    /// <returns>A copy of a valid custom line type in the catalog.</returns>
    public static CustomLineType Get(string Name)
    {
      if (!_IsInitialized)
        CustomLineTypeCatalog.Initialize();

      // Names are compared with exact, case-sensitive string equality; the first match wins.
      foreach (CustomLineType ValidCustomLineType in _ValidLineTypes)
        if (ValidCustomLineType.Name == Name)
          return (CustomLineType)ValidCustomLineType.Clone();
      return null;
    }

    /// <summary>Returns the next valid, standard line type, compared to the one given as input.</summary>
    /// <param name="Value">Identifier of the custom line type.</param>
    /// <returns>The next custom line type.</returns>
    internal static LineTypes GetNext(CustomLineType Value)
    {
      // IndexOf uses the equality defined by CustomLineType, and it does not trigger Initialize,
      // so the catalog must already be loaded.
      int Index = _ValidLineTypes.IndexOf(Value);

      // Advance to the next entry while one exists; the last entry and an unknown value both wrap
      // around to the first.
      if (Index != -1 && _ValidLineTypes.Count > Index + 1)
        return _ValidLineTypes[Index + 1];

      // Throws ArgumentOutOfRangeException when the catalog is empty.
      return _ValidLineTypes[0];
    }

    /// <summary>
    /// Function returns all the custom line types found in the catalog.
    /// </summary>
    /// <returns>A list of custom line types.</returns>
    public static List<CustomLineType> Get()
    {
      if (!_IsInitialized)
        CustomLineTypeCatalog.Initialize();

      // Each entry is cloned, so changing the returned list or its items leaves the cache
      // unchanged.
      List<CustomLineType> ValidCustomLineTypesCopy = new List<CustomLineType>();
      foreach (CustomLineType ValidCustomLineType in _ValidLineTypes)
        ValidCustomLineTypesCopy.Add((CustomLineType)ValidCustomLineType.Clone());
      return ValidCustomLineTypesCopy;
    }

    /// <summary>
    /// Function makes a request to GarlaDor for all the custom line types.
    /// </summary>
    internal static void Initialize()
    {
      // Clearing first means a failed fetch leaves an empty catalog instead of stale or duplicated
      // entries.
      _ValidLineTypes.Clear();
      if (CustomLineTypeCatalog.FetchCustomLineTypesFromCore(ref _ValidLineTypes))
        _IsInitialized = true;
    }

    /// <summary>
    /// Fetches all the custom line types from GarlaDor.
    /// </summary>
    /// <param name="_ValidLineTypes">A list containing all valid custom line types.</param>
    /// <returns>True upon success, otherwise false.</returns>
    private static bool FetchCustomLineTypesFromCore(ref List<CustomLineType> _ValidLineTypes)
    {
      dotGrCustomLineTypes_t CustomLineTypes = new dotGrCustomLineTypes_t();
      CustomLineTypes.ToStruct();

      // On success the host leaves the data in ListExporter; the lists must be imported in the
      // order below.
      ReturnValuesEnum ReturnValue = DelegateProxy.Delegate.ExportEnumerateCustomLineTypes(ref CustomLineTypes);
      if (ReturnValue == ReturnValuesEnum.DOT_GR_OPERATION_OK)
      {
        // Import order is fixed: description values, per-type description sizes, names,
        // descriptions, identifiers.
        List<double> LineTypeDescriptions = ListExporter.ImportDoubleList();
        List<int> LineTypeDescriptionSizes = ListExporter.ImportIntList();
        List<string> Names = ListExporter.ImportStringList();
        List<string> Descriptions = ListExporter.ImportStringList();
        List<int> Identifiers = ListExporter.ImportIntList();
        // Identifiers, descriptions and sizes must line up one to one; names are not checked, so a
        // short names list throws when indexed.
        if (Identifiers.Count != Descriptions.Count || Identifiers.Count != LineTypeDescriptionSizes.Count)
          throw new GarlaDorDrawingsApplicationException("While fetching all the available custom line types from GarlaDor, a critical error occurred.");
        
        //Sanity Check
        System.Diagnostics.Trace.Assert(LineTypeDescriptionSizes.Sum() <= LineTypeDescriptions.Count, "There are not enough LineTypeDescriptions.");

        // Description values form one flat list that is split by the sizes. For example, sizes 2
        // and 3 give values [0..1] to the first type and [2..4] to the second.
        int nbrCustomLineTypelines = Identifiers.Count;
        int totalLineTypeDescriptionIndex = 0;
        for (int i = 0; i < nbrCustomLineTypelines; ++i)
        {
          var Identifier = Identifiers[i];
          var Description = Descriptions[i];
          var Name = Names[i];

          //Create list based on LineTypeDescriptionSizes
          List<double> LineTypeDescriptionsPerLine = new List<double>();
          int size = LineTypeDescriptionSizes[i];
          // Stops at the end of the flat list, so a short list gives a truncated description
          // instead of an exception.
          for (int index = 0; index < size && totalLineTypeDescriptionIndex + index < LineTypeDescriptions.Count; index++)
          {
            var LineTypeDescription = LineTypeDescriptions[totalLineTypeDescriptionIndex + index];
            LineTypeDescriptionsPerLine.Add(LineTypeDescription);
          }
          // The running offset advances by the full declared size, even when fewer values were
          // available.
          totalLineTypeDescriptionIndex += size;
          _ValidLineTypes.Add(new CustomLineType(Identifier, Description, Name, LineTypeDescriptionsPerLine));
        }
      }
      // Failure is reported by the return value only; the caller then leaves the catalog marked as
      // not initialized.
      return ReturnValue == ReturnValuesEnum.DOT_GR_OPERATION_OK;
    }
  }
}
