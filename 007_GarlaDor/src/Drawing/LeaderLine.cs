using System;
using System.Runtime.InteropServices;

using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
  using Attributes = DrawingObject.NoAttributes;

  /// <summary>
  /// LeaderLine object.
  /// </summary>
  /// <remarks>
  /// Example how to create file template for the leader line and leader line elbow points.
  /// Example also contains the drawing handler initializing and the ending part.
  /// 
  /// [C#]
  /// namespace LeaderLineExample
  /// {
  ///   using System;
  ///   using Tekla.Technka.Printing;
  ///   using GarlaDor;
  ///   using GarlaDor.Model;
  ///   using GarlaDor.Drawing;
  /// 
  ///   public sealed class Example
  ///   {
  ///     public Example() {}
  /// 
  ///     public static int Main(string[] args)
  ///     {
  ///       #region ConnectToDB
  /// 
  ///       // Make a connection to the drawing and model
  ///       DrawingHandler Dh = new DrawingHandler();
  /// 
  ///       // Exit application if not connected to Plant&Structures
  ///       if (Dh.GetConnectionStatus() == false)
  ///       {
  ///         return -1;
  ///       }
  /// 
  ///       #endregion
  /// 
  ///       // ->Here you can make the model attribute changes which affect the drawing output
  /// 
  ///       #region CreateDLM
  /// 
  ///       // Create a new DrawingListModifier
  ///       DrawingListModifier DLM = new DrawingListModifier();
  /// 
  ///       // Get All drawings
  ///       DrawingEnumerator DrawingEnum = DLM.GetDrawings();
  ///       Drawing D = DrawingEnum.Current;
  /// 
  ///       if (D != null)
  ///       {
  ///         DLM.SelectDrawing(ref D);
  ///       }
  ///       else
  ///       {
  ///         return -1;
  ///       }
  /// 
  ///       DrawingList DL = DLM.Get_DrawingList();
  ///       DrawingObject DO = null;
  ///       DrawingObjectEnumerator DrawingObjectEnum = DL.GetDrawingObjects();
  ///       Console.WriteLine(" DrawingObjectEnum count: " + DrawingObjectEnum.GetSize().ToString());
  /// 
  ///       // Loop trough all drawingobjects
  ///       while(DrawingObjectEnum.MoveNext())
  ///       {
  ///         // Get the next object
  ///         DO = DrawingObjectEnum.Current;
  /// 
  ///         if((DO is LeaderLine) == false)
  ///         {
  ///           continue; 
  ///         }
  /// 
  ///         // Convert object to correct type
  ///         LeaderLine LL = (LeaderLine)DO;
  /// 
  ///         if(LL != null)
  ///         {
  ///           //Change first point
  ///           Point P = new Point(-500, 50);
  ///           LL.StartPoint = P;
  ///           
  ///           //Move second point
  ///           P = new Point(-500, 500);
  ///           LL.EndPoint = P;
  /// 
  ///           LL.ElbowPoints.Clear();
  ///           Point FPoint = new Point(-800, 100);
  ///           Point SPoint = new Point(-800, 200);
  ///           LL.ElbowPoints.Add(FPoint);
  ///           LL.ElbowPoints.Add(SPoint);
  /// 
  ///           DO.Modify();
  ///         }
  ///       }
  ///       #endregion
  /// 
  ///       // End Drawing Handler
  ///       Dh.Dispose();
  ///       return 0;
  ///     }
  ///   }
  /// }
  /// [C++]
  /// </remarks>
  [Serializable()]
  [ClassInterface( ClassInterfaceType.AutoDual )]
  [Guid("D53C823A-A379-4053-8B41-D51B8F02E94D")]
  public sealed class LeaderLine : DrawingObject
  {
    #region Global variables

    /// <summary>
    /// The start and end points are kept as separate Point instances so that setting one never
    /// changes the other through a shared reference.
    /// </summary>
    private Point startPoint = new Point();
    private Point endPoint = new Point();
    /// <summary>
    /// Only internal code can set the type, so for a leader line built by the caller it stays at
    /// Undefined, the first member of the enum.
    /// </summary>
    private LeaderLineTypes _LeaderLineType;
    /// <summary>
    /// The elbow points are owned by this object, and Modify exports this list to the host.
    /// </summary>
    private PointList _ElbowPoints = new PointList();

    #endregion
    #region Constructors

    /// <summary>
    /// Leader lines are only made by internal code while reading a drawing, because Insert always
    /// throws and a new one could never be stored.
    /// </summary>
    internal LeaderLine() // Only internalcan create this item
    {
      Initialize();
    }

    /// <summary>
    /// A leader line has no own attributes, so the NoAttributes alias is set here and the object
    /// type is fixed to LEADERLINE.
    /// </summary>
    private void Initialize()
    {
      Attributes = new Attributes();
      Type = ObjectTypes.LEADERLINE;
    }
    #endregion

    #region Public properties

    /// <summary>
    /// Gets or sets the  Point of leader line.
    /// </summary>
    public Point StartPoint 
    { 
      get
      {
        return startPoint;
      }
      set
      {
         startPoint = value;
      }
    }

    /// <summary>
    /// Gets the <see cref="GarlaDor.Geometry3d.Point"/> of a leader line.
    /// </summary>
    public Point EndPoint
    {
      get { return endPoint; }
      // The end point can only be set by internal code, so callers that assign it from outside do
      // not compile.
      internal set { endPoint = value; }
    }

    /// <summary>
    /// Gets list of elbow points in the leader line.
    /// </summary>
    /// <returns>List of points.</returns>
    public PointList ElbowPoints
    {
      get
      {
        return _ElbowPoints;
      }
      // Assigning a new list replaces the reference, so later edits to the caller's list also
      // change what this object exports.
      set
      {
          _ElbowPoints = value;
      }
    }

    /// <summary>
    /// Gets the <see cref="LeaderLineTypes"/> of a leader line.
    /// </summary>
    public LeaderLineTypes LeaderLineType
    {
      get { return _LeaderLineType; }
      internal set { _LeaderLineType = value; }
    }

    #endregion

    #region IEquatable functions
    /// <summary>
    /// Compares all the attributes for equivalence.
    /// </summary>
    /// <param name="ObjectToCompare">Object to compare with.</param>
    /// <returns>True if all attributes are equal, otherwise false.</returns>
    /// <exception cref="ArgumentException">Thrown when object is not equatable or otherwise fails the IsEqual.</exception>
    public override bool IsEqual(object ObjectToCompare)
    {
      bool ReturnValue = true;

      LeaderLine TmpLeaderLine = ObjectToCompare as LeaderLine;

      if (TmpLeaderLine != null)
      {
        // The &= steps run one after another, so every comparison runs even after an earlier one
        // has already failed.
        ReturnValue &= Point.AreEqual( this.StartPoint, TmpLeaderLine.StartPoint);
        ReturnValue &= Point.AreEqual( this.EndPoint, TmpLeaderLine.EndPoint);
        // The elbow points are compared as ordered lists through Comparer.ComparePointLists.
        ReturnValue &= Comparer.ComparePointLists(this.ElbowPoints, TmpLeaderLine.ElbowPoints);
      }
      else
      {
        ReturnValue = false;
      }

      return ReturnValue;
    }
    #endregion
    #region Database operations

    /// <summary>
    /// This function converts this instance to unmanaged dotGrLeaderLine_t type struct and marshals to shared memory and passes the pointer
    /// to the delegate.  Marshals and converts result to this. Passes struct pointer to <see cref="dotGrLeaderLine_t::ToStruct"/>
    /// and <see cref="dotGrLeaderLine_t::FromStruct"/> to marshal and convert.
    /// </summary>
    /// <param name="OperationType">Type of query: Read, write etc.</param>
    /// <returns>True if operation was OK. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    private bool DbOperation(QueryTypeEnum OperationType)
    {
      bool ReturnValue = false;
      dotGrLeaderLine_t LeaderLineT =new dotGrLeaderLine_t();

      // The struct is filled before the check, because the identifiers that
      // CheckMinimalExportValues tests are read from it.
      LeaderLineT.ToStruct( this );

      // When this check fails, the method returns false without calling the host.
      if (Exceptions.CheckMinimalExportValues(OperationType, LeaderLineT.DrawingObject.DatabaseObject.DrawingIdentifier.ID, LeaderLineT.DrawingObject.DatabaseObject.ViewIdentifier.ID, LeaderLineT.DrawingObject.DatabaseObject.Identifier.ID, true))
      {
        LeaderLineT.DrawingObject.DatabaseObject.QueryType = OperationType;
        // Only an update sends the elbow points ahead of the call, because the struct does not
        // carry the variable-length list.
        if (OperationType == QueryTypeEnum.QUERY_UPDATE)
        {
          ListExporter.ExportPointList(this.ElbowPoints);
        }

        // A handler result of 0 is the only path that returns true and refreshes the object from
        // the host.
        if ((int)DelegateProxy.Delegate.ExportLeaderLineHandler( ref LeaderLineT ) == 0)
        {
          ReturnValue = true;
          // The old list is cleared before the imported one replaces it, so any caller still
          // holding the old list sees it emptied.
          this.ElbowPoints.Clear();
          this.ElbowPoints = ListExporter.ImportPointListAsPointList();
          // FromStruct runs last, so every value the host returned overwrites the local ones, the
          // elbow points excepted.
          LeaderLineT.FromStruct( this );
        }
      }

      return ReturnValue;
    }
    #endregion

    #region DBMethods
    /// <summary>
    /// This function is not available for this object.
    /// </summary>
    /// <returns>This function always throws a NotImplementedException.</returns>
    public override bool Insert()
    {
      throw new NotImplementedException("This function is not available for LeaderLine.");
    }
    /// <summary>
    /// This function is used to select the object from the database.
    /// It selects it from the selected drawing object and view.
    /// Uses: <see cref="DbOperation"/> with Select queryType.
    /// </summary>
    /// <returns>True if select succeed. False otherwise.</returns>
    public override bool Select()
    {
      return DbOperation(QueryTypeEnum.QUERY_SELECT);
    }
    /// <summary>
    /// This function is used to modify the object in the database.
    /// It modifies it from the selected drawing object and view.
    /// Uses: <see cref="DbOperation"/> with Update queryType.
    /// </summary>
    /// <returns>True if modify succeed. False otherwise.</returns>
    public override bool Modify()
    {
      return DbOperation(QueryTypeEnum.QUERY_UPDATE);
    }
    /// <summary>
    /// This function is not available for this object.
    /// </summary>
    /// <returns>This function always throws a NotImplementedException.</returns>
    public override bool Delete()
    {
      throw new NotImplementedException("This function is not available for LeaderLine.");
    }
    #endregion

    /// <summary>
    /// Type and subtypes af the Leader line.
    /// </summary>
    public enum LeaderLineTypes
    {
      Undefined,
      NormalLeaderLine,
      SupportLeaderLine,
      ExtensionLeaderLine
    }
  }
}
