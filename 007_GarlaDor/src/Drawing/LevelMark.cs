using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;
using GarlaDor.Model;

namespace GarlaDor.Drawing
{
  /// <summary>
  /// A LevelMark object.
  /// </summary>
  /// <example>
  /// The following example demonstrates how to create file template for the level mark.
  /// Example also contains the drawing handler initializing and the ending part.
  /// [C#]
  /// namespace LevelMarkExample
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
  ///       // No model attribute changes made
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
  ///       // Select Drawing
  ///       if (D != null)
  ///       {
  ///         DLM.SelectDrawing(ref D);
  ///       }
  ///       else
  ///       {
  ///          return -1;
  ///       }
  /// 
  ///       DrawingList DL = DLM.Get_DrawingList();
  ///       DrawingObject DO = null;
  ///       DrawingObjectEnumerator DrawingObjectEnum = DL.GetDrawingObjects();
  /// 
  ///       Console.WriteLine(" DrawingObjectEnum count: " + DrawingObjectEnum.GetSize().ToString());
  /// 
  ///       // Loop trough all drawingobjects found from the drawing
  ///       while(DrawingObjectEnum.MoveNext())
  ///       {
  ///         // Get the next object
  ///         DO = DrawingObjectEnum.Current;
  ///         if((DO is LevelMark) == false)
  ///         {
  ///           continue; 
  ///         }
  /// 
  ///         // Convert object to correct type
  ///         LevelMark LlMark = (LevelMark)DO;
  /// 
  ///         #region LevelMarkChanges
  ///         if(LlMark != null)
  ///         {
  ///           // Print out old point
  ///           Console.WriteLine("OLD insertion point coordinate X: " + LlMark.InsertionPoint.X.ToString() + " Y: " + LlMark.InsertionPoint.Y.ToString() + " Z: " + LlMark.InsertionPoint.Z.ToString());
  /// 
  ///           // Change level marker's insertion point  using direct access
  ///           LlMark.InsertionPoint.X = 1000;
  ///           LlMark.InsertionPoint.Y = 1000;
  ///           LlMark.InsertionPoint.Z = 1000;
  /// 
  ///           // Print out changed point
  ///           Console.WriteLine("NEW insertion point coordinate X: " + LlMark.InsertionPoint.X.ToString() + " Y: " + LlMark.InsertionPoint.Y.ToString() + " Z: " + LlMark.InsertionPoint.Z.ToString());
  /// 
  ///           // Commit changes to the database by calling Modify
  ///           LlMark.Modify();
  /// 
  ///           LlMark.Placing.Type = PlacingBase.Types.Coordinate;
  ///         }
  /// 
  ///         #endregion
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
  /// </example>
  [Serializable()]
  [ClassInterface( ClassInterfaceType.AutoDual )]
  [Guid("2E8ADF46-C13F-4CA3-BA73-1767C2E9AB42")]
  public sealed class LevelMark: DrawingObject, IAxisAlignedBoundingBox, IObjectAlignedBoundingBox, IMovableRelative, IPlacing, IHasChildren, IHideable
  {
    #region Construction

    internal LevelMark() // Only internal can create this item
    {
      // The parameterless path loads the default attributes.
      Initialize(false);
    }

    /// <summary>
    /// Internal readers can skip loading the attribute file when the host will supply the values
    /// right after.
    /// </summary>
    internal LevelMark(bool SkipLoadingAttributes) // Only internal can create this item
    {
      Initialize(SkipLoadingAttributes);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint) :
      this(View, InsertionPoint, BasePoint, new LeaderLinePlacing(BasePoint), null, new LevelMarkAttributes())
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    /// <param name="Placing">Defines how the level mark is placed in the view.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint, PlacingBase Placing) :
      this(View, InsertionPoint, BasePoint, Placing, null, new LevelMarkAttributes())
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    /// <param name="Attributes">Attributes of the level mark.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint, LevelMarkAttributes Attributes) :
      this(View, InsertionPoint, BasePoint, new LeaderLinePlacing(), null, Attributes)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    /// <param name="modelObject">ModelObject that owns the level mark.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint, ModelObject modelObject) :
      this(View, InsertionPoint, BasePoint, new LeaderLinePlacing(), modelObject, new LevelMarkAttributes())
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    /// <param name="Placing">Defines how the level mark is placed in the view.</param>
    /// <param name="Attributes">Attributes of the level mark.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint, PlacingBase Placing, LevelMarkAttributes Attributes) :
      this(View, InsertionPoint, BasePoint, Placing, null, Attributes)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    /// <param name="Placing">Defines how the level mark is placed in the view.</param>
    /// <param name="modelObject">ModelObject that owns the level mark.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint, PlacingBase Placing, ModelObject modelObject):
      this(View, InsertionPoint, BasePoint, Placing, modelObject, new LevelMarkAttributes())
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    /// <param name="modelObject">ModelObject that owns the level mark.</param>
    /// <param name="Attributes">Attributes of the level mark.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint, ModelObject modelObject, LevelMarkAttributes Attributes) :
      this(View, InsertionPoint, BasePoint, new LeaderLinePlacing(), modelObject, Attributes)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">View the level mark is created in.</param>
    /// <param name="InsertionPoint">Insertion point of the level mark.</param>
    /// <param name="BasePoint">BasePoint of the level mark.</param>
    /// <param name="Placing">Defines how the level mark is placed in the view.</param>
    /// <param name="modelObject">ModelObject that owns the level mark.</param>
    /// <param name="Attributes">Attributes of the level mark.</param>
    public LevelMark(ViewBase View, Point InsertionPoint, Point BasePoint, PlacingBase Placing, ModelObject modelObject, LevelMarkAttributes Attributes):this()
    {
      // SetView supplies the drawing and view identifiers that Insert needs.
      SetView(View);
      // The backing field is set directly, so a null Attributes argument is stored as null and
      // only fails later, when it is compared or exported.
      _Attributes = Attributes;
      this.InsertionPoint = InsertionPoint;
      this.BasePoint = BasePoint;
      this.Placing = Placing;
      // With no model object the identifier keeps its default value, so the mark is inserted
      // without an owner.
      if ( modelObject != null )
        ModelObjectIdentifier = modelObject.Identifier;
    }

