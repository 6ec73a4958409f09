/*
 * Models two kinds of curved dimension set, orthogonal and radial, together with their attribute
 * classes and the shared dimension-set attribute base with its enums and nested attribute groups.
 * Each constructor calls Initialize, which sets the object type and installs a fresh attributes
 * object; the geometry constructors then replace that object with the caller's. QueryOperation
 * sends an object to the drawing side and reads it back. It copies the object into an interop
 * struct, checks the drawing, view and object identifiers, pushes the dimension points and the
 * buffer through ListExporter, calls the delegate handler, and on success copies the struct and
 * the point list back. LoadAttributes runs the same round trip for attribute files, and the
 * IsEqual overrides compare field by field.
 */
using System;
using GarlaDor.Geometry3d;

namespace GarlaDor
{
        namespace Drawing
        {
            /// <summary>
            /// CurvedDimensionSet is a class that represents a CurvedDimensionSet from GarlaDor.
            /// When using the DrawingHandler to create CurvedDimensionSets, they will be instances of this class.
            /// </summary>
            [Serializable]
            [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
            [System.Runtime.InteropServices.Guid("DBC2BCD1-803E-4181-8812-2CD8E4BB8A54")]
            public sealed class CurvedDimensionSetOrthogonal : CurvedDimensionSetBase
            {
                /// <summary>
                /// Hides the base Attributes with a typed view of the same storage. The getter
                /// casts base.Attributes, so it throws InvalidCastException if the base holds an
                /// attributes object of another type. The setter writes to the base, so base-class
                /// code sees the same instance.
                /// </summary>
                public new CurvedDimensionSetOrthogonalAttributes Attributes
                {
                    get { return (CurvedDimensionSetOrthogonalAttributes)base.Attributes; }
                    set { base.Attributes = value; }
                }

                #region Constructors

                /// <summary>
                /// Shared by every constructor. It stamps the object type and replaces Attributes
                /// with a new orthogonal attributes object, passing SkipLoadingAttributes through
                /// to that object's constructor.
                /// </summary>
                private void Initialize(bool SkipLoadingAttributes = false)
                {
                    Type = ObjectTypes.CURVED_DIMENSION_SET_ORTHOGONAL;
                    Attributes = new CurvedDimensionSetOrthogonalAttributes(SkipLoadingAttributes);
                }

                /// <summary>
                /// Builds with attributes created through the non-skipping path, the same as
                /// passing false to the next constructor.
                /// </summary>
                internal CurvedDimensionSetOrthogonal()
                {
                    Initialize(false);
                }

                internal CurvedDimensionSetOrthogonal(bool SkipLoadingAttributes)
                {
                    Initialize(SkipLoadingAttributes);
                }

                /// <summary>
                /// Runs Initialize before storing the identifiers, so the identifiers are never
                /// overwritten by it. This is the form used to refer to an object that already
                /// exists in a view of a drawing.
                /// </summary>
                internal CurvedDimensionSetOrthogonal(Identifier Id, Identifier ViewIdentifier, Identifier DrawingIdentifier)
                {
                    Initialize();
                    Identifier = Id;
                    this.ViewIdentifier = ViewIdentifier;
                    this.DrawingIdentifier = DrawingIdentifier;
                }

                /// <summary>
                /// The base constructor takes the arc points, dimension points and distance; this
                /// body then runs after it.
                /// </summary>
                internal CurvedDimensionSetOrthogonal(ViewBase View,
                    Point ArcPoint1,
                    Point ArcPoint2,
                    Point ArcPoint3,
                    PointList DimensionPoints,
                    double Distance,
                    CurvedDimensionSetOrthogonalAttributes Attributes)
                    : base(View, ArcPoint1, ArcPoint2, ArcPoint3, DimensionPoints, Distance)
                {
                    // Initialize must run before the assignment on the next line, because it
                    // installs default attributes; in the reverse order the caller's Attributes
                    // would be replaced by a fresh default object.
                    Initialize();
                    this.Attributes = Attributes;
                }
                #endregion

                /// <summary>
                /// Method to make DrawingHandler to communicate with GarlaDor
                /// </summary>
                /// <param name="OperationType"></param>
                /// <returns></returns>
                protected override bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
                {
                    bool ReturnValue = false;
                    // The struct is the interop form of this object; ToStruct fills it from the
                    // current fields before anything is checked.
                    var t = new GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonal_t();
                    t.ToStruct(this);

                    // Acts as a gate on the identifiers read back from the struct for this
                    // OperationType. When it returns false, nothing is exported, the handler is
                    // not called, and the method returns false with the object unchanged.
                    if (Exceptions.CheckMinimalExportValues(
                        OperationType,
                        t.DimensionSetBase.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
                        t.DimensionSetBase.DrawingObject.DatabaseObject.ViewIdentifier.ID,
                        t.DimensionSetBase.DrawingObject.DatabaseObject.Identifier.ID,
                        true))
                    {
                        // The point list and the integer buffer travel through ListExporter rather
                        // than inside the struct. They are exported before the handler call so the
                        // handler can read them during the same operation.
                        GarlaDor.DrawingInternal.ListExporter.ExportPointList(DimensionPoints);
                        GarlaDor.DrawingInternal.ListExporter.ExportIntList(DimensionSetBuffer);
                        // Written into the struct after ToStruct, so the handler receives the
                        // requested operation type together with the object data.
                        t.DimensionSetBase.DrawingObject.DatabaseObject.QueryType = OperationType;

                        // A nonzero handler result counts as success; zero leaves this object as
                        // it was and returns false.
                        if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportCurvedDimensionSetOrthogonalHandler(ref t) != 0)
                        {
                            // Copies the handler's results back into this object, then replaces
                            // DimensionPoints with the list the handler left in ListExporter. The
                            // list is imported only after the handler call, because that call
                            // produces it.
                            t.FromStruct(this);
                            DimensionPoints = GarlaDor.DrawingInternal.ListExporter.ImportPointListAsPointList();
                            ReturnValue = true;
                        }
                    }
                    return ReturnValue;
                }

                /// <summary>
                /// Starts from true and ANDs in each comparison, so every one of them must hold.
                /// The &amp;= operator does not short-circuit, so all comparisons run even after a
                /// mismatch. Any object that is not a CurvedDimensionSetOrthogonal, including null
                /// and a radial set, gives false.
                /// </summary>
                public override bool IsEqual(object ObjectToCompare)
                {
                    var returnValue = true;

                    if (ObjectToCompare is CurvedDimensionSetOrthogonal other)
                    {
                        returnValue &= this.DimensionPoints.IsEqual(other.DimensionPoints);
                        returnValue &= Point.AreEqual(this.ArcPoint1, other.ArcPoint1);
                        returnValue &= Point.AreEqual(this.ArcPoint2, other.ArcPoint2);
                        returnValue &= Point.AreEqual(this.ArcPoint3, other.ArcPoint3);
                        // Distance goes through Comparer.AreEqual rather than ==, while the points
                        // use their own AreEqual and IsEqual helpers.
                        returnValue &= GarlaDor.DrawingInternal.Tools.Comparer.AreEqual(this.Distance, other.Distance);
                        // Delegates to the attributes' IsEqual, which compares the attribute
                        // objects as a whole through Comparer.CompareObjects.
                        returnValue &= this.Attributes.IsEqual(other.Attributes);
                    }
                    else
                    {
                        returnValue = false;
                    }
                    return returnValue;
                }

                /// <summary>
                /// Attribute set for orthogonal curved dimension sets. It adds no fields of its
                /// own; the public constructors read an attributes file through the base class, and
                /// the internal one lets Initialize skip loading.
                /// </summary>
                [Serializable]
                [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
                [System.Runtime.InteropServices.Guid("F07AD233-B5A6-4D5B-8977-9D11D5B13E4C")]
                public sealed class CurvedDimensionSetOrthogonalAttributes : CurvedDimensionSetBaseAttributes
                {
                    #region Constructors

                    /// <summary>
                    /// Reads all attributes from a file. Attributes are accessible as member variables after the constructor has been called.
                    /// </summary>
                    public CurvedDimensionSetOrthogonalAttributes()
                    {
                    }

                    /// <summary>
                    /// Reads all attributes from a file. Attributes are accessible as member variables after the constructor has been called.
                    /// </summary>
                    /// <param name="AttributesFile">Name of the attributes file.</param>
                    public CurvedDimensionSetOrthogonalAttributes(String AttributesFile)
                        : base(AttributesFile)
                    {
                    }
                    #endregion

                    /// <summary>
                    /// Used by the owning set's Initialize to forward the skip flag to the base
                    /// attributes constructor.
                    /// </summary>
                    internal CurvedDimensionSetOrthogonalAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
                    {
                    }

                    /// <summary>
                    /// Loads attributes from an attribute file.
                    /// </summary>
                    /// <param name="attributeFilename">Name of the attribute file to load.</param>
                    /// <returns>True if the attributes were loaded successfully.</returns>
                    public override bool LoadAttributes(string attributeFilename)
                    {
                        // AttributeFilename is assigned before ToStruct so that the file name is
                        // carried in the struct the handler reads. The name stays assigned even
                        // when loading fails.
                        bool returnValue = false;
                        var t = new GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonalAttributes_t();

                        AttributeFilename = attributeFilename;
                        t.ToStruct(this);

                        // A nonzero result means the handler filled the struct; FromStruct then
                        // copies the loaded values into this object. On zero the members keep
                        // their previous values and false is returned.
                        if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportCurvedDimensionSetOrthogonalAttributesHandler(ref t) != 0)
                        {
                            t.FromStruct(this);
                            returnValue = true;
                        }

                        return returnValue;
                    }

                    /// <summary>
                    /// Any object that is not of this exact attributes type gives false. Otherwise
                    /// the comparison goes to Comparer.CompareObjects with the runtime type of this
                    /// instance.
                    /// </summary>
                    public override bool IsEqual(object ObjectToCompare)
                    {
                        var returnValue = true;

                        if (ObjectToCompare is CurvedDimensionSetOrthogonalAttributes other)
                        {
                            returnValue &= GarlaDor.DrawingInternal.Tools.Comparer.CompareObjects(GetType(), this, other);
                        }
                        else
                        {
                            returnValue = false;
                        }
                        return returnValue;
                    }
                }
            }

