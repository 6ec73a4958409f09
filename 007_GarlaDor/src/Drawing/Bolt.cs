namespace GarlaDor.Drawing
{
    using Datatype;
    using System;
    using System.Collections;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;
    using GarlaDor.DrawingInternal.Tools;
    using Comparer = GarlaDor.DrawingInternal.Tools.Comparer;

    using System.Runtime.InteropServices;

    /// <summary> <para />
    /// A class that represents a drawing bolt. <para />
    /// </summary> <para />
    /// <para>Related Tables: </para> <para />
    /// BLT_BOLT <para />
    /// <para>Related Attributes File(S):</para> <para />
    /// <example>
    /// DEFAULT.BLT <code>
    /// BLT_ATTRIBUTES TEMPLATE <para />
    ///   ACTIVE     : INT (-100)  <para />
    ///   HOLES      : INT (-100)  <para />
    ///   AXIS       : INT (100)  <para />
    ///   INDEX      : INT (0) <para />
    ///   COLOR      : INT (4)  <para />
    ///   REPRESENTATION : INT (5),(2) <para />
    /// END TEMPLATE </code>
    /// </example>
    /// </summary>
    /// <seealso cref="T:GarlaDor.Drawing.ModelObject" />
    /// <seealso cref="T:GarlaDor.Drawing.Bolt.BoltAttributes"/>
    [Serializable()]
#pragma warning disable CS0618 // Type or member is obsolete
    [ClassInterface(ClassInterfaceType.AutoDual)]
#pragma warning restore CS0618 // Type or member is obsolete
    [GuidAttribute("0C04118E-0139-475C-B7D2-995FC4239230")]
    public sealed class Bolt : ModelObject
    {
        #region Public attributes
        /// <summary>
        /// Get or set the bolt attributes.
        /// </summary>
        public BoltAttributes Attributes
        {
            get
            {
                return (BoltAttributes)this._Attributes;
            }
            set
            {
                this._Attributes = value;
            }
        }
        #endregion

        #region Overrides and Comparison functions
        /// <summary>
        /// Makes a deep memberwised compare between objects.
        /// </summary>
        /// <param name="ObjectToCompare">Object to be compared.</param>
        /// <returns><b>True</b> if objects are equal. Otherwise, the comparison failed on a first non-equal member, and <b>False</b> is returned.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool ReturnValue = true;

            Bolt BoltToCompare = ObjectToCompare as Bolt;

            if (BoltToCompare != null)
            {
                // Only the attributes are compared. Identifiers and other inherited state do not
                // take part.
                ReturnValue &= this.Attributes.IsEqual(BoltToCompare.Attributes);
            }
            else
            {
                ReturnValue = false;
            }

            return ReturnValue;
        }
        #endregion

        internal Bolt()
        {
            Initialize(false);
        }

        internal Bolt(bool SkipLoadingAttributes)
        {
            Initialize(SkipLoadingAttributes);
        }

        private void Initialize(bool SkipLoadingAttributes = false)
        {
            this.Type = ObjectTypes.BOLT;
            this.Attributes = new BoltAttributes(SkipLoadingAttributes);
        }

        /// <summary>
        /// Sends this bolt to the database with the requested query type. The fields are copied
        /// back only when the handler returns nonzero, so a failed call leaves the object
        /// unchanged.
        /// </summary>
        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool ReturnValue = false;
            dotGrBolt_t values = new dotGrBolt_t();
            values.ToStruct(this);

            values.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
            if (DelegateProxy.Delegate.ExportBoltHandler(ref values) != 0)
            {
                values.FromStruct(this);
                ReturnValue = true;
            }
            return ReturnValue;
        }
        /// <summary>
        /// Deletes a drawing bolt that exists in the database.
        /// </summary>
        /// <returns><b>True</b> if the function succeeded, otherwise <b>False</b>.</returns>
        public override bool Delete()
        {
            return this.QueryOperation(QueryTypeEnum.QUERY_DELETE);
        }
        /// <summary>
        /// Modifies a drawing bolt that exists in the database.
        /// </summary>
        /// <returns><b>True</b> if the function succeeded, otherwise <b>False</b>.</returns>
        public override bool Modify()
        {
            return this.QueryOperation(QueryTypeEnum.QUERY_UPDATE);
        }
        /// <summary>
        /// [Not implemented for Bolt.]
        /// </summary>
        /// <returns>False.</returns>
        public override bool Insert()
        {
            return false;
        }
        /// <summary>
        /// Fetches a drawing object that exists in the database.
        /// </summary>
        /// <returns><b>True</b> if the function succeeded, otherwise <b>False</b>.</returns>
        public override bool Select()
        {
            return this.QueryOperation(QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// Imports the integer list left by the previous export and reads the flag at index. The
        /// index must be within the range of that list.
        /// </summary>
        internal bool CheckVisibility(int index)
        {
            bool ReturnValue = false;

            var flags = ListExporter.ImportIntList();

            if (flags[index] != 0)
                ReturnValue = true;

            return ReturnValue;
        }

        /// <summary>
        /// Contains the attributes of a drawing bolt. The object contains the default values defined in attributes template. 
        /// With this class you can control the bolt colors and presentation.
        /// </summary>
        [Serializable()]
#pragma warning disable CS0618 // Type or member is obsolete
        [ClassInterface(ClassInterfaceType.AutoDual)]
#pragma warning restore CS0618 // Type or member is obsolete
        [GuidAttribute("33DA0E79-2223-4C9B-8F2D-EAC5326A0CF0")]
        public sealed class BoltAttributes : AttributesBase
        {
            /// <summary>
            /// Bit set of SymbolContents flags, read and written through SymbolContainsHole and
            /// SymbolContainsAxis.
            /// </summary>
            internal SymbolContents _SymbolContents;

            #region Public Attributes
            /// <summary>
            /// The color of the bolt.
            /// </summary>
            public DrawingColors Color
            {
                get
                {
                    return this._Color;
                }
                set
                {
                    this._Color = value;
                }
            }

            /// <summary>
            /// The true color of the bolt.
            /// </summary>
            public TeklaDrawingColor TrueColor
            {
                get { return TSDrawingColorHandler.GetAsTrueColor(this._Color); }
                // Stores the true color as its internal integer cast to DrawingColors, so the
                // getter converts back from the same field.
                set { this._Color = (DrawingColors)value.InternalColorInt; }
            }

            /// <summary>
            /// The representation of the bolt symbol.
            /// </summary>
            public Representation Representation
            {
                get
                {
                    return this._Representation;
                }
                set
                {
                    this._Representation = value;
                }
            }

            /// <summary>
            /// If true then the symbol contains the bolt hole. This property have no meaning if the representation of the bolt is not the symbol or symbol2 or not user defined.
            /// </summary>
            public bool SymbolContainsHole
            {
                get { return (this._SymbolContents & SymbolContents.Hole) != 0; }
                set
                {
                    if (value)
                    {
                        this._SymbolContents |= SymbolContents.Hole;
                    }
                    else
                    {
                        this._SymbolContents &= ~SymbolContents.Hole;
                    }
                }
            }

            /// <summary>
            /// If true then the symbol contains the bolt axis. This property have no meaning if the representation of the bolt is not the symbol or symbol2.
            /// </summary>
            public bool SymbolContainsAxis
            {
                get { return (this._SymbolContents & SymbolContents.Axis) != 0; }
                set
                {
                    if (value)
                    {
                        this._SymbolContents |= SymbolContents.Axis;
                    }
                    else
                    {
                        this._SymbolContents &= ~SymbolContents.Axis;
                    }
                }
            }

            /// <summary>
            /// A custom presentation representation.
            /// </summary>
            public string CustomPresentation
            {
                get
                {
                    return this._CustomPresentation;
                }
                set
                {
                    this._CustomPresentation = value;
                }
            }
            #endregion

            #region Private initializers

            private void InitializeDefaultAttributes()
            {
                this.Color = DrawingColors.Green;
                this.Representation = Representation.Symbol3;
                this.SymbolContainsAxis = true;
                this.SymbolContainsHole = true;
            }
            #endregion

            #region PrimitiveTypes/Default values
            private DrawingColors _Color = DrawingColors.Green;
            private Representation _Representation = Representation.Symbol3;
            private string _CustomPresentation = "";
            #endregion PrimitiveTypes/Default values

            #region Constructors
            /// <summary>
            /// Empty constructor. All the attributes are initialized to the default values specified in drawing settings.
            /// </summary>
            public BoltAttributes()
            {
                // The public empty constructor skips file loading, so only the hard-coded defaults
                // apply.
                Initialize(true);
            }

            internal BoltAttributes(bool SkipLoadingAttributes):base(SkipLoadingAttributes)
            {
                Initialize(SkipLoadingAttributes);
            }

            /// <summary>
            /// Constructor. Initializes the attributes from the attribute file and if it doesn't contain a attribute then the attribute will be initialized to the default values specified in the drawing settings.. 
            /// </summary>
            /// <param name="AttributeFile">Name of the attribute file.</param>
            public BoltAttributes(string AttributeFile):base(AttributeFile, true)
            {
                Initialize(false);
            }

            private void Initialize(bool SkipLoadingAttributes = false)
            {
                // Defaults are set first, so that a load that fails or is partial leaves defined
                // values behind.
                this.InitializeDefaultAttributes();
                if (!SkipLoadingAttributes)
                    LoadAttributes(AttributeFilename);
            }
            #endregion Constructors

            #region Attribute Retrieving

            /// <summary>
            /// Replaces existing attribute values with the values in an attribute file from a folder that is included in the XS_ATTRIBUTE folders environment variable.
            /// </summary>
            /// <param name="AttributeFile">Name of the attribute file.</param>
            /// <returns>
            /// <b>True</b> if the function succeeded.
            /// </returns>
            public override bool LoadAttributes(string AttributeFile)
            {
                bool ReturnValue = false;
                dotGrBoltAttributes_t values = new dotGrBoltAttributes_t();
                // The file name is stored before the struct is filled, because the handler
                // receives it through ToStruct.
                this.AttributeFilename = AttributeFile;
                values.ToStruct(this);

                if (DelegateProxy.Delegate.ExportBoltAttributesHandler(ref values) != 0)
                {
                    values.FromStruct(this);
                    ReturnValue = true;
                }

                return ReturnValue;
            }
            #endregion Attribute Retrieving

            #region Compare
            /// <summary>
            /// Makes a deep memberwise compare between objects.
            /// </summary>
            /// <param name="ObjectToCompare">Attributes object to be compared.</param>
            /// <returns><b>True</b> if objects are equal. Otherwise, the comparison failed on a first non-equal member, and <b>False</b> is returned.</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool ReturnValue = true;
                BoltAttributes BoltAttributesToCompare = ObjectToCompare as BoltAttributes;

                if (BoltAttributesToCompare != null)
                {
                    ReturnValue &= Comparer.CompareObjects(this.GetType(), this, BoltAttributesToCompare);
                }
                else
                {
                    ReturnValue = false;
                }

                return ReturnValue;
            }
            #endregion
        }

        /// <summary>
        /// Values are bit flags and can be combined. Hole and Axis may both be set.
        /// </summary>
        [Flags]
        internal enum SymbolContents
        {
            Hole = 0x01,
            Axis = 0x02
        }

        /// <summary>
        /// The type of the representation used in the drawing.
        /// </summary>
        public enum Representation
        {
            /// <summary>
            /// Solid representation.
            /// </summary>
            Solid = 1,
            /// <summary>
            /// Precise solid representation.
            /// </summary>
            ExactSolid = 9,
            /// <summary>
            /// Symbol representation.
            /// </summary>
            Symbol = 2,
            /// <summary>
            /// Symbol2 representation.
            /// </summary>
            Symbol2 = 4,
            /// <summary>
            /// Symbol3 representation.
            /// </summary>
            Symbol3 = 5,
            /// <summary>
            /// DIN Symbol representation.
            /// </summary>
            DINSymbol = 7,
            /// <summary>
            /// User defined representation.
            /// </summary>
            UserDefined = 8
        }
    }
}
