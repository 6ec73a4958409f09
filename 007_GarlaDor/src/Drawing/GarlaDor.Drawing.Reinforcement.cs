namespace GarlaDor.Drawing
{
  using System;
  using System.Runtime.InteropServices;

  using GarlaDor.DrawingInternal;
  using GarlaDor.Drawing.Tools;
  /// <summary>
  /// Handles data of Reinforcement object
  /// </summary>
  [Serializable]
  [Guid("56441A34-CEA3-4660-8180-19C7D9F43D06")]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class Reinforcement : ModelObject
  {
    #region Methods

    /// <summary>
    /// Any other Reinforcement counts as equal; no field is compared, and a null or
    /// non-Reinforcement argument gives false.
    /// </summary>
    public override bool IsEqual(object ObjectToCompare)
    {
      bool Result = true;

      Reinforcement CompareObject = ObjectToCompare as Reinforcement;
      if (CompareObject == null)
      {
        Result = false;
      }

      return Result;
    }

    #endregion

    #region Constructors
    /// <summary>
    /// Class constructor
    /// </summary>
    internal Reinforcement()
    {
      this.Initialize();
    }

    /// <summary>
    /// Initializer used by all constructors
    /// </summary>
    private void Initialize()
    {
      this.Type = DrawingObject.ObjectTypes.REINFORCEMENT;
    }
    #endregion

    #region ModelObject implementation

    /// <summary>
    /// Copies this object into the interop struct, sends it to the host with the given query type,
    /// and on a non-zero reply copies the host's data back.
    /// </summary>
    private bool DbOpearation(
      QueryTypeEnum OperationType)
    {
      bool Result = false;
      
      dotGrReinforcement_t Part = new dotGrReinforcement_t();
      Part.ToStruct(this);
      // The query type is set after ToStruct so the copy from this object cannot overwrite it.
      Part.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;

      // The handler takes the record of the reinforcement base, which holds the same model
      // object record; like Reinforcement, it answers 0 (OK) on success.
      dotGrReinforcementBase_t Base = new dotGrReinforcementBase_t { ModelObject = Part.ModelObject };
      if (DelegateProxy.Delegate.ExportReinforcementHandler(ref Base)
        == 0)
      {
        Part.ModelObject = Base.ModelObject;
        Part.FromStruct(this);
        Result = true;
      }

      return Result;
    }

    public override bool Delete()
    {
      return this.DbOpearation(QueryTypeEnum.QUERY_DELETE);
    }

    public override bool Modify()
    {
      // Modifying is not supported here and always reports failure.
      return false;
    }

    public override bool Insert()
    {
      // Inserting is not supported here and always reports failure.
      return false;
    }

    public override bool Select()
    {
      return this.DbOpearation(QueryTypeEnum.QUERY_SELECT);
    }

    #endregion
  }
}