    /// <summary>
    /// This sets the defaults that Select or the public constructors overwrite; SubType repeats the
    /// property initializer.
    /// </summary>
    private void Initialize(bool SkipLoadingAttributes)
    {
      Type = ObjectTypes.LEVELMARK;
      SubType = LevelMarkType.OrthogonalLeaderLine;
      InsertionPoint = new Point();
      BasePoint = new Point();
      Placing = new LeaderLinePlacing();
      Attributes = new LevelMarkAttributes(SkipLoadingAttributes);
    }
    #endregion

    #region Attributes

    /// <summary>
    /// Level mark attributes.
    /// </summary>
    [Serializable()]
    [ClassInterface( ClassInterfaceType.AutoDual )]
    [Guid("D47441AD-5852-42E1-9634-A15C9DD537DA")]
    public sealed class LevelMarkAttributes: AttributesBase
    {
      /// <summary>
      /// Gets or sets if the + sign should be used for positive values in the level mark.
      /// </summary>
      public bool UsePositiveSignForPositiveLevels { get; set; } = true;
      /// <summary>
      /// The prefix starts empty, because a null value is rejected by the setter below.
      /// </summary>
      private string prefix = string.Empty;
      /// <summary>
      /// Unit attributes.
      /// </summary>
      public UnitAttributes Unit { get; set; } = new UnitAttributes();
      /// <summary>
      /// Font attributes.
      /// </summary>
      public FontAttributes Font { get; set; } = new FontAttributes();
      /// <summary>
      /// Frame attributes.
      /// </summary>
      public Frame Frame { get; set; } = new Frame();
      /// <summary>
      /// ArrowHead attributes.
      /// </summary>
      public ArrowheadAttributes ArrowHead { get; set; } = new ArrowheadAttributes();

      /// <summary>
      /// Default placing attributes, allows to move the mark movement reference point with respect to the end of the leader line.
      /// </summary>
      public GarlaDor.Drawing.PlacingAttributes PlacingAttributes { get; set; } = new PlacingAttributes();

      internal LevelMarkAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
      {
      }
      /// <summary>
      /// LevelMarkAttributes
      /// </summary>
      public LevelMarkAttributes()
      {
      }

      /// <summary>
      /// LevelMarkAttributes constructor that allows to load the default level mark attributes from specified file.
      /// </summary>
      /// <param name="AttributesFile">File to load the attributes from.</param>
      public LevelMarkAttributes(string AttributesFile)
        : base(AttributesFile)
      {
      }

      /// <summary>
      /// Gets and sets the Prefix used in level mark.
      /// </summary>
      public string Prefix
      {
        get { return prefix; }
        set
        {
          // A null prefix is refused just like an over-long one, so ArgumentException covers both
          // cases; up to 8191 characters are accepted.
          if(value != null && value.Length <= 8191)
          {
            prefix = value;
          }
          else
          {
            throw new System.ArgumentException("The Prefix can contain at most 8191 characters");
          }
        }
      }

      /// <summary>
      /// TextHidden is true if text is hidden.
      /// </summary>
      public bool TextHidden { get; set; }

      private string postfix = string.Empty;

      /// <summary>
      /// Gets and sets the postfix to the level mark text.
      /// </summary>
      public string Postfix
      {
        get { return postfix; }

        set
        {
          // The postfix limit is much lower at 79 characters, so 80 characters throw while 79 are
          // accepted.
          if (value != null && value.Length <= 79)
          {
            postfix = value;
          }
          else
          {
            throw new System.ArgumentException("The Postfix can contain at most 79 characters");
          }
        }
      }

