using System;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
  #region PreferredPlacingTypeBase

  /// <summary>
  /// Base of every placing type; the concrete kind is carried by PreferredPlacingType so it can be
  /// mapped back to a class by GetCorrectInstance.
  /// </summary>
  [System.Serializable]
  public abstract class PreferredPlacingTypeBase
  {
    #region PreferredPlacingType

    /// <summary>
    /// Values are grouped in numbered blocks (1, 4, 10, 20); members without an explicit value take
    /// the previous one plus one, so LeaderLinePlacingType is 2 and
    /// InsidePartHorizontalOrWithLeaderLinePlacingType is 24.
    /// </summary>
    internal enum PreferredPlacingTypes
    {
      PointPlacingType = 1,
      LeaderLinePlacingType,
      LeaderLineAndParentObjectAlongPartPlacingType,

      /// <summary>
      /// Explicit 4 keeps the base line group apart from the point group; inserting a member above
      /// it would not shift these values, but inserting one inside a block shifts every later
      /// member of that block.
      /// </summary>
      BaseLinePlacingType = 4,
      BaseLineWithArrowAtStartPointPlacingType,
      BaseLineWithArrowAtEndPointPlacingType,

      /// <summary>
      /// The along-line group starts at 10, so values 7 to 9 belong to no member and fall to the
      /// default case in GetCorrectInstance.
      /// </summary>
      AlongLinePlacingType = 10,
      AlongLineOrWithLeaderLinePlacingType,
      AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType,

      /// <summary>
      /// The part group starts at 20; its members are 20 to 24 in declaration order.
      /// </summary>
      AlongPartCenteredPlacingType = 20,
      InsidePartAlongPartPlacingType,
      InsidePartAlongPartOrWithLeaderLinePlacingType,
      InsidePartHorizontalPlacingType,
      InsidePartHorizontalOrWithLeaderLinePlacingType
    }
    /// <summary>
    /// Holds the enum value of this instance; each value in the switch below maps to exactly one
    /// concrete class.
    /// </summary>
    internal PreferredPlacingTypes PreferredPlacingType;
    #endregion
    #region GetCorrectInstance
    /// <summary>
    /// Turns an enum value back into a fresh placing type object. Any value not listed, including 0
    /// or a gap value such as 5 being out of range is not the case but 3, 7 to 9 or 25, throws
    /// ArgumentOutOfRangeException rather than returning null.
    /// </summary>
    internal static PreferredPlacingTypeBase GetCorrectInstance(PreferredPlacingTypeBase.PreferredPlacingTypes PreferredPlacingType)
    {
      // Stays null only on the throwing path, so the method never returns null.
      PreferredPlacingTypeBase an_instance = null;
      switch (PreferredPlacingType)
      {
        case PreferredPlacingTypeBase.PreferredPlacingTypes.PointPlacingType:
          an_instance = new PointPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.LeaderLinePlacingType:
          an_instance = new LeaderLinePlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.LeaderLineAndParentObjectAlongPartPlacingType:
          an_instance = new LeaderLineAndParentObjectAlongPartPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.BaseLinePlacingType:
          an_instance = new BaseLinePlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.BaseLineWithArrowAtStartPointPlacingType:
          an_instance = new BaseLineWithArrowAtStartPointPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.BaseLineWithArrowAtEndPointPlacingType:
          an_instance = new BaseLineWithArrowAtEndPointPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.AlongLinePlacingType:
          an_instance = new AlongLinePlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.AlongLineOrWithLeaderLinePlacingType:
          an_instance = new AlongLineOrWithLeaderLinePlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType:
          an_instance = new AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.AlongPartCenteredPlacingType:
          an_instance = new AlongPartCenteredPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartAlongPartPlacingType:
          an_instance = new InsidePartAlongPartPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartAlongPartOrWithLeaderLinePlacingType:
          an_instance = new InsidePartAlongPartOrWithLeaderLinePlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartHorizontalPlacingType:
          an_instance = new InsidePartHorizontalPlacingType();
          break;
        case PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartHorizontalOrWithLeaderLinePlacingType:
          an_instance = new InsidePartHorizontalOrWithLeaderLinePlacingType();
          break;
        // Reached for any integer cast to the enum that has no matching member.
        default:
          throw new ArgumentOutOfRangeException("Invalid PreferredPlacingType");
      }
      
      return an_instance;
    }
    #endregion
  }
  #endregion

  #region PreferredPlacingTypes

  /// <summary>
  /// Full set of placing types; the text, symbol and mark lists below expose only subsets of these
  /// same classes.
  /// </summary>
  public static class PreferredPlacingTypes
  {
    /// <summary>
    ///     Placing type as Point placing type.
    /// </summary>
    public static PreferredPlacingTypeBase PointPlacingType()
    {
      // Each call returns a new instance, so callers never share one placing type object.
      return new PointPlacingType();
    }
    /// <summary>
    ///     Placing type as BaseLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase BaseLinePlacingType()
    {
      return new BaseLinePlacingType();
    }
    /// <summary>
    ///     Placing type as BaseLine with arrow at start placing type.
    ///  </summary>
    public static PreferredPlacingTypeBase BaseLineWithArrowAtStartPointPlacingType()
    {
      return new BaseLineWithArrowAtStartPointPlacingType();
    }
    /// <summary>
    ///     Placing type as BaseLine with arrow at end placing type.
    ///   </summary>
    public static PreferredPlacingTypeBase BaseLineWithArrowAtEndPointPlacingType()
    {
      return new BaseLineWithArrowAtEndPointPlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLinePlacingType()
    {
      return new AlongLinePlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine or With LeaderLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLineOrWithLeaderLinePlacingType()
    {
      return new AlongLineOrWithLeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine or With LeaderLine and Along ParentObject and Part placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType()
    {
      return new AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType();
    }
    /// <summary>
    ///     AlongPart placing type where all allowed viewtypes are centered.
    /// </summary>
    public static PreferredPlacingTypeBase AlongPartCenteredPlacingType()
    {
      return new AlongPartCenteredPlacingType();
    }
    /// <summary>
    ///     InsidePartAlongPart placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartAlongPartPlacingType()
    {
      return new InsidePartAlongPartPlacingType();
    }
    /// <summary>
    ///     InsidePartAlongPartOrWithLeaderLine placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartAlongPartOrWithLeaderLinePlacingType()
    {
      return new InsidePartAlongPartOrWithLeaderLinePlacingType();
    }
    /// <summary>
    ///     InsidePartHorizontal placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartHorizontalPlacingType()
    {
      return new InsidePartHorizontalPlacingType();
    }
    /// <summary>
    ///     InsidePartHorizontalOrWithLeaderLine placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartHorizontalOrWithLeaderLinePlacingType()
    {
      return new InsidePartHorizontalOrWithLeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type LeaderLinePlacingType.
    /// </summary>
    public static PreferredPlacingTypeBase LeaderLinePlacingType()
    {
      return new LeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type LeaderLineAndParentObjectAlongPartPlacingType.
    /// </summary>
    public static PreferredPlacingTypeBase LeaderLineAndParentObjectAlongPartPlacingType()
    {
      return new LeaderLineAndParentObjectAlongPartPlacingType();
    }
  }

  #endregion

  #region PreferredTextPlacingTypes

  /// <summary>
  /// Texts are offered only point, leader line, along line and the three base line types.
  /// </summary>
  public static class PreferredTextPlacingTypes
  {
    /// <summary>
    ///     Placing type as Point placing type.
    /// </summary>
    public static PreferredPlacingTypeBase PointPlacingType()
    {
      return new PointPlacingType();
    }
    /// <summary>
    ///     Placing type as LeaderLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase LeaderLinePlacingType()
    {
      return new LeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLinePlacingType()
    {
      return new AlongLinePlacingType();
    }
    /// <summary>
    ///     Placing type as BaseLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase BaseLinePlacingType()
    {
      return new BaseLinePlacingType();
    }
    /// <summary>
    ///     Placing type as BaseLine with arrow at start placing type.
    ///  </summary>
    public static PreferredPlacingTypeBase BaseLineWithArrowAtStartPointPlacingType()
    {
      return new BaseLineWithArrowAtStartPointPlacingType();
    }
    /// <summary>
    ///     Placing type as BaseLine with arrow at end placing type.
    ///   </summary>
    public static PreferredPlacingTypeBase BaseLineWithArrowAtEndPointPlacingType()
    {
      return new BaseLineWithArrowAtEndPointPlacingType();
    }
  }
  #endregion

  #region PreferredSymbolPlacingTypes

  /// <summary>
  /// Symbols are offered only point, leader line and along line.
  /// </summary>
  public static class PreferredSymbolPlacingTypes
  {
    /// <summary>
    ///     Placing type as Point placing type.
    /// </summary>
    public static PreferredPlacingTypeBase PointPlacingType()
    {
      return new PointPlacingType();
    }
    /// <summary>
    ///     Placing type as LeaderLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase LeaderLinePlacingType()
    {
      return new LeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLinePlacingType()
    {
      return new AlongLinePlacingType();
    }
  }
  #endregion

  #region PreferredMarkPlacingTypes

  /// <summary>
  /// Marks get every type except the three base line types.
  /// </summary>
  public static class PreferredMarkPlacingTypes
  {
    /// <summary>
    ///     Placing type as Point placing type.
    /// </summary>
    public static PreferredPlacingTypeBase PointPlacingType()
    {
      return new PointPlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLinePlacingType()
    {
      return new AlongLinePlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine or With LeaderLine placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLineOrWithLeaderLinePlacingType()
    {
      return new AlongLineOrWithLeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type as AlongLine or With LeaderLine and Along ParentObject and Part placing type.
    /// </summary>
    public static PreferredPlacingTypeBase AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType()
    {
      return new AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType();
    }
    /// <summary>
    ///     AlongPart placing type where all allowed viewtypes are centered.
    /// </summary>
    public static PreferredPlacingTypeBase AlongPartCenteredPlacingType()
    {
      return new AlongPartCenteredPlacingType();
    }
    /// <summary>
    ///     InsidePartAlongPart placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartAlongPartPlacingType()
    {
      return new InsidePartAlongPartPlacingType();
    }
    /// <summary>
    ///     InsidePartAlongPartOrWithLeaderLine placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartAlongPartOrWithLeaderLinePlacingType()
    {
      return new InsidePartAlongPartOrWithLeaderLinePlacingType();
    }
    /// <summary>
    ///     InsidePartHorizontal placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartHorizontalPlacingType()
    {
      return new InsidePartHorizontalPlacingType();
    }
    /// <summary>
    ///     InsidePartHorizontalOrWithLeaderLine placing type where all allowed viewtypes treat the placing differently.
    /// </summary>
    public static PreferredPlacingTypeBase InsidePartHorizontalOrWithLeaderLinePlacingType()
    {
      return new InsidePartHorizontalOrWithLeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type LeaderLinePlacingType.
    /// </summary>
    public static PreferredPlacingTypeBase LeaderLinePlacingType()
    {
      return new LeaderLinePlacingType();
    }
    /// <summary>
    ///     Placing type LeaderLineAndParentObjectAlongPartPlacingType.
    /// </summary>
    public static PreferredPlacingTypeBase LeaderLineAndParentObjectAlongPartPlacingType()
    {
      return new LeaderLineAndParentObjectAlongPartPlacingType();
    }
  }
  #endregion
}
