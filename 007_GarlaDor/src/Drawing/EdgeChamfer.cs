namespace GarlaDor.Drawing
{
    using Datatype;
    using System;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;
    using GarlaDor.DrawingInternal.Tools;

    using System.Runtime.InteropServices;


    /// <summary> <para />
    /// EdgeChamfer is a class that represents an edge chamfer drawing object. The class contains the common attributes to represent the object. Edge chamfer <para /> 
    /// is used to present chamfers that has been placed to the part edges in the model.<para />
    /// <para>Related Tables: </para> <para />   
    /// CHM_CHAMFER <para />
    /// <para>Related Attributes File(S):</para> <para />
    ///  <example>
    /// DEFAULT.CHM <code>
    /// CHM_ATTRIBUTES TEMPLATE <para />
    ///   ACTIVE              : INT (0) <para />
    ///   VISIBLE_LINES :       <para />
    ///     COLOR             : INT (6)  <para />
    ///     TYPE              : INT (1)  <para />
    ///   PROLONG               : DOUBLE (0)  <para />
    /// END TEMPLATE </code>
    /// </example>
    /// </summary>
    /// <seealso cref="P:GarlaDor.Drawing.ModelObject" />
    [Serializable()]
#pragma warning disable CS0618 // Type or member is obsolete
    [ClassInterface(ClassInterfaceType.AutoDual)]
#pragma warning restore CS0618 // Type or member is obsolete
    [GuidAttribute("3F50C982-4242-4C6B-9EF9-EF7A8A812489")]
    public sealed class EdgeChamfer : ModelObject
    {
        #region Public Attributes

        /// <summary>
        /// Gets or sets the attributes.
        /// </summary>
        public EdgeChamferAttributes Attributes
        {
            get
            {
                return (EdgeChamferAttributes)this._Attributes;
            }
            set
            {
                this._Attributes = value;
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Compares the current with specified.
        /// </summary>
        /// <param name="ObjectToCompare">An EdgeChamfer object to compare with.</param>
        /// <returns><b>True</b> if objects are equal. Otherwise, the comparison failed on the first non-equal member and <b>False</b> is returned.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool ReturnValue = true;
            EdgeChamfer AttributesToCompare = ObjectToCompare as EdgeChamfer;

            if (AttributesToCompare != null)
            {
                // Only the attributes are compared, as for Bolt.
                ReturnValue &= this.Attributes.IsEqual(AttributesToCompare.Attributes);

            }
            else
            {
                ReturnValue = false;
            }

            return ReturnValue;
        }

        #endregion

        internal EdgeChamfer()
        {
            Initialize(false);
        }

        internal EdgeChamfer(bool SkipLoading)
        {
            Initialize(SkipLoading);
        }

        private void Initialize(bool SkipLoading)
        {
            this.Type = ObjectTypes.CHAMFER;
            // The SkipLoading flag is passed on, but the attributes constructor never loads a file
            // in this case.
            this.Attributes = new EdgeChamferAttributes( SkipLoading );
        }

        /// <summary>
        /// Copies this chamfer into the exchange struct, runs the requested query, and copies back
        /// only on a nonzero result.
        /// </summary>
        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool ReturnValue = false;
            dotGrEdgeChamfer_t values = new dotGrEdgeChamfer_t();
            values.ToStruct(this);

            values.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
            if (DelegateProxy.Delegate.ExportEdgeChamferHandler(ref values) != 0)
            {
                values.FromStruct(this);
                ReturnValue = true;
            }
            return ReturnValue;
        }
        /// <summary>
        /// Deletes the drawing object from the database.
        /// </summary>
        /// <returns><b>True</b> if the function succeeds, otherwise <b>False</b>.</returns>
        public override bool Delete()
        {
            return this.QueryOperation( QueryTypeEnum.QUERY_DELETE );
        }

        /// <summary>
        /// Modifies the drawing object in the database.
        /// </summary>
        /// <returns><b>True</b> if the function succeeds, otherwise <b>False</b>.</returns>
        public override bool Modify()
        {
            return this.QueryOperation( QueryTypeEnum.QUERY_UPDATE );
        }
        /// <summary>
        /// [Not implemented for EdgeChamfers.]
        /// </summary>
        /// <returns>False.</returns>
        public override bool Insert()
        {
            return false;
        }

        /// <summary>
        /// Fetches the drawing object from the database.
        /// </summary>
        /// <returns><b>True</b> if the function succeeds, otherwise <b>False</b>.</returns>
        public override bool Select()
        {
            return this.QueryOperation( QueryTypeEnum.QUERY_SELECT );
        }
      
        /// <summary>
        /// A class that represents the edge chamfer attributes.
        /// </summary>
        [Serializable()]
#pragma warning disable CS0618 // Type or member is obsolete
        [ClassInterface(ClassInterfaceType.AutoDual)]
#pragma warning restore CS0618 // Type or member is obsolete
        [GuidAttribute("3D6DE589-A571-41B3-AF52-3BAA02C91234")]
        public sealed class EdgeChamferAttributes : AttributesBase
        {            
            #region attribute Property functions
            /// <summary>
            /// Gets or sets the visible lines.
            /// </summary>
            public LineTypeAttributes VisibleLines
            {
                get
                {
                    return this._VisibleLines;
                }
                set 
                {
                    this._VisibleLines = value;
                }
            }
            #endregion
            #region private init function
            private void InitializeDefaultAttributes()
            {
                // This relies on _VisibleLines already being created by its field initializer,
                // which runs before any constructor body.
                this.VisibleLines.Color = DrawingColors.NewLine1;
                this.VisibleLines.Type = LineTypes.SolidLine;

            }
            #endregion

            #region Private PrimitiveTypes/Default Values
            private LineTypeAttributes _VisibleLines = new LineTypeAttributes();

            #endregion

            #region Constructor
            /// <summary>
            /// Only the defaults are set, and no attribute file is loaded whatever the flag says.
            /// </summary>
            internal EdgeChamferAttributes(bool SkipLoading):base(SkipLoading)
            {
                this.InitializeDefaultAttributes();
            }

            /// <summary>
            /// Constructor. <para/> Initializes the attributes.
            /// </summary>
            public EdgeChamferAttributes() 
            {
                this.InitializeDefaultAttributes();
            }

            /// <summary>
            /// Constructor. <para />  
            /// Initializes the attributes from the attribute file and if it doesn't contain a attribute then the attribute will be initialized to the default values specified in the 
            /// drawing settings.
            /// </summary>
            /// <param name="AttributeFile">Name of the attribute file.</param>
            public EdgeChamferAttributes(string AttributeFile)
                : base(AttributeFile)
            {
                // Defaults are applied before loading, so attributes missing from the file keep
                // these values.
                this.InitializeDefaultAttributes();
                this.LoadAttributes(AttributeFile);
            }
            #endregion

            #region Attribute Retrieving

            /// <summary>
            /// Replaces existing attribute values with the values in an attribute file from a folder that is included into <b>XS_ATTRIBUTE_DIRS</b> environment variable.
            /// </summary>
            /// <param name="AttributeFile">The name of the attribute file.</param>
            /// <returns>
            /// <b>True</b> if the function succeeded.
            /// </returns>
            public override bool LoadAttributes(string AttributeFile)
            {
                bool ReturnValue = false;
                dotGrEdgeChamferAttributes_t values = new dotGrEdgeChamferAttributes_t();
                // The file name is recorded before ToStruct, so the handler reads it from the
                // struct.
                this.AttributeFilename = AttributeFile;
                values.ToStruct(this);

                if (DelegateProxy.Delegate.ExportEdgeChamferAttributesHandler(ref values) != 0)
                {
                    values.FromStruct(this);
                    ReturnValue = true;
                }
                return ReturnValue;
            }
            #endregion Attribute Retrieving

            #region Compare

            /// <summary>
            /// Makes deep memberwise comparison between objects.
            /// </summary>
            /// <param name="ObjectToCompare">Attributes object to be compared.</param>
            /// <returns><b>True</b> if objects are equal. Otherwise, the comparison failed at first non-equal member and <b>False</b> is returned.</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool ReturnValue = true;
                EdgeChamferAttributes EdgeChamferAttributesToCompare = ObjectToCompare as EdgeChamferAttributes;

                if (EdgeChamferAttributesToCompare != null)
                {
                    ReturnValue &= Comparer.CompareObjects(this.GetType(), this, EdgeChamferAttributesToCompare);
                }
                else
                {
                    ReturnValue = false;
                }

                return ReturnValue;
            }
            #endregion
        }
    }
}