      /// <summary>
      /// If HoleFlag is set near each other level marks are grouped in special way. This is to avoid a messy drawing when dealing with several holes.
      /// </summary>
      public bool UseGrouping { get; set; }

      /// <summary>
      /// Gets and sets the Angle of a level mark.
      /// </summary>
      public double Angle { get; set; }

      /// <summary>
      /// If TransparentBackground is set to TRUE then the background of the
      /// objects is not filled.If set to FALSE, The background of the objects is
      /// filled by the background color of the drawingfile.
      /// </summary>
      public bool TransparentBackground { get; set; }

      /// <summary>
      /// Loads the attributes from the given file into the current instance of the object.
      /// Uses: <see cref="DrawingObject.AttributesBase.LoadAttributes"/>
      /// </summary>
      /// <param name="AttributeFile">Attribute file to read from.</param>
      /// <returns>True if attributes were read succesfully, otherwise false.</returns>
      /// <exception cref="InvalidAttributesForOperationException">Thrown when
      /// attributes were not read succesfully from the file.</exception>
      public override bool LoadAttributes( string AttributeFile )
      {
        bool ReturnValue = false;
        dotGrLevelMarkAttributes_t LevelMarkAttributesT = new dotGrLevelMarkAttributes_t();

        // The file name is stored before ToStruct, so the handler receives the name of the file to
        // read.
        AttributeFilename = AttributeFile;
        LevelMarkAttributesT.ToStruct( this );

        // Unlike the leader line, a nonzero result here means success, and only then are the
        // values copied back.
        if( DelegateProxy.Delegate.ExportLevelMarkAttributesHandler( ref LevelMarkAttributesT ) != 0 )
        {
          LevelMarkAttributesT.FromStruct( this );
          ReturnValue =  true;
        }

        return ReturnValue;
      }