            /// <summary>
            /// CurvedDimensionSet is a class that represents a CurvedDimensionSet from GarlaDor.
            /// When using the DrawingHandler to create CurvedDimensionSets, they will be instances of this class.
            /// </summary>
            [Serializable]
            [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
            [System.Runtime.InteropServices.Guid("EA763F0F-FCEB-4B5A-BFD7-7B36FA8663BD")]
            public sealed class CurvedDimensionSetRadial : CurvedDimensionSetBase
            {
                /// <summary>
                /// Attribute set for radial curved dimension sets. Unlike the orthogonal
                /// attributes, it adds two properties with defaults, and both are part of the
                /// struct round trip only if that struct carries them.
                /// </summary>
                [Serializable]
                [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
                [System.Runtime.InteropServices.Guid("393EEC57-A73F-4ABF-8255-C7C1F8562374")]
                public sealed class CurvedDimensionSetRadialAttributes : CurvedDimensionSetBaseAttributes
                {
                    /// <summary>
                    /// Defaults to measuring Distance rather than Angle, as long as a constructor
                    /// or LoadAttributes does not overwrite it.
                    /// </summary>
                    public CurvedDimensionSetBaseAttributes.CurvedDimensionTypes CurvedDimensionType { get; set; } = CurvedDimensionTypes.Distance;
                    /// <summary>
                    /// Defaults to Absolute, whose underlying value is 2.
                    /// </summary>
                    public DimensionTypes DimensionType { get; set; } = DimensionSetBaseAttributes.DimensionTypes.Absolute;

                    #region Constructors
                    /// <summary>
                    /// Reads all attributes from a file. Attributes are accessible as member variables after the constructor has been called.
                    /// </summary>
                    public CurvedDimensionSetRadialAttributes()
                    {
                    }

                    /// <summary>
                    /// Forwards the skip flag to the base. Unlike the orthogonal variant this
                    /// constructor is public, so callers outside the assembly can build radial
                    /// attributes without loading a file.
                    /// </summary>
                    public CurvedDimensionSetRadialAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes)
                    {
                    }

                    /// <summary>
                    /// Reads all attributes from a file. Attributes are accessible as member variables after the constructor has been called.
                    /// </summary>
                    /// <param name="AttributesFile">Name of the attributes file.</param>
                    public CurvedDimensionSetRadialAttributes(String AttributesFile)
                        : base(AttributesFile)
                    {
                    }
                    #endregion

                    /// <summary>
                    /// Loads attributes from an attribute file.
                    /// </summary>
                    /// <param name="attributeFilename">Name of the attribute file to load.</param>
                    /// <returns>True if the attributes were loaded successfully.</returns>
                    public override bool LoadAttributes(string attributeFilename)
                    {
                        // Same round trip as the orthogonal LoadAttributes, using the radial
                        // struct and handler. The file name is set first, and the members are
                        // overwritten only on a nonzero handler result.
                        bool returnValue = false;
                        var t = new GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadialAttributes_t();

                        AttributeFilename = attributeFilename;
                        t.ToStruct(this);

                        if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportCurvedDimensionSetRadialAttributesHandler(ref t) != 0)
                        {
                            t.FromStruct(this);
                            returnValue = true;
                        }

                        return returnValue;
                    }

                    /// <summary>
                    /// Exact-type check followed by Comparer.CompareObjects on the runtime type;
                    /// any other type, or null, gives false.
                    /// </summary>
                    public override bool IsEqual(object ObjectToCompare)
                    {
                        var returnValue = true;

                        if (ObjectToCompare is CurvedDimensionSetRadialAttributes other)
                        {
                            returnValue &= GarlaDor.DrawingInternal.Tools.Comparer.CompareObjects(GetType(), this, other);
                        }
                        else
                        {
                            returnValue = false;
                        }
                        return returnValue;
                    }
                }

                /// <summary>
                /// Typed view of base.Attributes; the cast in the getter throws if the base holds
                /// non-radial attributes.
                /// </summary>
                public new CurvedDimensionSetRadialAttributes Attributes
                {
                    get { return (CurvedDimensionSetRadialAttributes)base.Attributes; }
                    set { base.Attributes = value; }
                }

                #region Constructors
                /// <summary>
                /// Stamps the radial object type and installs fresh radial attributes, forwarding
                /// the skip flag.
                /// </summary>
                private void Initialize(bool SkipLoadingAttributes = false)
                {
                    Type = ObjectTypes.CURVED_DIMENSION_SET_RADIAL;
                    Attributes = new CurvedDimensionSetRadialAttributes(SkipLoadingAttributes);
                }

                internal CurvedDimensionSetRadial()
                {
                    Initialize(false);
                }

                internal CurvedDimensionSetRadial(bool SkipLoadingAttributes)
                {
                    Initialize(SkipLoadingAttributes);
                }

                /// <summary>
                /// Passes the identifiers to the base constructor and then assigns them again after
                /// Initialize, so the values that remain are the ones passed in.
                /// </summary>
                internal CurvedDimensionSetRadial(Identifier Id, Identifier ViewIdentifier, Identifier DrawingIdentifier)
                    : base(Id, ViewIdentifier, DrawingIdentifier)
                {
                    Initialize();
                    Identifier = Id;
                    this.ViewIdentifier = ViewIdentifier;
                    this.DrawingIdentifier = DrawingIdentifier;
                }

                /// <summary>
                /// Geometry goes to the base constructor; the caller's attributes are assigned
                /// after Initialize so they replace the defaults it installs.
                /// </summary>
                internal CurvedDimensionSetRadial(ViewBase View,
                    Point ArcPoint1,
                    Point ArcPoint2,
                    Point ArcPoint3,
                    PointList DimensionPoints,
                    double Distance,
                    CurvedDimensionSetRadialAttributes Attributes)
                    : base(View, ArcPoint1, ArcPoint2, ArcPoint3, DimensionPoints, Distance)
                {
                    Initialize();
                    this.Attributes = Attributes;
                }
                #endregion
                /// <summary>
                /// Method to make DrawingHandler to communicate with GarlaDor
                /// </summary>
                /// <param name="OperationType"></param>
                /// <returns></returns>
                protected override bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
                {
                    // Mirrors the orthogonal QueryOperation with the radial struct and handler.
                    // The identifiers are checked, the points and buffer are exported before the
                    // call, and the struct and points are imported back only on a nonzero result.
                    bool ReturnValue = false;
                    var t = new GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadial_t();
                    t.ToStruct(this);

                    if (Exceptions.CheckMinimalExportValues(
                        OperationType,
                        t.DimensionSetBase.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
                        t.DimensionSetBase.DrawingObject.DatabaseObject.ViewIdentifier.ID,
                        t.DimensionSetBase.DrawingObject.DatabaseObject.Identifier.ID,
                        true))
                    {
                        GarlaDor.DrawingInternal.ListExporter.ExportPointList(DimensionPoints);
                        GarlaDor.DrawingInternal.ListExporter.ExportIntList(DimensionSetBuffer);
                        t.DimensionSetBase.DrawingObject.DatabaseObject.QueryType = OperationType;

                        if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportCurvedDimensionSetRadialHandler(ref t) != 0)
                        {
                            t.FromStruct(this);
                            // The imported list replaces DimensionPoints, so any PointList
                            // reference a caller kept from before the query is no longer the
                            // object's list.
                            DimensionPoints = GarlaDor.DrawingInternal.ListExporter.ImportPointListAsPointList();
                            ReturnValue = true;
                        }
                    }
                    return ReturnValue;
                }

