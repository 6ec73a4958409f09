using System.Linq;

namespace GarlaDor.Drawing
{
  /// <summary>
  /// Defines in which quarters views are placed
  /// </summary>
  [System.Serializable()]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("AF1400B5-79F3-4A70-8A7D-6CF2C4BEC0F2")]
  public sealed class PlacingQuarterAttributes:GenericAttributesBase, System.ICloneable
  {
    // ------------------------------------------->>> PROPERTIES ---------------------------------------

    /// <summary>
    /// Indicates whether the top left quarter is used
    /// </summary>
    public bool TopLeft
    {
      get { return this._TopLeft; }
      set { this._TopLeft = value; }
    }
    private bool _TopLeft = true;

    /// <summary>
    /// Indicates whether the top right quarter is used
    /// </summary>
    public bool TopRight
    {
      get { return this._TopRight; }
      set { this._TopRight = value; }
    }
    private bool _TopRight = true;

    /// <summary>
    /// Indicates whether the bottom left quarter is used
    /// </summary>
    public bool BottomLeft
    {
      get { return this._BottomLeft; }
      set { this._BottomLeft = value; }
    }
    private bool _BottomLeft = true;

    /// <summary>
    /// Indicates whether the bottom right quarter is used
    /// </summary>
    public bool BottomRight
    {
      get { return this._BottomRight; }
      set { this._BottomRight = value; }
    }
    private bool _BottomRight = true;

    // ------------------------------------------->>> CONSTRUCTORS <<<-------------------------------------
    /// <summary>
    /// Default constructor, all variations are set to true
    /// </summary>
    public PlacingQuarterAttributes():this(true,true,true,true)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="TopLeft">Indicates whether the top left quarter is used</param>
    /// <param name="TopRight">Indicates whether the top right quarter is used</param>
    /// <param name="BottomLeft">Indicates whether the bottom left quarter is used</param>
    /// <param name="BottomRight">Indicates whether the bottom right quarter is used</param>
    public PlacingQuarterAttributes(bool TopLeft, bool TopRight, bool BottomLeft, bool BottomRight)
    {
        this.TopLeft    = TopLeft;
        this.TopRight   = TopRight;
        this.BottomLeft = BottomLeft;
        this.BottomRight= BottomRight;
    }

    /// <summary>
    /// Returns true if the passed object has the same values as this
    /// </summary>
    /// <param name="ObjectToCompare">Object to compare</param>
    /// <returns>True if the passed object has the same values as this</returns>
    public override bool IsEqual(System.Object ObjectToCompare)
    {
      // A non-matching type or a null argument yields false; otherwise all four flags must be
      // equal.
      bool ReturnValue = true;

      PlacingQuarterAttributes Object = ObjectToCompare as PlacingQuarterAttributes;
      if (Object != null)
      {
        ReturnValue &= this.TopLeft     == Object.TopLeft;
        ReturnValue &= this.TopRight    == Object.TopRight;
        ReturnValue &= this.BottomLeft  == Object.BottomLeft;
        ReturnValue &= this.BottomRight == Object.BottomRight;
      }
      else
        ReturnValue = false;

      return ReturnValue;
    }

    /// <summary>
    /// Creates a copy of the attributes object
    /// </summary>
    /// <returns>A copy of the attributes</returns>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public object Clone()
    {
      // The default constructor runs first and sets all four quarters to true; the initializer
      // then overwrites them with this object's values.
      return new PlacingQuarterAttributes()
      {
        TopLeft = TopLeft,
        TopRight = TopRight,
        BottomLeft = BottomLeft,
        BottomRight = BottomRight
      };
    }
  }


  /// <summary>
  ///  Print attributes
  /// </summary>
  [System.Serializable()]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("DA54F924-00D0-46B2-A6AA-0691903B7E88")]
  public sealed class PrintAttributes : GenericAttributesBase
  {
    private string _printerInstance = "";
    private DotPrintScalingType _scalingType;
    private double _scale = 1.0;
    private bool _printToMultipleSheet = false;
    private int _numberOfCopies = 1;
    private DotPrintOrientationType _orientation;
    private DotPrintAreaType _printArea;

    /// <summary>
    /// Printer instance (name)
    /// </summary>
    public string PrinterInstance
    {
      get { return this._printerInstance; }
      set { this._printerInstance = value; }
    }
    /// <summary>
    /// Print scaling type
    /// </summary>
    public DotPrintScalingType ScalingType
    {
      get { return this._scalingType; }
      set { this._scalingType = value; }
    }
    /// <summary>
    /// Scale factor
    /// </summary>
    public double Scale
    {
      get { return this._scale; }
      set { this._scale = value; }
    }
    /// <summary>
    /// True if printing to multiple sheets is allowed
    /// </summary>
    public bool PrintToMultipleSheet
    {
      get { return this._printToMultipleSheet; }
      set { this._printToMultipleSheet = value; }
    }
    /// <summary>
    /// Number of copies
    /// </summary>
    public int NumberOfCopies
    {
      get { return this._numberOfCopies; }
      set { this._numberOfCopies = value; }
    }
    /// <summary>
    /// Print orientation
    /// </summary>
    public DotPrintOrientationType Orientation
    {
      get { return this._orientation; }
      set { this._orientation = value; }
    }
    /// <summary>
    /// Print area
    /// </summary>
    public DotPrintAreaType PrintArea
    {
      get { return this._printArea; }
      set { this._printArea = value; }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public PrintAttributes()
    {
    }

    /// <summary>
    ///  Compares this PrintAttributes object with the 'ObjectToCompare'.
    /// </summary>
    /// <param name="ObjectToCompare">
    ///  The object to compare.
    /// </param>
    /// <returns>
    ///  True if the objects are equal, otherwise false.
    /// </returns>
    public override bool IsEqual( System.Object ObjectToCompare )
    {
      bool ReturnValue = true;

      PrintAttributes Object = ObjectToCompare as PrintAttributes;
      if ( Object != null )
      {
        ReturnValue &= ( this.PrinterInstance      == Object.PrinterInstance      );
        // Scale is compared through Datatype.Double equality rather than with == on the raw
        // doubles.
        ReturnValue &= ( new Datatype.Double(this.Scale).Equals((Datatype.Double)Object.Scale) );
        ReturnValue &= ( this.ScalingType          == Object.ScalingType          );
        ReturnValue &= ( this.NumberOfCopies       == Object.NumberOfCopies       );
        ReturnValue &= ( this.PrintArea            == Object.PrintArea            );
        ReturnValue &= ( this.PrintToMultipleSheet == Object.PrintToMultipleSheet );
        ReturnValue &= ( this.Orientation          == Object.Orientation          );
      }
      else
        ReturnValue = false;

      return ReturnValue;
    }
  }

  /// <summary>
  /// Defines the attributes for radius dimensions
  /// </summary>
  [System.Serializable()]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("8F8D982E-C45F-4D0E-8587-092AB32CD4CF")]
  public class RadiusDimensionAttributes:DimensionSetBaseAttributes
  {
    /// <summary>
    /// Constructor
    /// Sets all the parameters
    /// </summary>
    public RadiusDimensionAttributes()
    {
    }

    internal RadiusDimensionAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
    {
    }

    /// <summary>
    /// Constructor
    /// Sets all the parameters by loading them from a file
    /// </summary>
    /// <param name="AttributesFile">Attributes file name</param>
    public RadiusDimensionAttributes(string AttributesFile):base(AttributesFile)
    {
    }

    /// <summary>
    /// Set the attributes by loading them from a file
    /// </summary>
    /// <param name="AttributeFile">Attribute file name</param>
    /// <returns>True if the attributes were loaded</returns>
    override public bool LoadAttributes(string AttributeFile)
    {
        bool ReturnValue = false;
        DrawingInternal.dotGrRadiusDimensionAttributes_t sAttributes = new DrawingInternal.dotGrRadiusDimensionAttributes_t();

        // The file name is stored on this object before ToStruct, so that it travels to the export
        // handler inside the struct.
        this.AttributeFilename = AttributeFile;
        sAttributes.ToStruct( this );
        // A nonzero result means success; only then are the loaded values copied back. On failure
        // this object keeps its earlier values, although AttributeFilename has already changed.
        if ( DrawingInternal.DelegateProxy.Delegate.ExportRadiusDimensionAttributesHandler( ref sAttributes ) != 0 )
        {
            sAttributes.FromStruct( this );
            ReturnValue = true;
        }
        return ReturnValue;
    }

    /// <summary>
    /// Returns true if the passed object has the same values as this 
    /// </summary>
    /// <param name="ObjectToCompare">Object to compare</param>
    /// <returns>True if the passed object has the same values as this</returns>
    override public bool IsEqual( System.Object ObjectToCompare )
    {
      bool ReturnValue = true;

      RadiusDimensionAttributes Object = ObjectToCompare as RadiusDimensionAttributes;
      if (Object != null)
      {
        // The comparison is done through reflection over this object's runtime type, so fields
        // added in subclasses are included.
        ReturnValue &= DrawingInternal.Tools.Comparer.CompareObjects(this.GetType(), this, Object);
      }
      else
        ReturnValue = false;

      return ReturnValue;
    }    
  }

  /// <summary>
  /// Base attributes for all view mark basic symbols
  /// </summary>
  [System.Serializable()]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("0A62AC47-6B05-4AA2-880F-4F96EDA74253")]
  public abstract class ViewMarkBasicSymbolAttributes:GenericAttributesBase
  {
    /// <summary>
    /// Symbol's size
    /// </summary>
    public double Size
    {
      get { return this._Size; }
      set { this._Size = value; }
    }
    private double _Size = 5;

    /// <summary>
    /// Symbol's shape
    /// </summary>
    public MarkSymbolShape Shape
    {
      get { return this._Shape; }
      set { this._Shape = value; }
    }
    private MarkSymbolShape _Shape = MarkSymbolShape.None;

    // ------------------------------------------->>> CONSTRUCTORS <<<-------------------------------------
    /// <summary>
    /// Default constructor
    /// </summary>
    public ViewMarkBasicSymbolAttributes() : this(5, MarkSymbolShape.None)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="size">Symbol size</param>
    /// <param name="shape">Symbol's shape</param>
    public ViewMarkBasicSymbolAttributes(double size, MarkSymbolShape shape)
    {
      this.Size = size;
      this.Shape = shape;
    }

    /// <summary>
    /// Returns true if the passed object has the same values as this
    /// </summary>
    /// <param name="ObjectToCompare">Object to compare</param>
    /// <returns>True if the passed object has the same values as this</returns>
    public override bool IsEqual(System.Object ObjectToCompare)
    {
      bool ReturnValue = true;

      ViewMarkBasicSymbolAttributes Object = ObjectToCompare as ViewMarkBasicSymbolAttributes;
      if (Object != null)
      {
        // Size is compared through Comparer.AreEqual rather than with == on the raw doubles.
        ReturnValue &= DrawingInternal.Tools.Comparer.AreEqual(this.Size, Object.Size);
        ReturnValue &= (this.Shape == Object.Shape);
      }
      else
        ReturnValue = false;

      return ReturnValue;
    }
  }

  /// <summary>
  /// Basic attributes for view marks 
  /// </summary>
  [System.Serializable()]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.Guid("4671C5A9-6B15-468D-9CCC-89310C3ECABB")]
  public class ViewMarkBasicTagAttributes:GenericAttributesBase
  {
    private Geometry3d.Vector _offset = new Geometry3d.Vector(0,0,0);
    private TagLocation _location = TagLocation.AboveLine;
    private ContainerElement _tagContent = new ContainerElement();

    /// <summary>
    /// Tags offset
    /// </summary>
    public Geometry3d.Vector Offset
    {
       get { return this._offset; }
       set { this._offset = value; }
    }

    /// <summary>
    /// Tag's location
    /// </summary>
    public TagLocation Location
    {
        get { return this._location; }
        set { this._location = value; }
    }

    /// <summary>
    /// View mark content
    /// </summary>
    public ContainerElement TagContent
    {
        get { return this._tagContent; }
        set { this._tagContent = value; }
    }

    // ------------------------------------------->>> CONSTRUCTORS <<<-------------------------------------
    /// <summary>
    /// Default constructor
    /// </summary>
    public ViewMarkBasicTagAttributes() : this( new Geometry3d.Vector(0,0,0), TagLocation.AboveLine, new ContainerElement() )
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name = "offset">Tag's offset</param>
    /// <param name="location">Tag's location</param>
    /// <param name="tagContent">Tag's content</param>
    public ViewMarkBasicTagAttributes(Geometry3d.Vector offset, TagLocation location, ContainerElement tagContent)
    {
        // The passed instances are stored as given, not copied, so changes the caller makes later
        // show through.
        Offset = offset;
        Location = location;
        TagContent = tagContent;
    }

    /// <summary>
    /// Returns true if the passed object has the same values as this
    /// </summary>
    /// <param name="ObjectToCompare">Object to compare</param>
    /// <returns>True if the passed object has the same values as this</returns>
    public override bool IsEqual(System.Object ObjectToCompare)
    {
      bool ReturnValue = true;

      ViewMarkBasicTagAttributes Object = ObjectToCompare as ViewMarkBasicTagAttributes;
      if (Object != null)
      {
        // The offset vectors are compared as points.
        ReturnValue &= Geometry3d.Point.AreEqual(this.Offset, Object.Offset);
        ReturnValue &= (this.Location == Object.Location);
        // A null TagContent on this object throws here.
        ReturnValue &= this.TagContent.IsEqual(Object.TagContent);
      }
      else
        ReturnValue = false;

      return ReturnValue;
    }
  }

  /// <summary>
  /// Color used in drawings, stored as a color index.
  /// </summary>
  [System.Serializable()]
  [System.Runtime.InteropServices.Guid("F327A5FF-1DCE-4F9B-AD69-42E9BDC0C230")]
  public struct TeklaDrawingColor
  {
      private readonly int encodedColor;

      /// <summary>
      /// Zero argument constructor, initializes color to default color
      /// </summary>
      public TeklaDrawingColor()
      {
          // This is the colour index used by the zero-argument constructor. Note that
          // default(TeklaDrawingColor), for example in an array element, does not run this
          // constructor and holds 0.
          encodedColor = 153;
      }
      /// <summary>
      /// Initializes DrawingColor to use color defined by the RGBColor
      /// </summary>
      /// <param name="RGB">RGB color to map to a color index</param>
      public TeklaDrawingColor(System.Drawing.Color RGB)
      {
          // The RGB value is mapped to an index through the colour handler; the alpha component is
          // ignored.
          encodedColor = DrawingInternal.TSDrawingColorHandler.GetColorIndexFromRGB(RGB.R, RGB.G, RGB.B);
      }
      /// <summary>
      /// Initializes DrawingColor to use Color defined by the enum
      /// </summary>
      /// <param name="ColorEnum">Color enum to interpret for color index.</param>
      public TeklaDrawingColor(DrawingColors ColorEnum)
      {
          // Only enum values found in the standard colour list are accepted; any other cast
          // integer throws.
          bool validEnumValue = DrawingInternal.TSDrawingColorHandler.GetStandardColorEnums().Any(p => p == ((int) ColorEnum));
          if (validEnumValue)
          {
              encodedColor = (int)ColorEnum;
          }
          else
          {
              throw new System.ArgumentOutOfRangeException("ColorEnum", ColorEnum, "Cannot initialize TeklaDrawingColor using this constructor with out of bounds enum");
          }
      }

      /// <summary>
      /// Initializes DrawingColor to use Hatch Color defined by the enum
      /// </summary>
      /// <param name="ColorEnum">Color enum to interpret for hatch's color</param>
      public TeklaDrawingColor( DrawingHatchColors ColorEnum )
      {
          // Hatch colours are checked against the same standard colour list as DrawingColors, not
          // against a separate hatch list.
          bool validEnumValue = DrawingInternal.TSDrawingColorHandler.GetStandardColorEnums().Any(p => p == ((int) ColorEnum));
          if (validEnumValue)
          {
              encodedColor = (int)ColorEnum;
          }
          else
          {
              throw new System.ArgumentOutOfRangeException("ColorEnum", ColorEnum, "Cannot initialize TeklaDrawingColor using this constructor with out of bounds enum");
          }
      }

      /// <summary>
      /// Returns the RGB color from the current color index 
      /// </summary>
      public System.Drawing.Color RGBColor
      {
          get
          {
              byte red, green, blue;
              // The Try result is ignored; if the lookup fails, the out bytes decide the colour
              // returned.
              DrawingInternal.TSDrawingColorHandler.TryGetRGBFromColorIndex(this.encodedColor, out red, out green, out blue);
              // The returned colour is always fully opaque, because FromArgb with three arguments
              // sets alpha to 255.
              return System.Drawing.Color.FromArgb(red, green, blue);
          }
      }
      /// <summary>
      /// Returns the enum for the current color index
      /// </summary>
      public DrawingColors DrawingColorEnum
      {
          get
          {
              // This cast is unchecked, so an index that came from RGB may have no named enum
              // member.
              return (DrawingColors)this.encodedColor;
          }
      }

      /// <summary>
      /// Returns the encoded color integer for current color. Should not be exposed as property in public API and should be only accessed through color setters/getters.
      /// </summary>
      internal int InternalColorInt
      {
          get
          {
              return this.encodedColor;
          }
      }
  }

  /// <summary>
  /// Base class, that defines data 'set' for the drawing database object.
  /// </summary>
  [System.Serializable()]
  public abstract class DatabaseObject
  {
    private DrawingInternal.ReturnValuesEnum _QueryReturnValue;

    // ------------------------------------------->>> FIELDS <<<--------------------------------------------
    internal static readonly int MAX_PROPERTY_NAME_LENGTH = 20;
    internal static readonly int MAX_PROPERTY_VALUE_STRING_LENGTH = 79;

    // ------------------------------------------->>> METHODS <<<-------------------------------------------
    /// <summary>
    /// Insert this drawing database object to the model.
    /// </summary>
    /// <returns>false if failed to insert.</returns>
    public abstract bool Insert();

    /// <summary>
    /// Fetch drawing database object.
    /// </summary>
    /// <returns>False if failed to fetch.</returns>
    public abstract bool Select();

    /// <summary>
    /// Modify the drawing database object.
    /// </summary>
    /// <returns>false if failed to modify.</returns>
    public abstract bool Modify();

    /// <summary>
    /// Delete this drawing database object from the model.
    /// </summary>
    /// <returns>False if failed to delete.</returns>
    public abstract bool Delete();

    /// <summary>
    /// Check if the object is a same database object.
    /// </summary>
    /// <param name="Object">
    /// The object to check.
    /// </param>
    /// <returns>
    /// True if same database object, otherwise false.
    /// </returns>
    public virtual bool IsSameDatabaseObject( DatabaseObject Object )
    {
      bool ReturnValue = false;

      // Both objects need non-null identifiers with nonzero IDs; otherwise the result is false,
      // even when the same instance is compared with itself. A null Object argument throws.
      if (this.DrawingIdentifier != null && this.DrawingIdentifier.ID        != default(int) &&
          this.Identifier         != null && this.Identifier.ID              != default(int) &&
          Object.DrawingIdentifier != null && Object.DrawingIdentifier.ID    != default(int) &&
          Object.Identifier        != null && Object.Identifier.ID           != default(int))
      {
          // Both the drawing ID and the object ID must match, because an object ID alone is
          // compared within a single drawing.
          ReturnValue = (this.DrawingIdentifier.ID == Object.DrawingIdentifier.ID &&
                         this.Identifier.ID          == Object.Identifier.ID);
      }

      return ReturnValue;
    }

    /// <summary>
    /// Result of the last query
    /// </summary>
    /// <value>The query return value</value>
    public DrawingInternal.ReturnValuesEnum QueryReturnValue
    {
      get { return this._QueryReturnValue; }
      set { this._QueryReturnValue = value; }
    }

    /// <summary>
    /// The drawing identifier.
    /// </summary>
    internal Identifier DrawingIdentifier
    {
      get { return this._DrawingIdentifier; }
      set { this._DrawingIdentifier = value; }
    }

    /// <summary>
    /// The identifier.
    /// </summary>
    internal Identifier Identifier
    {
      get { return this._Identifier; }
      set { this._Identifier = value; }
    }

    /// <summary>
    /// Identifier of view.
    /// </summary>
    internal Identifier ViewIdentifier
    {
        get { return this._ViewIdentifier; }
        set { this._ViewIdentifier = value; }
    }

    private Identifier _DrawingIdentifier = new Identifier();
    private Identifier _Identifier = new Identifier();
    private Identifier _ViewIdentifier = new Identifier();

    // ------------------------------------------->>> CONSTRUCTORS <<<-------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    internal DatabaseObject()
    {
      // These assignments replace the identifiers that the field initializers already created, so
      // every object starts with fresh, non-null identifiers. ViewIdentifier keeps its
      // field-initializer instance.
      this.DrawingIdentifier = new Identifier();
      this.Identifier        = new Identifier();
    }

    // ------------------------------------------->>> METHODS <<<-------------------------------------------

    /// <summary>
    /// Tries to set a user defined property in database for this parent. 
    /// On failure attempts to create a new property with given name in database.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="Property">Exported dotGr_UserProperty from native dll.</param>
    /// <returns>
    /// True if succeeded in either setting or creating process, false otherwise.
    /// </returns>
    internal bool UserPropertySet(string Name, ref DrawingInternal.dotGrUserProperty_t Property)
    {
      bool ReturnValue = false;

      // An empty name, or one longer than 20 characters, throws before any query. A null name
      // throws NullReferenceException here. The message quotes 21 (MAX_PROPERTY_NAME_LENGTH + 1)
      // as the upper bound, but 20 is the longest name that is accepted.
      if (Name.Length == 0 || Name.Length > MAX_PROPERTY_NAME_LENGTH)
      {
          throw new System.ArgumentException(string.Format("Property name must be between 0 and {0} characters", MAX_PROPERTY_NAME_LENGTH + 1));
      }

      // When the identifier is not valid, nothing is sent and the method returns false without an
      // exception.
      if ( this.Identifier.IsValid() )
      {
        Property.aName = Name;
        // The object's identity is copied into the property struct before the query type is set,
        // so that the set query is addressed to this object.
        Property.DatabaseObject.ToStruct( this );
        Property.DatabaseObject.QueryType = DrawingInternal.QueryTypeEnum.UDA_QUERY_SET;
        ReturnValue = QueryUserPropertySet( ref Property );
      }

      return ReturnValue;
    }


    /// <summary>
    /// Tries to get a user defined property from database for this parent, using decriptor string.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="queryType">Query type to use.</param>
    /// <param name="Property">Exported dotGr_UserProperty from native dll.</param>
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    internal bool UserPropertyGet(string Name, DrawingInternal.QueryTypeEnum queryType, ref DrawingInternal.dotGrUserProperty_t Property)
    {
      bool ReturnValue = false;

      // The get path does no length check on Name; it only needs a valid identifier, and it
      // returns false otherwise.
      if ( this.Identifier.IsValid() )
      {
        Property.aName = Name;
        Property.DatabaseObject.ToStruct( this );
        Property.DatabaseObject.QueryType = queryType;
        ReturnValue = QueryUserPropertyGet( ref Property );
      }

      return ReturnValue;
    }


    protected internal abstract bool QueryUserPropertyGet(ref DrawingInternal.dotGrUserProperty_t Property);
    protected internal abstract bool QueryUserPropertySet(ref DrawingInternal.dotGrUserProperty_t Property);

    /// <summary>
    /// Tries to set a user defined property in database for this parent. 
    /// On failure attempts to create a new property with given name in database.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="Value">Value of the property.</param>
    /// <returns>
    /// True if succeeded in either setting or creating process, false otherwise.
    /// </returns>
    public bool SetUserProperty(string Name, string Value)
    {
        bool ReturnValue = false;
        // Values longer than 79 characters are rejected before any query. A null Value throws
        // NullReferenceException here.
        if (Value.Length > MAX_PROPERTY_VALUE_STRING_LENGTH)
        {
            throw new System.ArgumentException(string.Format("Property value must be less or equal to {0} characters", MAX_PROPERTY_VALUE_STRING_LENGTH));
        }

        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_STRING;
        Property.aStringValue = Value;

        if (this.UserPropertySet(Name, ref Property))
        {
            ReturnValue = true;
        }

        return ReturnValue;
    }

    /// <summary>
    /// Tries to set a user defined property in database for this parent. 
    /// On failure attempts to create a new property with given name in database.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="Value">Value of the property.</param>
    /// <returns>
    /// True if succeeded in either setting or creating process, false otherwise.
    /// </returns>
    public bool SetUserProperty(string Name, int Value)
    {
        bool ReturnValue = false;

        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_INT;
        Property.IntValue = Value;

        if (this.UserPropertySet(Name, ref Property))
        {
            ReturnValue = true;
        }

        return ReturnValue;
    }

    /// <summary>
    /// Tries to set a user defined property in database for this parent. 
    /// On failure attempts to create a new property with given name in database.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="Value">Value of the property.</param>
    /// <returns>
    /// True if succeeded in either setting or creating process, false otherwise.
    /// </returns>
    public bool SetUserProperty(string Name, double Value)
    {
        bool ReturnValue = false;

        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_DOUBLE;
        Property.DoubleValue = Value;

        if (this.UserPropertySet(Name, ref Property))
        {
            ReturnValue = true;
        }

        return ReturnValue;
    }


    /// <summary>
    /// Tries to get a string value type user defined graphics parent property from database for 
    /// this parent, using decriptor string.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="Value">Value of the property(IN-OUT).</param>    
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetUserProperty(string Name, ref string Value)
    {
        bool ReturnValue = false;
        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_STRING;        

        if (this.UserPropertyGet(Name, DrawingInternal.QueryTypeEnum.UDA_QUERY_GET, ref Property))
        {
          ReturnValue = true;
          Value = Property.aStringValue;
        }

        return ReturnValue;
    }

    /// <summary>
    /// Tries to get an integer value type user defined graphics parent property from database for 
    /// this parent, using decriptor string.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="Value">Value of the property(IN-OUT).</param>    
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetUserProperty(string Name, ref int Value)
    {
        bool ReturnValue = false;
        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_INT;

        if (this.UserPropertyGet(Name, DrawingInternal.QueryTypeEnum.UDA_QUERY_GET, ref Property))
        {
          ReturnValue = true;
          Value = Property.IntValue;
        }

        return ReturnValue;
    }

    /// <summary>
    /// Tries to get a double value type user defined graphics parent property from database for 
    /// this parent, using decriptor string.
    /// </summary>
    /// <param name="Name">Name of the property.</param>
    /// <param name="Value">Value of the property(IN-OUT).</param>    
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetUserProperty(string Name, ref double Value)
    {
        bool ReturnValue = false;
        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_DOUBLE;

        if (this.UserPropertyGet(Name, DrawingInternal.QueryTypeEnum.UDA_QUERY_GET, ref Property))
        {
          ReturnValue = true;
          Value = Property.DoubleValue;
        }

        return ReturnValue;
    }

    static private System.Collections.Generic.Dictionary<string, string> CreateDictionaryFromLists(System.Collections.Generic.List<string> names, System.Collections.Generic.List<string> aValues)
    {
        System.Collections.Generic.Dictionary<string,string> ReturnValue = new System.Collections.Generic.Dictionary<string,string>();
        // Walking from the end means that for a duplicate name the entry with the lowest index is
        // written last and wins. For example, names [a, a] with values [1, 2] gives a=1. The
        // values list must be at least as long as names, or indexing throws.
        for ( int i = names.Count - 1; i >= 0 ; i--)
        {
            string name = names[i];
            string value = aValues[i];
            ReturnValue[name] = value;
        }
        return ReturnValue;
    }

    static private System.Collections.Generic.Dictionary<string, int> CreateDictionaryFromLists(System.Collections.Generic.List<string> names, System.Collections.Generic.List<int> aValues)
    {
        System.Collections.Generic.Dictionary<string,int> ReturnValue = new System.Collections.Generic.Dictionary<string,int>();
        // Same reverse walk as the string overload: for a duplicate name, the earliest entry wins.
        for ( int i = names.Count - 1; i >= 0 ; i--)
        {
            string name = names[i];
            int value = aValues[i];
            ReturnValue[name] = value;
        }
        return ReturnValue;
    }

    static private System.Collections.Generic.Dictionary<string, double> CreateDictionaryFromLists(System.Collections.Generic.List<string> names, System.Collections.Generic.List<double> aValues)
    {
        System.Collections.Generic.Dictionary<string,double> ReturnValue = new System.Collections.Generic.Dictionary<string,double>();
        // Same reverse walk as the string overload: for a duplicate name, the earliest entry wins.
        for ( int i = names.Count - 1; i >= 0 ; i--)
        {
            string name = names[i];
            double value = aValues[i];
            ReturnValue[name] = value;
        }
        return ReturnValue;
    }


    /// <summary>
    /// Tries to get all string property values of given list which are defined for the drawing database object instance.
    /// </summary>
    /// <param name="names">List of string names for user defined properties.</param>
    /// <param name="values">Out value containing matching string values for the given name list in the same order.</param>  
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetStringUserProperties(System.Collections.Generic.List<string> names, out System.Collections.Generic.Dictionary<string, string> values)
    {
        bool ReturnValue = false;
        values = new System.Collections.Generic.Dictionary<string, string>();

        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_STRING;

        // The names travel to the query through the list exporter, not through Property, so this
        // export has to happen before the query runs.
        DrawingInternal.ListExporter.ExportStringList(names);

        // The name "N/A" is only a placeholder; the real names are the ones exported just above,
        // and the query type selects the all-strings variant.
        if (this.UserPropertyGet("N/A", DrawingInternal.QueryTypeEnum.UDA_QUERY_ALL_STRINGS, ref Property))
        {
          ReturnValue = true;
          // Names are imported before values, so this read order must match the order the query
          // writes them in; swapping the two imports would pair wrong lists.
          System.Collections.Generic.List<string> resultNames = DrawingInternal.ListExporter.ImportStringList();
          System.Collections.Generic.List<string> resultValues = DrawingInternal.ListExporter.ImportStringList();
          // On success the out dictionary is replaced with the imported pairs; on failure it stays
          // the empty dictionary made at the start.
          values = CreateDictionaryFromLists(resultNames, resultValues);
        }
        return ReturnValue;
    }

    /// <summary>
    /// Tries to get all double property values of given list which are defined for the drawing database object instance.
    /// </summary>
    /// <param name="names">List of string names for user defined properties.</param>
    /// <param name="values">Out value containing matching double values for the given name list in the same order.</param>  
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetDoubleUserProperties(System.Collections.Generic.List<string> names, out System.Collections.Generic.Dictionary<string, double> values)
    {
        bool ReturnValue = false;
        values = new System.Collections.Generic.Dictionary<string, double>();

        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_STRING;

        // As in the string variant, the names are exported before the query; Property.Type stays
        // TYPE_STRING here and the query type alone selects doubles.
        DrawingInternal.ListExporter.ExportStringList(names);

        if (this.UserPropertyGet("N/A", DrawingInternal.QueryTypeEnum.UDA_QUERY_ALL_DOUBLES, ref Property))
        {
          ReturnValue = true;
          System.Collections.Generic.List<string> resultNames = DrawingInternal.ListExporter.ImportStringList();
          // Values come back through the double list importer; the names list must still be
          // imported first.
          System.Collections.Generic.List<double> resultValues = DrawingInternal.ListExporter.ImportDoubleList();
          values = CreateDictionaryFromLists(resultNames, resultValues);
        }
        return ReturnValue;
    }

    /// <summary>
    /// Tries to get all integer property values of given list which are defined for the drawing database object instance.
    /// </summary>
    /// <param name="names">List of string names for user defined properties.</param>
    /// <param name="values">Out value containing matching integer values for the given name list in the same order.</param>  
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetIntegerUserProperties(System.Collections.Generic.List<string> names, out System.Collections.Generic.Dictionary<string, int> values)
    {
        bool ReturnValue = false;
        values = new System.Collections.Generic.Dictionary<string, int>();

        DrawingInternal.dotGrUserProperty_t Property = new DrawingInternal.dotGrUserProperty_t();
        Property.Type = DrawingInternal.PropertyType.TYPE_STRING;

        // The names are exported before the all-integers query; the result type is chosen by the
        // query type, not by Property.Type.
        DrawingInternal.ListExporter.ExportStringList(names);

        if (this.UserPropertyGet("N/A", DrawingInternal.QueryTypeEnum.UDA_QUERY_ALL_INTEGERS, ref Property))
        {
          ReturnValue = true;
          System.Collections.Generic.List<string> resultNames = DrawingInternal.ListExporter.ImportStringList();
          // Values come back through the int list importer, read after the names.
          System.Collections.Generic.List<int> resultValues = DrawingInternal.ListExporter.ImportIntList();
          values = CreateDictionaryFromLists(resultNames, resultValues);
        }
        return ReturnValue;
    }


    /// <summary>
    /// Tries to get all string property values which are defined for the drawing database object instance.
    /// </summary>
    /// <param name="values">Out value containing the string properties by name.</param>  
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetStringUserProperties(out System.Collections.Generic.Dictionary<string, string> values)
    {
        // An empty name list is passed through to the all-strings query, so this overload's result
        // depends on how that query treats no names; the out dictionary is always replaced, and is
        // empty on failure.
        System.Collections.Generic.List<string> dummyInList = new System.Collections.Generic.List<string>();
        return this.GetStringUserProperties(dummyInList, out values);
    }

    /// <summary>
    /// Tries to get all double property values which are defined for the drawing database object instance.
    /// </summary>
    /// <param name="values">Out value containing the double properties by name.</param>  
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetDoubleUserProperties(out System.Collections.Generic.Dictionary<string, double> values)
    {
        // Same pattern as the string overload: an empty name list goes to the all-doubles query,
        // and values stays an empty dictionary when the query fails.
        System.Collections.Generic.List<string> dummyInList = new System.Collections.Generic.List<string>();
        return this.GetDoubleUserProperties(dummyInList, out values);
    }

    /// <summary>
    /// Tries to get all integer values which are defined for the drawing database object instance.
    /// </summary>
    /// <param name="values">Out value containing the integer properties by name.</param>  
    /// <returns>
    /// True if succeeded, otherwise false.
    /// </returns>
    public bool GetIntegerUserProperties(out System.Collections.Generic.Dictionary<string, int> values)
    {
        // Same pattern as the string overload: an empty name list goes to the all-integers query,
        // and values stays an empty dictionary when the query fails.
        System.Collections.Generic.List<string> dummyInList = new System.Collections.Generic.List<string>();
        return this.GetIntegerUserProperties(dummyInList, out values);
    }
  }

}