      /// <summary>
      /// Determines whether the current instance of the object is equal to another instance of the same type.
      /// </summary>
      /// <param name="ObjectToCompare">Another instance to compare to.</param>
      /// <returns>True if object instances are equal, otherwise false.</returns>
      public override bool IsEqual( object ObjectToCompare )
      {
        bool ReturnValue = true;

        LevelMarkAttributes TmpLevelMarkAttribues = ObjectToCompare as LevelMarkAttributes;

        if (TmpLevelMarkAttribues != null)
        {
          // Prefix and Postfix are compared as strings with ordinal, case-sensitive equality.
          ReturnValue &= this.Prefix == TmpLevelMarkAttribues.Prefix;
          ReturnValue &= this.UsePositiveSignForPositiveLevels == TmpLevelMarkAttribues.UsePositiveSignForPositiveLevels;
          ReturnValue &= this.TextHidden == TmpLevelMarkAttribues.TextHidden;          
          ReturnValue &= this.Postfix == TmpLevelMarkAttribues.Postfix;
          ReturnValue &= this.Unit.IsEqual(TmpLevelMarkAttribues.Unit);
          ReturnValue &= this.UseGrouping == TmpLevelMarkAttribues.UseGrouping;
          // Angle is compared through Comparer.AreEqual, while every other field in this method is
          // compared exactly.
          ReturnValue &= GarlaDor.DrawingInternal.Tools.Comparer.AreEqual( this.Angle, TmpLevelMarkAttribues.Angle); 
          ReturnValue &= this.Font.IsEqual(TmpLevelMarkAttribues.Font);
          ReturnValue &= this.Frame.IsEqual(TmpLevelMarkAttribues.Frame);
          ReturnValue &= this.TransparentBackground == TmpLevelMarkAttribues.TransparentBackground;          
          ReturnValue &= this.ArrowHead.IsEqual(TmpLevelMarkAttribues.ArrowHead);
          ReturnValue &= this.PlacingAttributes.IsEqual(TmpLevelMarkAttribues.PlacingAttributes);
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
    /// Type of the LevelMark.
    /// </summary>
    public LevelMarkType SubType { get; set; } = LevelMarkType.OrthogonalLeaderLine;

    /// <summary>
    /// Gets the Hideable information.
    /// </summary>
    public Hideable Hideable { get; internal set; } = new Hideable();

    /// <summary>
    /// Gets the model objects owner's Identifier.
    /// </summary>
    public Identifier ModelObjectIdentifier { get; internal set; } = new Identifier();

    /// <summary>
    /// Gets and sets the Attributes of the LevelMark.
    /// </summary>
    /// <returns>Attributes.</returns>
    public LevelMarkAttributes Attributes
    {
      get
      {
        // The cast throws InvalidCastException if the base field holds another attributes type.
        return (LevelMarkAttributes)_Attributes;
      }
      set
      {
        _Attributes = value;
      }
    }

    /// <summary>
    /// Insertion point of the level mark.
    /// </summary>
    public Point InsertionPoint { get; set; }

    /// <summary>
    /// The base point of the level mark. This point refers to the modelobject.
    /// The base point of a level marker is the most top-left point of the object.
    /// </summary>
    public Point BasePoint { get; set; }

    /// <summary>
    /// Gets and sets the placing of the level mark.
    /// </summary>
    public PlacingBase Placing { get; set; }

    #endregion

    #region IEquatable functions

    /// <summary>
    /// Compares all the attributes for equivalence.
    /// </summary>
    /// <param name="ObjectToCompare">Object to compare with.</param>
    /// <returns>True if all attributes are equal, otherwise false.</returns>
    /// <exception cref="ArgumentException">Thrown when object is not equatable or otherwise fails the IsEqual.</exception>
    public override bool IsEqual( object ObjectToCompare )
    {
      bool ReturnValue = true;

      LevelMark TmpLevelMark = ObjectToCompare as LevelMark;

      if (TmpLevelMark != null )
      {
        // SubType, the points, Placing, Attributes and the owner identifier must all match for two
        // marks to be equal.
        ReturnValue &= SubType == TmpLevelMark.SubType;
        ReturnValue &= Point.AreEqual(InsertionPoint, TmpLevelMark.InsertionPoint);
        ReturnValue &= Point.AreEqual(BasePoint, TmpLevelMark.BasePoint);
        // Placing and Attributes are called directly on this object, so a null on this side throws
        // NullReferenceException.
        ReturnValue &= Placing.IsEqual(TmpLevelMark.Placing);
        ReturnValue &= Attributes.IsEqual(TmpLevelMark.Attributes);
        ReturnValue &= ModelObjectIdentifier.Equals(TmpLevelMark.ModelObjectIdentifier);
      }
      else
      {
        ReturnValue = false;
      }

      return ReturnValue;
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Gets the object aligned bounding box of the level mark in the drawing view coordinate system.
    /// </summary>
    /// <returns>A rectangle containing the bounding box.</returns>
    public RectangleBoundingBox GetObjectAlignedBoundingBox()
    {
      // The box is built from the frame's size and angle, centred on the insertion point, and then
      // grown to take in the base point. The result therefore always contains the leader line end
      // as well.
      RectangleBoundingBox boundingBox = Tool_ObjectGeometry.GetObjectAlignedBoundingBox(this.InsertionPoint, this.Attributes.Frame.Width, this.Attributes.Frame.Height, this.Attributes.Frame.Angle);
      return Tool_ObjectGeometry.EnlargeBoundingBoxIfrequiredToContainThisPoint(boundingBox, this.BasePoint);
    }

    /// <summary>
    /// Gets the axis aligned bounding box of the level mark in the drawing view coordinate system.
    /// </summary>
    /// <returns>A rectangle containing the bounding box.</returns>
    public RectangleBoundingBox GetAxisAlignedBoundingBox()
    {
      // The axis-aligned box is derived from the object-aligned one, so the two boxes always
      // agree.
      RectangleBoundingBox oabb = this.GetObjectAlignedBoundingBox();

      return Tool_ObjectGeometry.GetAxisAlignedBoundingBoxFromObjectAlignedBoundingBox(oabb);
    }
    /// <summary>
    /// Moves the level mark object into specified direction.
    /// </summary>
    /// <param name="MoveVector">Specified direction and length.</param>
    /// <returns>Always true.</returns>
    public bool MoveObjectRelative(Vector MoveVector)
    {
      // Only the insertion point moves and the base point stays fixed, so the leader line
      // stretches; nothing is stored until Modify is called.
      this.InsertionPoint += MoveVector;
      return true;
    }
    #endregion
    
    #region DrawingEnumeratorFunctions
    /// <summary>
    /// This function Gets all drawingobject owned by this object.
    /// </summary>
    /// <returns>DrawingObjectEnumerator</returns>
    /// <example>
    /// This example shows how to obtain all DrawingObjects owned by LevelMark.
    /// 
    /// <code>
    /// using System;
    /// using GarlaDor;
    /// using GarlaDor.Model;
    /// using GarlaDor.Drawing;
    /// 
    /// namespace GetAllObjects_LevelMark_Example
    /// {
    ///   class Class1
    ///   {
    ///     [STAThread]
    ///     static void Main(string[] args)
    ///     {
    ///       // Make a connection to the drawing and model
    ///       DrawingHandler Dh = new DrawingHandler();
    ///
    ///       // Exit application if not connected to Plant&Structures
    ///       if (Dh.GetConnectionStatus() == false)
    ///         return;
    ///
    ///       // Create a new DrawingListModifier
    ///       DrawingListModifier DLM = new DrawingListModifier();
    ///
    ///       // Get All drawings
    ///       DrawingEnumerator DrawingEnum = DLM.GetDrawings();
    ///       Drawing D = DrawingEnum.Current;
    ///       if(D is Drawing)
    ///       {
    ///         DLM.SelectDrawing(ref D);
    ///
    ///         // Gets the current drawing and views
    ///         DrawingList DL = DLM.Get_DrawingList();
    ///         DrawingObject DO = null;
    ///         DrawingObjectEnumerator DrawingObjectEnum = DL.GetDrawingObjects();
    ///         Console.WriteLine(" DrawingObjectEnum count: "+DrawingObjectEnum.GetSize());
    ///
    ///         // Loop trough all drawingobjects and check every object type
    ///         while(DrawingObjectEnum.MoveNext())
    ///         {
    ///           DO = DrawingObjectEnum.Current;
    ///           Console.WriteLine("Object of type " + DO.GetType().ToString() +" on "+DO.GetDrawingIdentifier());
    ///           if((DO is LevelMark) == false)
    ///           {
    ///             continue;
    ///           }
    ///
    ///           // Convert object to correct type
    ///           LevelMark LM = (LevelMark)DO;
    ///
    ///           if(LM != null)
    ///           {
    ///             //Get all the objects owned by LevelMark and list them
    ///             // Allows selection of all drawingobject types
    ///             DrawingObjectEnumerator ChildDOE = LM.GetObjects();
    ///             DrawingObject ChildDO = null;
    ///             while(ChildDOE.MoveNext())
    ///             {
    ///                ChildDO = ChildDOE.Current;
    ///                Console.WriteLine("Object of type " + ChildDO.GetType().ToString() +" with "+
    ///                 ChildDO.GetDrawingIdentifier() + " in "+    ChildDO.GetViewIdentifier());
    ///            }
    ///         }
    ///        }
    ///       }
    ///
    ///       // End Drawing Handler
    ///       Dh.Dispose();
    ///     }
    ///   }
    /// }
    /// </code>
    /// </example>
    public DrawingObjectEnumerator GetObjects()
    {
      // The drawing and the owner identifier pick the children, so this only works on a mark that
      // has been read from or inserted into the host.
      return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, Identifier, DrawingIdentifier);
    }

    /// <summary>
    /// Function that gets all drawingobject owned by this object.
    /// </summary>
    /// <param name="TypeFilter">Array of only the allowed drawingobject types in DrawingEnumerator.</param>
    /// <returns>DrawingObjectEnumerator</returns>
    /// <example>
    /// This example shows how to obtain only certain DrawingObject types owned by LevelMark.
    /// 
    /// <code>
    /// using System;
    /// using GarlaDor;
    /// using GarlaDor.Model;
    /// using GarlaDor.Drawing;
    /// 
    /// namespace GetObjectsOfSelectedTypes_LevelMark_Example
    /// {
    ///   class Class1
    ///   {
    ///     [STAThread]
    ///     static void Main(string[] args)
    ///     {
    ///       // Make a connection to the drawing and model
    ///       DrawingHandler Dh = new DrawingHandler();
    ///
    ///       // Exit application if not connected to Plant&Structures
    ///       if (Dh.GetConnectionStatus() == false)
    ///         return;
    ///
    ///       // Create a new DrawingListModifier
    ///       DrawingListModifier DLM = new DrawingListModifier();
    ///
    ///       // Get All drawings
    ///       DrawingEnumerator DrawingEnum = DLM.GetDrawings();
    ///       Drawing D = DrawingEnum.Current;
    ///       if(D is Drawing)
    ///       {
    ///         DLM.SelectDrawing(ref D);
    ///
    ///         // Gets the current drawing and views
    ///         DrawingList DL = DLM.Get_DrawingList();
    ///         DrawingObject DO = null;
    ///         DrawingObjectEnumerator DrawingObjectEnum = DL.GetDrawingObjects();
    ///         Console.WriteLine(" DrawingObjectEnum count: "+DrawingObjectEnum.GetSize());
    ///
    ///         // Loop trough all drawingobjects and check every object type
    ///         while(DrawingObjectEnum.MoveNext())
    ///         {
    ///           DO = DrawingObjectEnum.Current;
    ///           Console.WriteLine("Object of type " + DO.GetType().ToString() +" on "+DO.GetDrawingIdentifier());
    ///           if((DO is LevelMark) == false)
    ///           {
    ///             continue;
    ///           }
    ///
    ///           // Convert object to correct type
    ///           LevelMark LM = (LevelMark)DO;
    ///
    ///           if(LM != null)
    ///           {
    ///             // Get only objects owned by LevelMark of the defined types
    ///             Type[] TypeFilter = new Type[1];
    ///             TypeFilter[0] = typeof(Text);
    ///             DrawingObjectEnumerator ChildDOE = LM.GetObjects(TypeFilter);
    ///
    ///             DrawingObject ChildDO = null;
    ///             while(ChildDOE.MoveNext())
    ///             {
    ///                ChildDO = ChildDOE.Current;
    ///                if(ChildDO != null)
    ///                {
    ///                  Console.WriteLine("Object of type " + ChildDO.GetType().ToString() +" with "+
    ///                   ChildDO.GetDrawingIdentifier() + " in "+    ChildDO.GetViewIdentifier());
    ///                
    ///                   Text T = ChildDO as Text;
    ///
    ///                   // Modify text value of the object
    ///                   ChildDO.Hideable.HideFromDrawing();
    ///                
    ///                   ChildDO.Modify();
    ///                } 
    ///         }
    ///        }
    ///       }
    ///
    ///       // End Drawing Handler
    ///       Dh.Dispose();
    ///     }
    ///   }
    /// }
    /// </code>
    /// </example>
    public DrawingObjectEnumerator GetObjects(Type[] TypeFilter)
    {
      // Types that are not in TypeFilter are skipped by the enumerator.
      return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, Identifier, DrawingIdentifier, TypeFilter);
    }

    #endregion // DrawingEnumeratorFunctions

    #region DBMethods

    /// <summary>
    /// This function is used to insert the object to the database.
    /// It inserts it to the selected drawing object and view.
    /// Uses: <see cref="DbOperation"/> with Insert queryType.
    /// </summary>
    /// <example>
    /// This example shows how to manually create a LevelMark to a drawing and insert it to the database.
    /// <code>
    /// using System;
    /// using GarlaDor;
    /// using GarlaDor.Geometry3d;
    /// using GarlaDor.Model;
    /// using GarlaDor.Drawing;
    /// 
    /// namespace LevelMarkExample
    /// {
    ///   class Class1
    ///   {
    ///     [STAThread]
    ///     static void Main(string[] args)
    ///     {
    ///       #region ConnectToDB
    /// 
    ///       // Make a connection to the drawing and model
    ///       DrawingHandler Dh = new DrawingHandler();
    ///
    ///       // Exit application if not connected to Plant&Structures
    ///       if(Dh.GetConnectionStatus() == false)
    ///       {
    ///         return;
    ///       }
    ///
    ///       #endregion
    ///
    ///       // ->Here you can make the model attribute changes which affect the drawing output
    ///
    ///       #region CreateDLM
    ///       // Create a new DrawingListModifier
    ///       DrawingListModifier DLM = new DrawingListModifier();
    ///
    ///       // Get All drawings
    ///       DrawingEnumerator DrawingEnum = DLM.GetDrawings();
    ///       Drawing D = DrawingEnum.Current;
    ///       if(D is Drawing)
    ///       {
    ///         DLM.SelectDrawing(ref D);
    ///
    ///        // Gets the current drawing and view      
    ///        DrawingList DL = DLM.Get_DrawingList();
    ///        DrawingObject DO = null;
    ///        DrawingObjectEnumerator DrawingObjectEnum = DL.GetDrawingObjects();
    ///
    ///        Console.WriteLine(" DrawingObjectEnum count: "+DrawingObjectEnum.GetSize());
    ///
    ///        // Loop trough all drawingobjects
    ///        while(DrawingObjectEnum.MoveNext())
    ///        {
    ///          // Get the next object
    ///          DO = DrawingObjectEnum.Current;
    ///
    ///          if((DO is LevelMark) == false)
    ///          {
    ///            continue; 
    ///          }
    ///
    ///          // Convert object to correct type
    ///          LevelMark Lm = ( LevelMark)DO;
    ///
    ///          #region LevelMarkChanges
    ///
    ///          if(Lm != null)
    ///          {
    ///            // Get views current geometry values to use in coordinates
    ///            View View = (View)Lm.GetView();
    ///            
    ///            // Set the second point of the LevelMark
    ///            Point StartPoint = new Point(View.RestrictionBox.MinPoint.X + 100, View.RestrictionBox.MinPoint.Y - 100);
    ///            Point BasePoint = (StartPoint + new Point(+100, -100));
    ///          
    ///            // Set the second point of the LevelMarkLeaderLine
    ///            LeaderLinePlacing Placing = new LeaderLinePlacing(BasePoint);
    ///  
    ///            // Change level marker's insertion point
    ///            Lm.InsertionPoint = StartPoint;
    ///            Lm.BasePoint = BasePoint; 
    ///            Lm.Placing = Placing;
    ///
    ///            Lm.Placing.Type = PlacingBase.Types.Coordinate;
    ///
    ///            // Commit changes to the database using Insert
    ///            Lm.Modify();
    ///          }
    ///
    ///          #endregion // LevelMarkChanges
    ///       }
    ///       #endregion /
    ///
    ///       // End Drawing Handler
    ///       Dh.Dispose();
    ///     }
    ///   }
    /// }
    /// </code>
    /// </example>
    /// <returns>True if insert succeed. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseException">Thrown when other database exception has occured e.g. No temporary objects attribute file set.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    public override bool Insert()
    {
      return DbOperation( QueryTypeEnum.QUERY_INSERT );
    }
    /// <summary>
    /// This function is used to select the object from the database.
    /// It selects it from the selected drawing object and view.
    /// Available attributes: all attributes.
    /// Uses: <see cref="DbOperation"/> with Select queryType
    /// </summary>
    /// <returns>True if select succeed. False otherwise.</returns>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    public override bool Select()
    {
      return DbOperation( QueryTypeEnum.QUERY_SELECT );
    }
    /// <summary>
    /// This function is used to modify the object in the database.
    /// It modifies it from the selected drawing object and view.
    /// Uses: <see cref="DbOperation"/> with Update queryType
    /// </summary>
    /// <example>
    /// This example shows how to modify the position of a existing LevelMark and modify its values in the database.
    /// <code>
    /// using System;
    /// using GarlaDor;
    /// using GarlaDor.Model;
    /// using GarlaDor.Drawing;
    /// 
    /// namespace LevelMarkExample
    /// {
    ///   class Class1
    ///   {
    ///     [STAThread]
    ///     static void Main(string[] args)
    ///     {
    ///       #region ConnectToDB
    /// 
    ///       // Make a connection to the drawing and model
    ///       DrawingHandler Dh = new DrawingHandler();
    ///
    ///       // Exit application if not connected to Plant&Structures
    ///       if (Dh.GetConnectionStatus() == false)
    ///       {
    ///         return;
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
    ///       // Select Drawing
    ///       if (D != null)
    ///       {
    ///         DLM.SelectDrawing(ref D);
    ///       }
    ///       else
    ///       {
    ///         return;
    ///       }
    ///
    ///       // Get the current drawing and views
    ///       DrawingList DL = DLM.Get_DrawingList();
    ///       DrawingObject DO = null;
    ///       DrawingObjectEnumerator DrawingObjectEnum = DL.GetDrawingObjects();
    ///
    ///       Console.WriteLine(" DrawingObjectEnum count: " + DrawingObjectEnum.GetSize().ToString());
    ///
    ///       // Loop trough all drawingobjects found from the drawing
    ///       while (DrawingObjectEnum.MoveNext())
    ///       {
    ///         // Get the next object
    ///         DO = DrawingObjectEnum.Current;
    ///         if((DO is LevelMark) == false)
    ///         {
    ///           continue; 
    ///         }
    ///
    ///         // Convert object to correct type
    ///         LevelMark LlMark = (LevelMark)DO;
    ///
    ///         #region LevelMarkChanges
    ///         if (LlMark != null)
    ///         {
    ///           // Print out old point
    ///           Console.WriteLine("OLD insertion point coordinate X: " + LlMark.InsertionPoint.X.ToString() + " Y: " + LlMark.InsertionPoint.Y.ToString() + " Z: " + LlMark.InsertionPoint.Z.ToString());
    ///
    ///           // Change level marker's insertion point  using direct access
    ///           LlMark.InsertionPoint.X = 1000;
    ///           LlMark.InsertionPoint.Y = 1000;
    ///           LlMark.InsertionPoint.Z = 1000;
    ///
    ///           // Print out changed point
    ///           Console.WriteLine("NEW insertion point coordinate X: " + LlMark.InsertionPoint.X.ToString() + " Y: " + LlMark.InsertionPoint.Y.ToString() + " Z: " + LlMark.InsertionPoint.Z.ToString());
    ///
    ///           // Commit changes to the database by calling Modify
    ///           LlMark.Modify();
    ///
    ///           LlMark.Placing.Type = PlacingBase.Types.Coordinate;
    ///         }
    ///
    ///         #endregion
    ///       }
    ///       #endregion
    ///
    ///       // End Drawing Handler
    ///       Dh.Dispose();
    ///     }
    ///   }
    /// }
    /// </code>
    /// </example>
    /// <returns>True if modify succeed. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseException">Thrown when other database exception has occured e.g. No temporary objects attribute file set.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    public override bool Modify()
    {
      return DbOperation( QueryTypeEnum.QUERY_UPDATE );
    }
    /// <summary>
    /// This function is used to delete the object from the database.
    /// It deletes it from the selected drawing object and view.\n
    /// Attribute usage is close to insert: only creation attributes are needed.
    /// Uses: <see cref="DbOperation"/> with Delete queryType.
    /// </summary>
    /// <example>
    /// This example shows how to delete any of existing LevelMark in the active drawing.
    /// <code>
    /// using System;
    /// using GarlaDor;
    /// using GarlaDor.Model;
    /// using GarlaDor.Drawing;
    /// 
    /// namespace LevelMarkExample
    /// {
    ///   class Class1
    ///   {
    ///     [STAThread]
    ///     static void Main(string[] args)
    ///     {
    ///       #region ConnectToDB
    /// 
    ///       // Make a connection to the drawing and model
    ///       DrawingHandler Dh = new DrawingHandler();
    ///
    ///       // Exit application if not connected to Plant&Structures
    ///       if (Dh.GetConnectionStatus() == false)
    ///       {
    ///         return;
    ///       }
    ///       #endregion
    ///
    ///       #region CreateDLM
    ///
    ///       // Create a new DrawingListModifier
    ///       DrawingListModifier DLM = new DrawingListModifier();
    ///
    ///       // Get All drawings
    ///       DrawingEnumerator DrawingEnum = DLM.GetDrawings();
    ///       Drawing D = DrawingEnum.Current;
    ///       if (D is Drawing)
    ///       {
    ///         DLM.SelectDrawing(ref D);
    ///
    ///         // Gets the current drawing and views
    ///         DrawingList DL = DLM.Get_DrawingList();
    ///         DrawingObject DO = null;
    ///         DrawingObjectEnumerator DrawingObjectEnum = DL.GetDrawingObjects();
    ///         Console.WriteLine(" DrawingObjectEnum count: " + DrawingObjectEnum.GetSize());
    ///
    ///         // Loop trough all drawingobjects and check every object type
    ///         while (DrawingObjectEnum.MoveNext())
    ///          {
    ///           DO = DrawingObjectEnum.Current;
    ///           Console.WriteLine("Object of type " + DO.GetType().ToString() + " on " + DO.GetDrawingIdentifier());
    ///           if ((DO is LevelMark) == false)
    ///           {
    ///             continue;
    ///           }
    ///
    ///           // Convert object to correct type
    ///           LevelMark LM = (LevelMark)DO;
    ///
    ///           if (LM != null)
    ///           {
    ///             // Write some information from the selected LevelMark and delete it afterwards
    ///             Console.WriteLine("Deleting LevelMark with name: " + LM.Identifier.ToString());
    ///             LM.Delete();
    ///           }
    ///         }
    ///        }
    ///
    ///        // End Drawing Handler
    ///        Dh.Dispose();
    ///     }
    ///   }
    /// }
    /// </code>
    /// </example>
    /// <returns>True if delete succeed. False otherwise.</returns>
    /// <exception cref="DatabaseObjectNotInModelException">Thrown when object not in model when inserting etc.</exception>
    /// <exception cref="InvalidAttributesForOperationException">Thrown when failed to insert to database due to invalid object id or attributes.</exception>
    /// <exception cref="DatabaseException">Thrown when other database exception has occured e.g. No temporary objects attribute file set.</exception>
    /// <exception cref="DatabaseNotSharedException">Thrown when database not shared.</exception>
    public override bool Delete()
    {
      return DbOperation( QueryTypeEnum.QUERY_DELETE );
    }
    /// <summary>
    /// This function performs the database query based on the QueryType given.
    /// </summary>
    /// <param name="OperationType">Type of search/insert/update/delete.</param>
    /// <returns>True if operation was OK. False otherwise.</returns>
    private bool DbOperation( QueryTypeEnum OperationType )
    {
      dotGrLevelMark_t LevelMarkT = new dotGrLevelMark_t();
      // The struct is filled first so that the query type and identifiers can be set on it.
      LevelMarkT.ToStruct( this );

      // Set Query type in DatabaseObject level
      LevelMarkT.DrawingObject.DatabaseObject.QueryType = OperationType;

      // The result of this check is ignored, so any failure it reports must be raised as an
      // exception inside the call.
      Exceptions.CheckMinimalExportValues(OperationType, LevelMarkT.DrawingObject.DatabaseObject.DrawingIdentifier.ID, LevelMarkT.DrawingObject.DatabaseObject.ViewIdentifier.ID, LevelMarkT.DrawingObject.DatabaseObject.Identifier.ID, true);

      // Only the invalid-attributes result turns into an exception, and every other non-OK result
      // comes back as false.
      ReturnValuesEnum ReturnValue = DelegateProxy.Delegate.ExportLevelMarkHandler( ref LevelMarkT );
      if( ReturnValue == ReturnValuesEnum.DOT_GR_ERROR_INVALID_ATTRIBUTES_GIVEN )
      {
        throw new InvalidAttributesForOperationException("Invalid attributes set for the object");
      }

      // FromStruct runs even when the operation failed, so the object may be overwritten with
      // whatever the host returned.
      LevelMarkT.FromStruct( this );
      // True is returned only for DOT_GR_OPERATION_OK.
      return ReturnValue == ReturnValuesEnum.DOT_GR_OPERATION_OK;
    }
    #endregion

    /// <summary>
    /// Types of the level mark.
    /// </summary>
    public enum LevelMarkType
    {
      /// <summary>
      /// No arrow and no leader line.
      /// </summary>
      NoArrowNoLeaderLine = 0,
      /// <summary>
      /// Arrow without a leader line.
      /// </summary>
      ArrowWithoutLeaderLine = 1,
      /// <summary>
      /// Inclined leader line.
      /// </summary>
      InclinedLeaderLine = 2,
      /// <summary>
      /// Orthogonal leader line.
      /// </summary>
      OrthogonalLeaderLine = 3
    }
  }
}