                /// <summary>
                /// All of the dimension points, the three arc points, the distance and the
                /// attributes must match, and the other object must be a CurvedDimensionSetRadial;
                /// otherwise the result is false.
                /// </summary>
                public override bool IsEqual(object ObjectToCompare)
                {
                    var returnValue = true;

                    if (ObjectToCompare is CurvedDimensionSetRadial other)
                    {
                        returnValue &= this.DimensionPoints.IsEqual(other.DimensionPoints);
                        returnValue &= Point.AreEqual(this.ArcPoint1, other.ArcPoint1);
                        returnValue &= Point.AreEqual(this.ArcPoint2, other.ArcPoint2);
                        returnValue &= Point.AreEqual(this.ArcPoint3, other.ArcPoint3);
                        returnValue &= GarlaDor.DrawingInternal.Tools.Comparer.AreEqual(this.Distance, other.Distance);
                        returnValue &= this.Attributes.IsEqual(other.Attributes);
                    }
                    else
                    {
                        returnValue = false;
                    }
                    return returnValue;
                }
            }

            /// <summary>
            /// Base class for the attributes of dimension sets.
            /// </summary>
            [Serializable]
            [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
            [System.Runtime.InteropServices.Guid("29A7B5B5-0A5B-4C46-A626-14BE01AA998C")]
            public abstract class DimensionSetBaseAttributes : AttributesBase
            {
                /// <summary>
                /// Shared by the attribute classes below. It holds the common colour, arrowhead,
                /// format, placing and text settings, and it nests the enums and the attribute
                /// groups they use.
                /// </summary>
                public enum CombineFormats
                {
                    Off,
                    NumberOfItemsTimesLength,
                    NumberOfItemsTimesLengthEqualsResult
                }

                /// <summary>
                /// Used as the type of CurvedDimensionSetRadialAttributes.CurvedDimensionType,
                /// which defaults to Distance.
                /// </summary>
                public enum CurvedDimensionTypes
                {
                    Distance,
                    Angle
                }

                public enum DimensionTextPlacings
                {
                    AboveDimensionLine,
                    OnDimensionLine
                }

                /// <summary>
                /// Members carry explicit, non-consecutive values, so each one is identified by its
                /// number, not its position. For example, Elevation is declared last but its value
                /// 8 lies between USAbsolute (4) and USAbsolute2 (16).
                /// </summary>
                public enum DimensionTypes
                {
                    Relative = 1,
                    Absolute = 2,
                    RelativeAndAbsolute = 3,
                    USAbsolute = 4,
                    USAbsolute2 = 16,
                    AbsoluteWithShortRelatives = 35,
                    AbsoluteWithAllRelativesAbove = 99,
                    Elevation = 8
                }

                /// <summary>
                /// Implicitly numbered from 0 in declaration order, so NoDecimals is 0 and the
                /// default value of this enum.
                /// </summary>
                public enum DimensionValueFormats
                {
                    NoDecimals,
                    OneOptionalDecimal,
                    OneDecimal,
                    TwoOptionalDecimals,
                    TwoDecimals,
                    ThreeOptionalDecimals,
                    ThreeDecimals,
                    RationalPart,
                    SuperscriptEnding
                }

                /// <summary>
                /// The positive members equal the count in their name (OnePerEight = 8,
                /// OnePerThousand = 1000). The three members ending in PerOne use negative values.
                /// None of them is 0, so default(DimensionValuePrecisions) matches no member, which
                /// is why the precision field below is initialised to Whole.
                /// </summary>
                public enum DimensionValuePrecisions
                {
                    Whole = 1,
                    OnePerTwo = 2,
                    OnePerThree = 3,
                    OnePerFour = 4,
                    OnePerEight = 8,
                    OnePerSixteen = 16,
                    OnePerThirtytwo = 32,
                    OnePerTen = 10,
                    OnePerHundred = 100,
                    OnePerThousand = 1000,
                    TwoAndHalfPerOne = -25,
                    FivePerOne = -50,
                    TenPerOne = -100
                }

                public enum DimensionValueUnits
                {
                    Automatic,
                    Millimeter,
                    Centimeter,
                    Meter,
                    Inch
                }

                /// <summary>
                /// Numbered from 1, so the enum's default value 0 names no member; the exaggeration
                /// fields therefore start with explicit values.
                /// </summary>
                public enum ExaggerationDirections
                {
                    LeftDown = 1,
                    RightUp = 2,
                    Both = 3
                }

                /// <summary>
                /// Also numbered from 1, so an uninitialised field of this type would hold 0, which
                /// matches no member.
                /// </summary>
                public enum ExaggerationOrigins
                {
                    NearDimensionLine = 1,
                    NearMeasuredObject = 2
                }

                public enum ExtensionLineTypes
                {
                    No,
                    Yes,
                    NotOnGridlines
                }


                /// <summary>
                /// SharpenedRectangle is fixed at 8, so the values 4 to 7 name no member.
                /// </summary>
                public enum FrameTypes
                {
                    None,
                    Rectangle,
                    Underline,
                    RoundedRectangle,
                    SharpenedRectangle = 8
                }

                public enum Placings
                {
                    Free,
                    Fixed
                }

                public enum ShortDimensionTypes
                {
                    Inside,
                    Outside
                }

                #region Constructors

                /// <summary>
                /// Each of these constructors only forwards to AttributesBase. The skip flag and
                /// the file name are handled there, and the nested defaults come from the field
                /// initialisers below.
                /// </summary>
                public DimensionSetBaseAttributes()
                {
                }

                internal DimensionSetBaseAttributes(bool SkipLoadingAttributes)
                    : base(SkipLoadingAttributes)
                {
                }

                public DimensionSetBaseAttributes(string AttributesFile)
                    : base(AttributesFile)
                {
                }

                internal DimensionSetBaseAttributes(string AttributesFile, bool SkipLoadingAttributes)
                    : base(AttributesFile, SkipLoadingAttributes)
                {
                }

                #endregion

                #region Public data

                /// <summary>
                /// The setters store the reference they are given, so assigning one nested
                /// attribute object to two attribute sets makes them share it.
                /// </summary>
                public ArrowheadAttributes Arrowhead
                {
                    get { return arrowhead; }
                    set { arrowhead = value; }
                }

                public DrawingColors Color
                {
                    get { return color; }
                    set { color = value; }
                }

                /// <summary>
                /// Reads and writes the same color field as Color. The getter converts the stored
                /// value through TSDrawingColorHandler. The setter casts the colour's
                /// InternalColorInt to DrawingColors, so setting TrueColor changes Color as well.
                /// </summary>
                public TeklaDrawingColor TrueColor
                {
                    get { return GarlaDor.DrawingInternal.TSDrawingColorHandler.GetAsTrueColor(color); }
                    set { color = (DrawingColors)value.InternalColorInt; }
                }

                /// <summary>
                /// Defaults to false; no constructor of this class sets it.
                /// </summary>
                public bool TransparentBackground { get; set; } = false;

                public DimensionFormatAttributes Format
                {
                    get { return format; }
                    set { format = value; }
                }

                public DimensionPlacingAttributes Placing
                {
                    get { return placing; }
                    set { placing = value; }
                }

                public DimensionTextAttributes Text
                {
                    get { return text; }
                    set { text = value; }
                }

                #endregion

                #region Private data

                /// <summary>
                /// Field initialisers run for every instance, so each attribute set gets its own
                /// Black colour, arrowhead and format, placing and text objects. Instances share a
                /// nested object only when one is assigned to both through a setter.
                /// </summary>
                DrawingColors color = DrawingColors.Black;
                /// <summary>
                /// Arrowhead default: arrowheads at both ends, filled arrow type, with the two
                /// numeric arguments passed as given to ArrowheadAttributes.
                /// </summary>
                ArrowheadAttributes arrowhead = new ArrowheadAttributes(
                    ArrowheadPositions.Both,
                    ArrowheadTypes.FilledArrow,
                    2,
                    1);

                DimensionFormatAttributes format = new DimensionFormatAttributes();
                DimensionPlacingAttributes placing = new DimensionPlacingAttributes();
                DimensionTextAttributes text = new DimensionTextAttributes();

                #endregion

                #region Dimension Format Attributes Class

                /// <summary>
                /// Unit, format and precision of dimension values. The parameterless constructor
                /// chains to the three-value one with Whole, NoDecimals and Automatic.
                /// </summary>
                [Serializable]
                [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
                [System.Runtime.InteropServices.Guid("857AEF30-5675-4807-B09E-AE130A0A14F9")]
                public sealed class DimensionFormatAttributes : GenericAttributesBase
                {
                    #region Constructors

                    /// <summary>
                    /// Unit (Millimeter, Inch, ...), format (1.2mm, 1/8") and precision (2.1mm, 2-1/8") of
                    /// dimension values.
                    /// </summary>
                    public DimensionFormatAttributes()
                        : this(
                        DimensionValuePrecisions.Whole,
                        DimensionValueFormats.NoDecimals,
                        DimensionValueUnits.Automatic)
                    {
                    }

                    /// <summary>
                    /// Unit (Millimeter, Inch, ...), format (1.2mm, 1/8") and precision (2.1mm, 2-1/8") of
                    /// dimension values.
                    /// </summary>
                    /// <param name="precision">Whole, half, fourth, eighth, ...</param>
                    /// <param name="format">Number of decimals.</param>
                    /// <param name="unit">Millimeter, inch, ...</param>
                    public DimensionFormatAttributes(DimensionValuePrecisions precision,
                          DimensionValueFormats format,
                          DimensionValueUnits unit)
                    {
                        // Assigns through the properties; the constructor performs no range check,
                        // so any enum value, including an unnamed one, is stored as given.
                        Precision = precision;
                        Format = format;
                        Unit = unit;
                    }

                    #endregion

                    /// <summary>
                    /// The initialiser to Whole is replaced by the constructor argument, because
                    /// every constructor chains to the three-value one.
                    /// </summary>
                    DimensionValuePrecisions precision = DimensionValuePrecisions.Whole;
                    DimensionValueFormats format;
                    DimensionValueUnits unit;

                    public DimensionValuePrecisions Precision
                    {
                        get { return precision; }
                        set { precision = value; }
                    }

                    public DimensionValueFormats Format
                    {
                        get { return format; }
                        set { format = value; }
                    }

                    public DimensionValueUnits Unit
                    {
                        get { return unit; }
                        set { unit = value; }
                    }

                    /// <summary>
                    /// Not set by either constructor, so it starts false; IsEqual still compares
                    /// it.
                    /// </summary>
                    public bool UseDigitGrouping { get; set; }

                    /// <summary>
                    /// Uses an as-cast, so null or an object of another type yields false.
                    /// Otherwise Precision, Format, Unit and UseDigitGrouping must all match.
                    /// </summary>
                    public override bool IsEqual(object ObjectToCompare)
                    {
                        bool ReturnValue = true;

                        DimensionFormatAttributes other = ObjectToCompare as DimensionFormatAttributes;

                        if (other != null)
                        {
                            ReturnValue &= this.Precision == other.Precision;
                            ReturnValue &= this.Format == other.Format;
                            ReturnValue &= this.Unit == other.Unit;
                            ReturnValue &= this.UseDigitGrouping == other.UseDigitGrouping;
                        }
                        else
                        {
                            ReturnValue = false;
                        }

                        return ReturnValue;
                    }
                }

                #endregion

                #region Dimension Placing Attributes Class

                /// <summary>
                /// Holds the placing mode plus nested direction and distance objects. The default
                /// constructor builds fresh direction and distance objects rather than sharing any.
                /// </summary>
                [Serializable]
                [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
                [System.Runtime.InteropServices.Guid("A5B9D042-F3F8-45DE-AC7B-698E624FE6FF")]
                public sealed class DimensionPlacingAttributes : GenericAttributesBase
                {
                    #region Constructors

                    /// <summary> Place automatically and displace as neccessary. </summary>
                    public DimensionPlacingAttributes()
                        : this(Placings.Free, new PlacingDirectionAttributes(), new PlacingDistanceAttributes())
                    {
                    }

                    /// <summary>
                    /// Place automatically and displace as neccessary.
                    /// </summary>
                    /// <param name="placing">Free or fixed.</param>
                    /// <param name="direction">Sideways or perpendicular dimensions and gridline dimensions.</param>
                    /// <param name="distance">
                    /// Distance between dimensions and the measured distance and the distance between the
                    /// dimension line and the text.
                    /// </param>
                    public DimensionPlacingAttributes(Placings placing,
                          PlacingDirectionAttributes direction,
                          PlacingDistanceAttributes distance)
                    {
                        // The three-value constructor stores the references it is given, including
                        // null, and replaces the objects created by the field initialisers.
                        Placing = placing;
                        Direction = direction;
                        Distance = distance;
                    }

                    #endregion

                    Placings placing;
                    /// <summary>
                    /// These initialisers run before the constructor body, which always overwrites
                    /// them, so the objects they create are discarded.
                    /// </summary>
                    PlacingDirectionAttributes direction = new PlacingDirectionAttributes();
                    PlacingDistanceAttributes distance = new PlacingDistanceAttributes();

                    public Placings Placing
                    {
                        get { return placing; }
                        set { placing = value; }
                    }

                    public PlacingDirectionAttributes Direction
                    {
                        get { return direction; }
                        set { direction = value; }
                    }

                    public PlacingDistanceAttributes Distance
                    {
                        get { return distance; }
                        set { distance = value; }
                    }

                    /// <summary>
                    /// Compares Placing by value and delegates Direction and Distance to their own
                    /// IsEqual. Because this calls methods on this.Direction and this.Distance,
                    /// both must be non-null here or a NullReferenceException is thrown.
                    /// </summary>
                    public override bool IsEqual(object ObjectToCompare)
                    {
                        bool ReturnValue = true;

                        DimensionPlacingAttributes other = ObjectToCompare as DimensionPlacingAttributes;

                        if (other != null)
                        {
                            ReturnValue &= this.Placing == other.Placing;
                            ReturnValue &= this.Direction.IsEqual(other.Direction);
                            ReturnValue &= this.Distance.IsEqual(other.Distance);
                        }
                        else
                        {
                            ReturnValue = false;
                        }

                        return ReturnValue;
                    }
                }

                #endregion

                #region Dimension Text Attributes Class

                /// <summary>
                /// Holds the font, the frame type and the text position. The parameterless
                /// constructor uses a new FontAttributes, no frame, and text above the dimension
                /// line.
                /// </summary>
                [Serializable]
                [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
                [System.Runtime.InteropServices.Guid("3AF44CA7-58DD-4760-A4ED-82091E1CE89F")]
                public sealed class DimensionTextAttributes : GenericAttributesBase
                {
                    #region Constructors
                    public DimensionTextAttributes()
                        : this(new FontAttributes(),
                          FrameTypes.None,
                          DimensionTextPlacings.AboveDimensionLine)
                    {
                    }

                    public DimensionTextAttributes(FontAttributes font,
                          FrameTypes frame,
                          DimensionTextPlacings textPlacing)
                    {
                        // References are stored as passed; a null font is accepted here but makes
                        // IsEqual throw when it calls Font.IsEqual.
                        Font = font;
                        Frame = frame;
                        TextPlacing = textPlacing;
                    }
                    #endregion

                    /// <summary>
                    /// Overwritten by every constructor, because both chain to the three-argument
                    /// one.
                    /// </summary>
                    FontAttributes font = new FontAttributes();
                    FrameTypes frame;
                    DimensionTextPlacings textPlacing;

                    public FontAttributes Font
                    {
                        get { return font; }
                        set { font = value; }
                    }

                    public FrameTypes Frame
                    {
                        get { return frame; }
                        set { frame = value; }
                    }

                    public DimensionTextPlacings TextPlacing
                    {
                        get { return textPlacing; }
                        set { textPlacing = value; }
                    }

                    /// <summary>
                    /// Font is compared through its own IsEqual, and Frame and TextPlacing by
                    /// value; an object of another type, or null, gives false.
                    /// </summary>
                    public override bool IsEqual(object ObjectToCompare)
                    {
                        bool ReturnValue = true;

                        DimensionTextAttributes other = ObjectToCompare as DimensionTextAttributes;

                        if (other != null)
                        {
                            ReturnValue &= this.Font.IsEqual(other.Font);
                            ReturnValue &= this.Frame == other.Frame;
                            ReturnValue &= this.TextPlacing == other.TextPlacing;
                        }
                        else
                        {
                            ReturnValue = false;
                        }

                        return ReturnValue;
                    }
                }

                #endregion

                #region Combined Dimension Attributes Class

                /// <summary>
                /// Settings for grouping repeated dimensions. By default at least 3 items are
                /// needed, shown as NumberOfItemsTimesLength, and the field initialisers repeat the
                /// same defaults.
                /// </summary>
                [Serializable]
                [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
                [System.Runtime.InteropServices.Guid("79698FCD-FA1E-4EFC-94C3-DDC01B7CB8A2")]
                public sealed class CombinedDimensionAttributes : GenericAttributesBase
                {
                    #region Constructors
                    public CombinedDimensionAttributes()
                        : this(3,
                          CombineFormats.NumberOfItemsTimesLength)
                    {
                    }

                    public CombinedDimensionAttributes(int minimumNumberToCombine,
                          CombineFormats format)
                    {
                        // No validation: zero or a negative MinimumNumberToCombine is stored
                        // unchanged.
                        MinimumNumberToCombine = minimumNumberToCombine;
                        Format = format;
                    }
                    #endregion

                    int minimumNumberToCombine = 3;
                    CombineFormats format = CombineFormats.NumberOfItemsTimesLength;

                    public int MinimumNumberToCombine
                    {
                        get { return minimumNumberToCombine; }
                        set { minimumNumberToCombine = value; }
                    }

                    public CombineFormats Format
                    {
                        get { return format; }
                        set { format = value; }
                    }

                    /// <summary>
                    /// Both MinimumNumberToCombine and Format must match; a non-matching type gives
                    /// false.
                    /// </summary>
                    public override bool IsEqual(object ObjectToCompare)
                    {
                        bool ReturnValue = true;

                        CombinedDimensionAttributes combineAttr = ObjectToCompare as CombinedDimensionAttributes;

                        if (combineAttr != null)
                        {
                            ReturnValue &= this.MinimumNumberToCombine == combineAttr.MinimumNumberToCombine;
                            ReturnValue &= this.Format == combineAttr.Format;
                        }
                        else
                        {
                            ReturnValue = false;
                        }

                        return ReturnValue;
                    }
                }

                #endregion

                #region Dimension Exaggeration Attributes Class

                /// <summary>
                /// The parameterless constructor leaves the field defaults in place: disabled,
                /// LeftDown, NearDimensionLine, width 5.0, position 2.0 and height 5.0.
                /// </summary>
                [Serializable]
                [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
                [System.Runtime.InteropServices.Guid("E7443D88-CE4B-4081-A131-C19A73F32AB1")]
                public sealed class DimensionExaggerationAttributes : GenericAttributesBase
                {
                    #region Constructors
                    public DimensionExaggerationAttributes()
                    {
                    }

                    /// <summary>
                    /// Sets all six values at once; the parameter names match the properties, so
                    /// this. is needed to reach the properties.
                    /// </summary>
                    public DimensionExaggerationAttributes(Boolean ExaggerationEnabled,
                        ExaggerationDirections ExaggerationDirection,
                        ExaggerationOrigins ExaggerationOrigin,
                        double ExaggerationWidth,
                        double ExaggerationPosition,
                        double ExaggerationHeight)
                    {
                        this.ExaggerationEnabled = ExaggerationEnabled;
                        this.ExaggerationDirection = ExaggerationDirection;
                        this.ExaggerationOrigin = ExaggerationOrigin;
                        this.ExaggerationWidth = ExaggerationWidth;
                        this.ExaggerationPosition = ExaggerationPosition;
                        this.ExaggerationHeight = ExaggerationHeight;
                    }
                    #endregion

                    private bool _ExaggerationEnabled;

                    /// <summary>
                    /// Explicit start values are needed, because an enum field left at 0 would hold
                    /// no named member of ExaggerationDirections or ExaggerationOrigins.
                    /// </summary>
                    private ExaggerationDirections
                        _ExaggerationDirection = ExaggerationDirections.LeftDown;

                    private ExaggerationOrigins
                        _ExaggerationOrigin = ExaggerationOrigins.NearDimensionLine;

                    private double _ExaggerationWidth = 5.0;
                    private double _ExaggerationPosition = 2.0;
                    private double _ExaggerationHeight = 5.0;

                    public Boolean ExaggerationEnabled
                    {
                        get { return _ExaggerationEnabled; }
                        set { _ExaggerationEnabled = value; }
                    }

                    public ExaggerationDirections ExaggerationDirection
                    {
                        get { return _ExaggerationDirection; }
                        set { _ExaggerationDirection = value; }
                    }

                    public ExaggerationOrigins ExaggerationOrigin
                    {
                        get { return _ExaggerationOrigin; }
                        set { _ExaggerationOrigin = value; }
                    }

                    public double ExaggerationWidth
                    {
                        get { return _ExaggerationWidth; }
                        set { _ExaggerationWidth = value; }
                    }

                    public double ExaggerationPosition
                    {
                        get { return _ExaggerationPosition; }
                        set { _ExaggerationPosition = value; }
                    }

                    public double ExaggerationHeight
                    {
                        get { return _ExaggerationHeight; }
                        set { _ExaggerationHeight = value; }
                    }

                    /// <summary>
                    /// The enum and bool fields are compared with ==. The three doubles are wrapped
                    /// in GarlaDor.Datatype.Double and compared with its Equals, the other side
                    /// being converted by that type's explicit cast, rather than compared with ==
                    /// on raw doubles.
                    /// </summary>
                    public override bool IsEqual(object ObjectToCompare)
                    {
                        bool ReturnValue = true;

                        DimensionExaggerationAttributes other = ObjectToCompare as DimensionExaggerationAttributes;

                        if (other != null)
                        {
                            ReturnValue &= this.ExaggerationEnabled == other.ExaggerationEnabled;
                            ReturnValue &= this.ExaggerationDirection == other.ExaggerationDirection;
                            ReturnValue &= this.ExaggerationOrigin == other.ExaggerationOrigin;
                            ReturnValue &=
                                (new GarlaDor.Datatype.Double(this.ExaggerationWidth)).Equals(
                                  (GarlaDor.Datatype.Double)other.ExaggerationWidth);
                            ReturnValue &=
                                (new GarlaDor.Datatype.Double(this.ExaggerationPosition)).Equals(
                                  (GarlaDor.Datatype.Double)other.ExaggerationPosition);
                            ReturnValue &=
                                (new GarlaDor.Datatype.Double(this.ExaggerationHeight)).Equals(
                                  (GarlaDor.Datatype.Double)other.ExaggerationHeight);
                        }
                        else
                        {
                            ReturnValue = false;
                        }

                        return ReturnValue;
                    }
                }

                #endregion
            }
        }
    }
