using System;
using System.Runtime.InteropServices;
using GarlaDor.Datatype;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
  /// <summary>
  /// A rectangle object.
  /// </summary>
  /// <remarks>
  /// You can constuct a rectangle using two points or start point, width and height. 
  /// Bulge property is not used.
  /// </remarks>
  /// <example>
  /// The following example demonstrates how to create file template for the rectangle object.
  /// Example also contains the drawing handler initializing and the ending part.
  /// 
  /// [C#]
  /// namespace RectangleExample
  /// {
  ///   using System;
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
  ///       // -> Here you can make the model attribute changes which affect the drawing output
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
  ///         if((DO is Rectangle) == false)
  ///         {
  ///           continue; 
  ///         }
  /// 
  ///         // Convert object to correct type
  ///         Rectangle TL = (Rectangle)DO;
  /// 
  ///         if(TL != null)
  ///         {
  ///           //Change first point
  ///           Point P = new Point(-1000, 1000);
  ///           TL.StartPoint = P;
  /// 
  ///           //Change second point
  ///           P = new Point(-11250, 900);
  ///           TL.EndPoint = P;
  /// 
  ///           TL.Hideable.HideFromDrawingView();
  ///           TL.Modify();
  ///         }
  ///       }
  /// 
  ///       #endregion
  /// 
  ///       // End Drawing Handler
  ///       Dh.Dispose();
  /// 
  ///       return 0;
  ///     }
  ///   }
  /// }
  /// [C++]
  /// </example>
  [Serializable()]
  [ClassInterface( ClassInterfaceType.AutoDual )]
  [Guid("F336BC5A-910D-4D2A-A022-2C90723BA4CB")]
  public sealed class Rectangle : ClosedGraphicObject
  {
    #region Construction

    /// <summary>
    /// Start and end points hold the corners, while width, height and angle are kept in sync with
    /// them by the setters.
    /// </summary>
    private Point _StartPoint = new Point();
    private Point _EndPoint = new Point();
    private double _Width;
    private double _Height;
    /// <summary>
    /// The angle is in degrees and starts at 0, so the points are axis aligned until Angle is set.
    /// </summary>
    private double _Angle;

    /// <summary>
    /// The internal path loads the attributes, while the public constructors chain with true.
    /// </summary>
    internal Rectangle() // Only internal can create this item
    {
      Initialize( false );
    }

    internal Rectangle(bool SkipAttributes) // Only internal can create this item
    {
      Initialize(SkipAttributes);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="view">View to place rectangle.</param>
    /// <param name="startPoint">Point of the start of the rectangle and defines the placement of the rectangle.</param>
    /// <param name="endPoint">Opposite corner of the start point.</param>
    /// <param name="attributes">Attributes of the rectangle.</param>
    public Rectangle( ViewBase view, Point startPoint, Point endPoint, RectangleAttributes attributes ) : this( true )
    {
      SetView( view );
      // The start point is set through the field, because the StartPoint setter would recalculate
      // the end point from width and height, which are still zero here.
      _StartPoint = startPoint;
      // The EndPoint setter computes width and height from the two corners.
      EndPoint = endPoint;
      Attributes = attributes;
      // With angle 0 the corners are swapped to min and max. For example, start (10,50) and end
      // (0,20) become (0,20) and (10,50).
      MinimizePoints();
    }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="view">View to place rectangle.</param>
    /// <param name="startPoint">Point of the start of the rectangle and defines the placement of the rectangle.</param>
    /// <param name="endPoint">Opposite corner of the start point.</param>
    public Rectangle( ViewBase view, Point startPoint, Point endPoint )
      : this( view, startPoint, endPoint, new RectangleAttributes( "standard" ) )
    {
    }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="view">View to place rectangle.</param>
    /// <param name="startPoint">Point of the start of the rectangle and defines the placement of the rectangle.</param>
    /// <param name="width">Width of the rectangle. (on the X axis)</param>
    /// <param name="height">Height of the rectangle. (on the Y axis)</param>
    /// <param name="attributes">Attributes of the rectangle.</param>
    public Rectangle( ViewBase view, Point startPoint, double width, double height, RectangleAttributes attributes )
      : this( view, startPoint, new Point(( startPoint.X + width ), ( startPoint.Y + height ), startPoint.Z ), attributes )
    {
      // A negative width or height is kept as passed here, without the setter's check, while the
      // corners were already put in order.
      _Width = width;
      _Height = height;
    }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="view">View to place rectangle.</param>
    /// <param name="startPoint">Point of the start of the rectangle and defines the placement of the rectangle.</param>
    /// <param name="width">Width of the rectangle. (on the X axis)</param>
    /// <param name="height">Height of the rectangle. (on the Y axis)</param>
    public Rectangle( ViewBase view, Point startPoint, double width, double height )
      : this( view, startPoint, width, height, new RectangleAttributes( "standard" ) )
    {
    }

    private void Initialize( bool SkipAttributes)
    {
      Type = ObjectTypes.RECTANGLE;
      // SkipAttributes is not used, so the default RectangleAttributes object is always created.
      Attributes = new RectangleAttributes();
      _StartPoint = new Point();
      _EndPoint = new Point();
    }

    private bool MinimizePoints()
    {
      bool ReturnValue = false;

      // The angle is compared with zero through Datatype.Double, so whether a nearly zero angle
      // counts as zero depends on that type's Equals.
      Datatype.Double Zero = new Datatype.Double(0.0);
      if (Zero.Equals( this._Angle ) )
      {
        Point NP = new Point();
        Point XP = new Point();

        // Only X and Y are ordered. The new points get Z = 0, so any Z of the input is lost.
        NP.X = ( ( StartPoint.X <= EndPoint.X ) ? StartPoint.X : EndPoint.X );
        NP.Y = ( ( StartPoint.Y <= EndPoint.Y ) ? StartPoint.Y : EndPoint.Y );

        XP.X = ( ( StartPoint.X > EndPoint.X ) ? StartPoint.X : EndPoint.X );
        XP.Y = ( ( StartPoint.Y > EndPoint.Y ) ? StartPoint.Y : EndPoint.Y );

        _StartPoint = NP;
        _EndPoint = XP;
        ReturnValue = true;
      }
      return ReturnValue;
    }

    /// <summary>
    /// Width and height are the lengths of the diagonal projected onto the rotated axes. For
    /// example, angle 0 with a diagonal of (30,-20) gives width 30 and height 20.
    /// </summary>
    private bool ReCalculateWidthAndHeight()
    {
      double AngleRadians = Math.PI * _Angle / 180.0;
      global::GarlaDor.Geometry3d.Vector V0 = new global::GarlaDor.Geometry3d.Vector(Math.Cos(AngleRadians),
        Math.Sin(AngleRadians), 0.0);
      // A unit vector from cos and sin is already normalised, and the dot product below is always
      // 1, so the guard never skips.
      V0.Normalize();

      double DotProduct = 0.0;

      if (Vector.Dot(V0, V0) > 0.0)
      {
        DotProduct = Vector.Dot(V0, new global::GarlaDor.Geometry3d.Vector(
          _EndPoint.X - _StartPoint.X, _EndPoint.Y - _StartPoint.Y, 0.0));
      }

      AngleRadians = Math.PI * (_Angle + 90.0) / 180.0;
      global::GarlaDor.Geometry3d.Vector V1 = new global::GarlaDor.Geometry3d.Vector(Math.Cos(AngleRadians),
        Math.Sin(AngleRadians), 0.0);
      V1.Normalize();

      double DotProduct2 = 0.0;

      if (Vector.Dot(V1, V1) > 0.0)
      {
        DotProduct2 = Vector.Dot(V1, new global::GarlaDor.Geometry3d.Vector(
          _EndPoint.X - _StartPoint.X, _EndPoint.Y - _StartPoint.Y, 0.0));
      }

      // Absolute values are taken, so a rectangle drawn backwards still has a positive width and
      // height.
      _Width = Math.Abs(DotProduct);
      _Height = Math.Abs(DotProduct2);

      return true;
    }

    /// <summary>
    /// This rebuilds the end point from the start, width, height and angle. For example, angle 90,
    /// width 10 and height 5 give end = start + (-5, 10).
    /// </summary>
    private bool ReCalculateEndPoint()
    {
      double AngleRadians = Math.PI * _Angle / 180.0;
      global::GarlaDor.Geometry3d.Vector V0 = new global::GarlaDor.Geometry3d.Vector(Math.Cos(AngleRadians),
        Math.Sin(AngleRadians), 0.0);
      V0.Normalize();

      AngleRadians = Math.PI * (_Angle + 90.0) / 180.0;
      global::GarlaDor.Geometry3d.Vector V1 = new global::GarlaDor.Geometry3d.Vector(Math.Cos(AngleRadians),
        Math.Sin(AngleRadians), 0.0);
      V1.Normalize();

      // The end point is derived from width and height, so after any change to the start point,
      // size or angle the end point is overwritten.
      _EndPoint = _StartPoint + _Width * V0 + _Height * V1;
      return true;
    }

    #endregion

    #region Attributes

    /// <summary>
    /// Rectangle attributes.
    /// </summary>
    [Serializable()]
    [ClassInterface( ClassInterfaceType.AutoDual )]
    [Guid("357804E3-ED37-405A-B75B-D334224EEDE3")]
    public sealed class RectangleAttributes : ClosedGraphicObject.ClosedGraphicObjectAttributes
    {
      /// <summary>
      /// Rectangle bulge.
      /// </summary>
      public double Bulge
      {
        get { return _bulge; }
        set { _bulge = value; }
      }

      internal RectangleAttributes(bool SkipLoading)
        : base(SkipLoading)
      {
      }

      /// <summary>
      /// RectangleAttributes
      /// </summary>
      public RectangleAttributes()
      {
      }

      /// <summary>
      /// RectangleAttributes constructor that allows to load the default rectangle attributes from specified file.
      /// </summary>
      /// <param name="AttributesFile">File to load the attributes from.</param>
      public RectangleAttributes(string AttributesFile)
        : base(AttributesFile)
      {
      }

      /// <summary>
      /// Loads the attributes from the given file into the current instance of the object.
      /// Uses: <see cref="DrawingObject.AttributesBase.LoadAttributes"/>
      /// </summary>
      /// <param name="AttributeFile">Attribute file to read from.</param>
      /// <returns>True if attributes were read succesfully, otherwise false.</returns>
      /// <exception cref="InvalidAttributesForOperationException">Thrown when
      /// attributes were not read succesfully from the file.</exception>
      public override bool LoadAttributes(string AttributeFile)
      {
        bool ReturnValue = this.LoadAttributes(AttributeFile, ObjectTypes.RECTANGLE);
        // Bulge is assigned its own backing value again after loading.
        Bulge = _bulge;
        return ReturnValue;
      }

      /// <summary>
      /// Compares all the attributes for equivalence.
      /// </summary>
      /// <param name="ObjectToCompare">Object to compare with.</param>
      /// <returns>True if all attributes are equal, otherwise false.</returns>
      /// <exception cref="ArgumentException">Thrown when object is not equatable or otherwise fails the IsEqual.</exception>
      public override bool IsEqual(object ObjectToCompare)
      {
        bool ReturnValue = true;

        RectangleAttributes TmpRectAttributes = ObjectToCompare as RectangleAttributes;

        // Only Line and Hatch are compared, so Bulge does not affect equality.
        if (TmpRectAttributes != null)
        {
          ReturnValue &= this.Line.IsEqual(TmpRectAttributes.Line);
          ReturnValue &= this.Hatch.IsEqual(TmpRectAttributes.Hatch);
        }
        else
        {
          ReturnValue = false;
        }

        return ReturnValue;
      }
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the StartPoint parameter of the Rectangle.
    /// </summary>
    /// <exception cref="ArgumentNullException">Thrown when Point is null.</exception>
    public Point StartPoint
    {
      get { return _StartPoint; }
      set
      {
        if (value != null)
        {
          _StartPoint = value;
          // Moving the start point keeps width, height and angle and shifts the end point with it.
          ReCalculateEndPoint();
        }
        else
        {
          throw new System.ArgumentNullException();
        }
      }
    }

    /// <summary>
    /// Gets the EndPoint parameter of the Rectangle.
    /// </summary>
    public Point EndPoint
    {
      get { return _EndPoint; }
      // The setter is internal. It is used by the constructor and by the record conversion so that
      // width and height follow from the two corners.
      internal set
      {
        if (value != null)
        {
          _EndPoint = value;
          ReCalculateWidthAndHeight();
        }
        else
        {
          throw new System.ArgumentNullException();
        }
      }
    }

    /// <summary>
    /// Gets or sets the Width parameter of the Rectangle.
    /// Width must be a positive number.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when width is not positive number.</exception>
    public double Width
    {
      get { return _Width; }
      set
      {
        // Zero is accepted, despite the message about a positive number.
        if (value >= 0)
        {
          _Width = value;
          ReCalculateEndPoint();

        }
        else
        {
          throw new System.ArgumentOutOfRangeException("Width must be a positive number.");
        }
      }
    }
    /// <summary>
    /// Gets or sets the Height parameter of the Rectangle.
    /// Height must be a positive number.
    /// </summary>
    public double Height
    {
      get { return _Height; }
      set
      {
        if (value >= 0)
        {
          _Height = value;
          ReCalculateEndPoint();
        }
        else
        {
          throw new System.ArgumentOutOfRangeException("Height must be a positive number.");
        }
      }
    }

    /// <summary>
    /// Gets and sets the Angle of a rectangle.
    /// </summary>
    public double Angle
    {
      get { return _Angle; }
      set
      {
        _Angle = value;
        // Changing the angle rotates the rectangle about the start point and keeps its width and
        // height.
        ReCalculateEndPoint();
      }
    }

    /// <summary>
    /// Gets or sets the Attributes of the Rectangle.
    /// </summary>
    public new RectangleAttributes Attributes
    {
      get { return (RectangleAttributes)_Attributes; }
      set
      {
        _Attributes = value;
      }
    }

    #endregion

    #region IEquatable functions

    /// <summary>
    /// Compares all the attributes for equivalence.
    /// </summary>
    /// <param name="ObjectToCompare">Object to compare with.</param>
    /// <returns>True if all attributes are equal, otherwise false.</returns>
    public override bool IsEqual(object ObjectToCompare)
    {
      bool ReturnValue = true;

      Rectangle TmpRectangle = ObjectToCompare as Rectangle;

      if (TmpRectangle != null)
      {
        ReturnValue &= Point.AreEqual(this.StartPoint, TmpRectangle.StartPoint);
        ReturnValue &= Point.AreEqual(this.EndPoint, TmpRectangle.EndPoint);
        // The angle is compared through Datatype.Double equality, like the zero check above.
        ReturnValue &= new Datatype.Double(this.Angle).Equals((Datatype.Double)TmpRectangle.Angle);
        ReturnValue &= this.Attributes.IsEqual(TmpRectangle.Attributes);
      }
      else
      {
        ReturnValue = false;
      }

      return ReturnValue;
    }

    #endregion

    #region DBMethods

    /// <summary>
    /// This function is used to delete the object from the database.
    /// It deletes it from the selected drawing view.\n
    /// Attribute usage is close to insert: only creation attributes are needed.
    /// Uses: <see cref="QueryOperation"/> with Delete queryType.
    /// </summary>
    /// <returns>True if delete succeed. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseException">Thrown when other database exception has occured e.g. No temporary objects attribute file set.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    public override bool Delete()
    {
      return QueryOperation(QueryTypeEnum.QUERY_DELETE);
    }
    /// <summary>
    /// This function is used to modify the existing object in the database.
    /// It modifies it from the selected drawing object and view.
    /// Uses: <see cref="QueryOperation"/> with Update queryType.
    /// </summary>
    /// <returns>True if modify succeed. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseException">Thrown when other database exception has occured e.g. No temporary objects attribute file set.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    public override bool Modify()
    {
      return QueryOperation(QueryTypeEnum.QUERY_UPDATE);
    }
    /// <summary>
    /// This function is used to insert the object to the database.
    /// It inserts it to the selected drawing and view.
    /// Uses: <see cref="QueryOperation"/> with Insert queryType.
    /// </summary>
    /// <returns>True if insert succeed. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseException">Thrown when other database exception has occured e.g. No temporary objects attribute file set.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    public override bool Insert()
    {
      return QueryOperation(QueryTypeEnum.QUERY_INSERT);
    }
    /// <summary>
    /// This function is used to select the object from the database.
    /// It selects it from the selected drawing and view.
    /// Uses: <see cref="QueryOperation"/> with Select queryType.
    /// </summary>
    /// <returns>True if select succeed. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseException">Thrown when other database exception has occured e.g. No temporary objects attribute file set.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    public override bool Select()
    {
      return QueryOperation(QueryTypeEnum.QUERY_SELECT);
    }


    /// <summary>
    /// This function is used to perform the actual database operation/query.
    /// This function converts this instance to unmanaged dotGrRectangle_t type struct and marshals to shared memory and passes the pointer
    /// to the delegate.  Marshals and converts result to this. Passes struct pointer to <see cref="dotGrRectangle_t::ToStruct"/>
    /// and <see cref="dotGrRectangle_t::FromStruct"/> to marshal and convert.
    /// </summary>
    /// <param name="OperationType">Type of query: Read, write etc.</param>
    /// <returns>True if operation was OK. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    private bool QueryOperation(QueryTypeEnum OperationType)
    {
      bool ReturnValue = false;
      dotGrRectangle_t RectangleT = new dotGrRectangle_t();

      RectangleT.ToStruct(this);
      // When the identifier check fails, the host is not called and false is returned.
      if (Exceptions.CheckMinimalExportValues(OperationType, RectangleT.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID, RectangleT.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.ViewIdentifier.ID, RectangleT.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.Identifier.ID, true))
      {
        RectangleT.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.QueryType = OperationType;
        // A nonzero handler result means success, the same convention as LoadAttributes.
        if (DelegateProxy.Delegate.ExportRectangleHandler(ref RectangleT) != 0)
        {
          RectangleT.FromStruct(this);
          ReturnValue = true;
        }
      }
      return ReturnValue;
    }
    #endregion
  }
}
