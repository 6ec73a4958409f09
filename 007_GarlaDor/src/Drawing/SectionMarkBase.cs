using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Drawing.Internal;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;
using GarlaDor.Geometry3d;
using DrawingObjectVector = GarlaDor.Geometry3d.Vector;
using GeometryPoint = GarlaDor.Geometry3d.Point;
using SectionMark = GarlaDor.Drawing.SectionMark;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Base class for SectionMark and CurvedSectionMark drawing objects
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3B71DA52-226E-49A8-8835-9AD88E9DBECB")]
    public abstract class SectionMarkBase : DrawingObject
    {
        /// <summary>
        /// Left end point of the section mark
        /// </summary>
        public GeometryPoint LeftPoint
        {
            get
            {
                return _LeftPoint;
            }
            internal set
            {
                _LeftPoint = value;
            }
        }

        /// <summary>
        /// Right end point of the section mark
        /// </summary>
        public GeometryPoint RightPoint
        {
            get
            {
                return _RightPoint;
            }
            internal set
            {
                _RightPoint = value;
            }
        }

        /// <summary>
        /// Attributes of the section mark
        /// </summary>
        public SectionMarkAttributes Attributes
        {
            get
            {
                return (SectionMarkAttributes)_Attributes;
            }
            set
            {
                _Attributes = value;
            }
        }
        GeometryPoint _LeftPoint = new GeometryPoint();
        GeometryPoint _RightPoint = new GeometryPoint();
        #region SectionMarkSymbol Class
         /// <summary>
        /// This class is used for storing speciall symbol attributes of each line created
        /// </summary>
        [Serializable]
        public class SectionMarkSymbol : GenericAttributesBase
        {
            /// <summary>
            /// The supported actual types of SectionMarkSymbols.
            /// </summary>
            public enum SymbolShapes
            {
                /// <summary>
                /// No symbol is used
                /// </summary>
                None = 1,
                /// <summary>
                /// Symbol shape 1
                /// </summary>
                SymbolShape1 = 101,
                /// <summary>
                /// Symbol shape 2
                /// </summary>
                SymbolShape2 = 102,
                /// <summary>
                /// Symbol shape 3
                /// </summary>
                SymbolShape3 = 103,
                /// <summary>
                /// Symbol shape 4
                /// </summary>
                SymbolShape4 = 104,
                /// <summary>
                /// Symbol shape 5
                /// </summary>
                SymbolShape5 = 105,
                /// <summary>
                /// Symbol shape 6
                /// </summary>
                SymbolShape6 = 106,
                /// <summary>
                /// Symbol shape 7
                /// </summary>
                SymbolShape7 = 107,
                /// <summary>
                /// Symbol shape 8
                /// </summary>
                SymbolShape8 = 108,
                /// <summary>
                /// custom symbol
                /// </summary>
                Custom = 4,
            }
            /// <summary>
            /// Default constructor
            /// </summary>
            public SectionMarkSymbol() : this(SymbolShapes.None, 0.0, new GeometryPoint()) { }

            /// <summary>
            /// Shape to be used for symbol
            /// </summary>
            public SymbolShapes Shape
            {
                get
                {
                    return _Shape;
                }
                set
                {
                    _Shape=value;
                }
            }
            /// <summary>
            /// Size of the symbol
            /// </summary>
            public double Size
            {
                get
                {
                    return _Size;
                }
                set
                {
                    _Size=value;
                }
            }
            /// <summary>
            /// Position of symbol
            /// </summary>
            public GeometryPoint Position
            {
                get
                {
                    return _Position;
                }
                set
                {
                    _Position=value;
                }
            }
            SymbolShapes _Shape= SymbolShapes.None;
            double _Size;
            GeometryPoint _Position = new GeometryPoint();
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="shape">Shape to be used for symbol</param>
            /// <param name="size">Size of the symbol</param>
            /// <param name="position">Position of symbol</param>
            public SectionMarkSymbol(SymbolShapes shape, double size, GeometryPoint position)
            {
                Shape = shape;
                Size = size;
                Position = position;
            }
            /// <summary>
            /// Method used to compare instances of drawing symbol
            /// </summary>
            /// <param name="ObjectToCompare">Instance to compare with</param>
            /// <returns>True if the instances are equal</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                // The result starts as true and every compared field can only clear it, so all
                // three must match.
                bool bEqual = true;
                SectionMarkSymbol symbol = ObjectToCompare as SectionMarkSymbol;
                if (symbol != null)
                {
                    // Compare simple atributes
                    bEqual &= this.Shape == symbol.Shape;
                    // Size uses the shared comparer rather than ==, so small floating point
                    // differences still count as equal.
                    bEqual &= Comparer.AreEqual(this.Size, symbol.Size);
                    // This throws if Position is null, since Equals is called on this instance's
                    // point.
                    bEqual &= Position.Equals(symbol.Position);
                }
                else
                {
                    bEqual = false;
                }
                return bEqual;
            }
        }
        #endregion // SectionMarkSymbol Class

        /// <summary>
        /// Class used for storing section mark attributes
        /// </summary>
        [Serializable]
        public class SectionMarkAttributes : AttributesBase
        {
            /// <summary>
            /// Default Constructor
            /// Attributes are initialized according with .att file defined in xs_mark_default_attributes_file environment variable
            /// If there are not or some attributes from this .att file are missing, attributes from standard.att file are loaded.
            /// </summary>
            public SectionMarkAttributes() : base()
            {
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="AttributesFile">Name of the attributes to be loaded.
            /// If a valid name of the attributes file, is the default .att file for section mark changed to be the value sent as this parameter 
            /// instead of being the value fetched from xs_mark_default_attributes_file environment variable</param>   
            

            public SectionMarkAttributes(string AttributesFile)
                : base(AttributesFile)
            {
            }
            internal SectionMarkAttributes(bool SkipLoadingAttributes)
                : base(SkipLoadingAttributes)
            {
            }

            /// <summary>
            /// Loads attributes file attributes
            /// </summary>
            /// <param name="attributeFile">Attributes file file name to be loaded</param>
            /// <returns>True if the attributes were loaded successfully</returns>
            public override bool LoadAttributes(string attributeFile)
            {
                bool bRetVal = false;
                // The struct is filled from this instance before the export call so the attribute
                // file name set above travels with it to the native side.
                dotGrSectionMarkAttributes_t dotGrSectionMarkAttributesStruct = new dotGrSectionMarkAttributes_t();
                AttributeFilename = attributeFile;
                dotGrSectionMarkAttributesStruct.ToStruct(this);

                // A return of zero means the native handler succeeded; any other value leaves this
                // instance unchanged and the method returns false.
                if (0 == DelegateProxy.Delegate.ExportSectionMarkAttributesHandler(ref dotGrSectionMarkAttributesStruct))
                {
                    // Values read back from the struct overwrite the current properties, so fields
                    // the file does not define take whatever the native side returned.
                    dotGrSectionMarkAttributesStruct.FromStruct(this);
                    // Tags are read through a separate call after the main attributes, so the
                    // result is true only when both the attribute export and the tag import
                    // succeed.
                    bRetVal = MarkTagsExporter.ImportSectionMarkTags(this.TagsAttributes);
                }

                return bRetVal;
            }

            #region Properties
            /// <summary>
            /// Specifies the section mark name.
            /// </summary>
            public string MarkName
            {
                get
                {
                    return _MarkName;
                }
                set
                {
                    _MarkName=value;
                }
            }

            /// <summary>
            /// Specifies the section mark arrow length.
            /// </summary>         
            public double LineLength
            {
                get
                {
                    return _LineLength;
                }

                set
                {
                    _LineLength=value;
                }
            }


            /// <summary>
            /// Specifies the section mark line length
            /// </summary>
            public double LineWidth
            {
                get
                {
                    return _LineWidth;
                }

                set
                {
                    _LineWidth=value;
                }
            }

            /// <summary>
            /// Offset of the longer line. Only used when the section mark is created with second point longer.
            /// </summary>
            public double LineLengthOffset
            {
                get
                {
                    return _LineLengthOffset;
                }

                set
                {
                    _LineLengthOffset=value;
                }
            }
            /// <summary>
            /// Offset used when creating lines. 
            /// </summary>
            public double LineWidthOffsetLeft
            {
                get
                {
                    return _LineWidthOffsetLeft;
                }

                set
                {
                    _LineWidthOffsetLeft=value;
                }
            }
            /// <summary>
            /// Offset used when creating lines
            /// </summary>
            public double LineWidthOffsetRight
            {
                get
                {
                    return _LineWidthOffsetRight;
                }

                set
                {
                    _LineWidthOffsetRight=value;
                }
            }

            ///<summary>
            /// Specifies the color of the arrow. Colors from 0 to 11 can be used.
            ///</summary>    
            public DrawingColors LineColor
            {
                get
                {
                    return _LineColor;
                }

                set
                {
                    _LineColor=value;
                }
            }
            ///<summary>
            ///Specifies the color of the arrow. Colors from 0 to 255.
            ///</summary>        
            public TeklaDrawingColor TrueLineColor
            {
                get
                {
                    // The stored value is an indexed DrawingColors; the true colour is derived
                    // from it each time rather than stored.
                    return TSDrawingColorHandler.GetAsTrueColor((DrawingColors)_LineColor);
                }
                set
                {
                    // Setting a true colour keeps only its internal integer, so it replaces the
                    // value seen through LineColor as well.
                    _LineColor = (DrawingColors)value.InternalColorInt;
                }
            }

            /// <summary>
            /// Section mark symbol color
            /// </summary>
            public DrawingColors SymbolColor
            {
                get
                {
                    return _SymbolColor;
                }

                set
                {
                    _SymbolColor=value;
                }
            }

            /// <summary>
            /// Section mark symbol color
            /// </summary>
            public TeklaDrawingColor TrueSymbolColor
            {
                get
                {
                    return TSDrawingColorHandler.GetAsTrueColor((DrawingColors)_SymbolColor);
                }

                set
                {
                    // This shares storage with SymbolColor, so setting either property changes
                    // both.
                    _SymbolColor = (DrawingColors)value.InternalColorInt;
                }
            }

            /// <summary>
            /// Section mark symbol parameters. Position of symbol is offset to center of the mark.
            /// </summary>
            public SectionMarkSymbol LeftSymbol
            {
                get
                {
                    return _LeftSymbol;
                }

                set
                {
                    _LeftSymbol=value;
                }
            }
            /// <summary>
            /// Section mark symbol parameters. Position of symbol is offset to center of the mark.
            /// </summary>
            public SectionMarkSymbol RightSymbol
            {
                get
                {
                    return _RightSymbol;
                }

                set
                {
                    _RightSymbol=value;
                }
            }

            // private members

            string _MarkName = "";
            /// <summary>
            /// These defaults apply when loading is skipped or the loaded file does not supply the
            /// values.
            /// </summary>
            double _LineLength = 7.0;
            double _LineWidth = 10.0;
            double _LineLengthOffset = 12.5;
            double _LineWidthOffsetLeft = 15.0;
            double _LineWidthOffsetRight = 15.0;
            DrawingColors _LineColor = DrawingColors.NewLine5;
            DrawingColors _SymbolColor = DrawingColors.NewLine5;
            SectionMarkSymbol _LeftSymbol = new SectionMarkSymbol();
            SectionMarkSymbol _RightSymbol = new SectionMarkSymbol();
            SectionMarkTagsAttributes _TagsAttributes = new SectionMarkTagsAttributes();
            #endregion // Properties

            /// <summary>
            /// Tags that are shared among all section marks
            /// </summary>
            public SectionMarkTagsAttributes TagsAttributes
            {
                get
                {
                    return _TagsAttributes;
                }
                set
                {
                    _TagsAttributes = value;
                }
            }

            /// <summary>
            /// Method used to compare instances of section mark attributes
            /// </summary>
            /// <param name="ObjectToCompare">Instance to compare with</param>
            /// <returns>True if the instances are equal</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool bEqual = true;
                SectionMarkAttributes attr = ObjectToCompare as SectionMarkAttributes;
                if (attr != null)
                {
                    // All properties are compared by reflection on this instance's runtime type,
                    // which includes the tag attributes.
                    bEqual &= Comparer.CompareObjects(this.GetType(), this, attr);
                }
                else
                {
                    bEqual = false;
                }
                return bEqual;
            }
        }

        /// <summary>
        /// This class has to be added to have interface available from unmanaged code.
        /// </summary>
        [Serializable]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [Guid("6C75853A-6DE4-45B3-859E-D42C30FB0761")]
        public sealed class SectionMarkTagAttributes : ViewMarkBasicTagAttributes
        {
            /// <summary>
            /// This enum defines possible options for tag position for curved 
            /// section mark.
            /// </summary>
            public enum TagShowOnSide
            {
                /// <summary>
                /// ShowOnBothSides
                /// </summary>
                ShowOnBothSides = 1,

                /// <summary>
                /// Show on the left side of section mark
                /// </summary>
                ShowOnLeftSideOnly,

                /// <summary>
                /// Show on the right side of section mark
                /// </summary>
                ShowOnRightSideOnly,
            }

            /// <summary>
            /// This enum defines rotation behaviour of tag in relation to section mark
            /// 
            /// </summary>
            public enum TagTextRotation
            {
                /// <summary>
                /// Always Rotate
                /// </summary>
                AlwaysRotate = 1,

                /// <summary>
                /// Always horizontal
                /// </summary>
                AlwaysHorizontal,

                /// <summary>
                /// Don't rotate vertically
                /// </summary>
                DoNotRotateVertically,
                /// <summary>
                /// Always orthogonal
                /// </summary>
                AlwaysOrthogonal
            }

            /// <summary>
            /// This property returns or sets value representing on which
            /// side curved section mark should be shown on.
            /// Property is used and is valid only for curved section mark.
            /// </summary>
            public TagShowOnSide ShowOnSide
            {
                get
                {
                    return _ShowOnSide;
                }

                set
                {
                    _ShowOnSide = value;
                }
            }
            TagShowOnSide _ShowOnSide = TagShowOnSide.ShowOnBothSides;

            /// <summary>
            /// Specifies the tag rotation type.
            /// </summary>    
            public TagTextRotation TagRotation
            {
                get
                {
                    return _TagRotation;
                }

                set
                {
                    _TagRotation = value;
                }
            }
            TagTextRotation _TagRotation = TagTextRotation.AlwaysRotate;

            /// <summary>
            /// Default constructor
            /// </summary>
            public SectionMarkTagAttributes() : this(TagShowOnSide.ShowOnBothSides, TagLocation.AboveLine, new DrawingObjectVector(0, 0, 0), TagTextRotation.AlwaysRotate, new ContainerElement())
            { 
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="showOnSide">Side on which curved section mark should be shown</param>
            /// <param name="location">The position of the tag</param>
            /// <param name="offset">The offset of the tag</param>
            /// <param name="rotation">Tag rotation mode</param>
            /// <param name="tagContent">List of elements that define the content of the tag</param>
            public SectionMarkTagAttributes(TagShowOnSide showOnSide, TagLocation location, DrawingObjectVector offset, TagTextRotation rotation, ContainerElement tagContent)
                : base(offset, location, tagContent)
            {
                ShowOnSide = showOnSide;
                TagRotation = rotation;
            }

            /// <summary>
            /// Compares this instance of SectionMarkTagAttributes with another one.  
            /// </summary>
            /// <param name="ObjectToCompare">Another object of SectionMarkTagAttributes type to be compared against.</param>
            /// <returns>True if the two objects are equal</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool bEqual = true;

                SectionMarkTagAttributes objectToCompare = ObjectToCompare as SectionMarkTagAttributes;
                if (objectToCompare != null)
                {
                    // The base class compares offset, location and content; only the two
                    // properties added here are checked below.
                    bEqual &= base.IsEqual(objectToCompare);

                    // ShowOnSide and TagRotation are compared, other simple properties are compared by base class
                    bEqual &= this.ShowOnSide == objectToCompare.ShowOnSide;
                    bEqual &= this.TagRotation == objectToCompare.TagRotation;
                }
                else
                {
                    bEqual = false;
                }
                return bEqual;
            }
        }

        /// <summary>
        /// This class contains component classes for each possible section mark tag
        /// </summary>
        [Serializable()]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [Guid("8FC99EF6-B3C4-4628-B795-21FF7B621890")]
        public sealed class SectionMarkTagsAttributes : GenericAttributesBase
        {
            /// <summary>
            /// Default constructor
            /// </summary>
            public SectionMarkTagsAttributes() : 
                this(new SectionMarkTagAttributes(),
                    new SectionMarkTagAttributes(),
                    new SectionMarkTagAttributes(),
                    new SectionMarkTagAttributes(),
                    new SectionMarkTagAttributes())
            {
            }

            /// <summary>
            /// These initial instances are replaced in every constructor, because the default
            /// constructor passes in new ones.
            /// </summary>
            SectionMarkTagAttributes _tagA1 = new SectionMarkTagAttributes();
            SectionMarkTagAttributes _tagA2 = new SectionMarkTagAttributes();
            SectionMarkTagAttributes _tagA3 = new SectionMarkTagAttributes();
            SectionMarkTagAttributes _tagA4 = new SectionMarkTagAttributes();
            SectionMarkTagAttributes _tagA5 = new SectionMarkTagAttributes();

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="tagA1">Attributes for the tag A1</param>
            /// <param name="tagA2">Attributes for the tag A2</param>
            /// <param name="tagA3">Attributes for the tag A3</param>
            /// <param name="tagA4">Attributes for the tag A4</param>
            /// <param name="tagA5">Attributes for the tag A5</param>
            public SectionMarkTagsAttributes(
                SectionMarkTagAttributes tagA1,
                SectionMarkTagAttributes tagA2,
                SectionMarkTagAttributes tagA3,
                SectionMarkTagAttributes tagA4,
                SectionMarkTagAttributes tagA5)
            {
                this.TagA1 = tagA1;
                this.TagA2 = tagA2;
                this.TagA3 = tagA3;
                this.TagA4 = tagA4;
                this.TagA5 = tagA5;
            }

            /// <summary>
            /// Compares this instance of SectionMarkTagsAttributes with another one.  
            /// </summary>
            /// <param name="ObjectToCompare">Another object of SectionMarkTagsAttributes type to be compared against.</param>
            /// <returns>True if the two objects are equal</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool bEqual = true;

                SectionMarkTagsAttributes objectToCompare = ObjectToCompare as SectionMarkTagsAttributes;
                if (objectToCompare != null)
                {
                    // Each tag's own IsEqual is called, so a null tag on this instance throws
                    // instead of returning false.
                    bEqual &= TagA1.IsEqual(objectToCompare.TagA1);
                    bEqual &= TagA2.IsEqual(objectToCompare.TagA2);
                    bEqual &= TagA3.IsEqual(objectToCompare.TagA3);
                    bEqual &= TagA4.IsEqual(objectToCompare.TagA4);
                    bEqual &= TagA5.IsEqual(objectToCompare.TagA5);
                }
                else
                {
                    bEqual = false;
                }

                return bEqual;
            }

            /// <summary>
            /// Tag that is always shown for section marks
            /// </summary>    
            public SectionMarkTagAttributes TagA1
            {
                get
                {
                    return _tagA1;
                }
                set
                {
                    _tagA1 = value;
                }
            }

            /// <summary>
            /// Tag that is always shown for section marks
            /// </summary>    
            public SectionMarkTagAttributes TagA2
            {
                get
                {
                    return _tagA2;
                }
                set
                {
                    _tagA2 = value;
                }
            }

            /// <summary>
            /// Tag that is always shown for section marks
            /// </summary>    
            public SectionMarkTagAttributes TagA3
            {
                get
                {
                    return _tagA3;
                }
                set
                {
                    _tagA3 = value;
                }
            }

            /// <summary>
            /// Tag that is always shown for section marks
            /// </summary>    
            public SectionMarkTagAttributes TagA4
            {
                get
                {
                    return _tagA4;
                }
                set
                {
                    _tagA4 = value;
                }
            }

            /// <summary>
            /// Tag that is always shown for section marks
            /// </summary>    
            public SectionMarkTagAttributes TagA5
            {
                get
                {
                    return _tagA5;
                }
                set
                {
                    _tagA5 = value;
                }
            }
        }

        /// <summary>
        /// Method for initialising the object. Constructor should call this method.
        /// </summary>
        void Initialize(bool SkipLoadingAttributes)
        {
            // Initialize default attributes
            Attributes = new SectionMarkAttributes(SkipLoadingAttributes);
        }

        internal SectionMarkBase(bool SkipLoadingAttributes)
        {
            // Attributes must exist before any database operation, since DbOperation reads their
            // tags.
            Initialize(SkipLoadingAttributes);
        }

        /// <summary>
        /// Abstract method for the CalculatedValues
        /// </summary>
        /// <param name="OperationType">Database data operation type</param>
        /// <returns>True if successful</returns>
        internal abstract bool DbOperation(QueryTypeEnum OperationType);

        /// <summary>
        /// Common method for section marks.
        /// </summary>
        /// <param name="OperationType">Database data operation type</param>
        /// <param name="dotGrSectionMark">Section mark struct</param>
        /// <returns>True if successful</returns>
        protected bool DbOperation(QueryTypeEnum OperationType, ref dotGrSectionMark_t dotGrSectionMark)
        {
            bool bRetVal = false;

            // set operation type for database
            dotGrSectionMark.DrawingObject.DatabaseObject.QueryType = OperationType;

            // The drawing, view and object identifiers are checked against the operation type
            // first; if the check fails nothing is exported and the method returns false.
            if (Exceptions.CheckMinimalExportValues(
                OperationType,
                dotGrSectionMark.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
                dotGrSectionMark.DrawingObject.DatabaseObject.ViewIdentifier.ID,
                dotGrSectionMark.DrawingObject.DatabaseObject.Identifier.ID,
                true))
            {
                bool bTagsExportSucceed = true;
                // Tags are sent only before an insert or update, because select and delete have no
                // tag values to write.
                if (OperationType == QueryTypeEnum.QUERY_INSERT || OperationType == QueryTypeEnum.QUERY_UPDATE)
                {
                    // This information is not exported in the same function as the SectionMark as this would break backwards compatibility.
                    // Doing it like this enables us to reuse the already existing MarkTagsExport class
                    bTagsExportSucceed &= MarkTagsExporter.ExportSectionMarkTags(Attributes.TagsAttributes);
                }

                // The mark is sent to the native handler after the tags so the tags are already in
                // place when the mark is inserted or updated.
                if (DelegateProxy.Delegate.ExportSectionMarkHandler(ref dotGrSectionMark) == 0)
                {
                    // After select, update and delete the tags are read back into the attributes;
                    // after an insert they are not, so the values passed in remain.
                    if (OperationType != QueryTypeEnum.QUERY_INSERT)
                    {
                        bTagsExportSucceed &= MarkTagsExporter.ImportSectionMarkTags(this.Attributes.TagsAttributes);
                    }
                    // The result is true only if the minimal values check, the mark handler and
                    // every tag step succeeded.
                    bRetVal = bTagsExportSucceed;
                }
            }
            return bRetVal;
        }
                    
        /// <summary>
        /// Deletes the SectionMark from the database.
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Delete()
        {
            return DbOperation(QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modifies the SectionMark in the database.
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Modify()
        {
            return DbOperation(QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Writes the SectionMark to the database.
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Insert()
        {
            bool bReturnValue = false;
            // Only a plain SectionMark can be inserted on its own; any other subclass, such as a
            // curved section mark, throws instead of returning false.
            if (this is SectionMark)
            {
                bReturnValue = DbOperation(QueryTypeEnum.QUERY_INSERT);
            }
            else
            {
                // Callers must catch this exception, because the method does not report this case
                // through its return value.
                throw new InvalidOperationException("It is not possible to insert curved section mark independently of the curved section view");
            }
            return bReturnValue;
        }

        /// <summary>
        /// Fetches information about the section mark from the database.
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Select()
        {
            return DbOperation(QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// Method used to compare instances of SectionMark
        /// </summary>
        /// <param name="ObjectToCompare">Instance to compare with</param>
        /// <returns>True if the instances are equal</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool bEqual = true;
            SectionMarkBase mark = ObjectToCompare as SectionMarkBase;
            if (mark != null)
            {
                bEqual &= GeometryPoint.AreEqual(LeftPoint, mark.LeftPoint);
                bEqual &= GeometryPoint.AreEqual(RightPoint, mark.RightPoint);
                bEqual &= this.Attributes.IsEqual(mark.Attributes);
            }
            else
            {
                bEqual = false;
            }

            return bEqual;
        }

    }
}
