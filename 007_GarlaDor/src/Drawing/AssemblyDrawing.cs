using System;
using GarlaDor.Drawing;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A drawing for a model assembly
    /// </summary>
    [Serializable]
    public sealed class AssemblyDrawing : Drawing
    {
        #region Public Properties

        /// <summary>
        /// Identifier for the assembly this drawing is associated to.
        /// </summary>
        public Identifier AssemblyIdentifier
        {
            get
            {
                // This is read from the model object identifier and has no setter, so it can only
                // be set through a constructor.
                return this.ModelObjectIdentifier;
            }
        }

        /// <summary>
        /// Number of the sheet displayed.
        /// </summary>
        public int SheetNumber
        {
            get
            {
                return this.InternalSheetNumber;
            }
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// If attributes file are not valid, any valid .att file are selected randomly.
        /// License needed!
        /// An AssemblyDrawing can only be created within an assembly context. If not, an InvalidTypeException will be thrown at Insert().
        /// </summary>
        internal AssemblyDrawing(bool LoadAttributefile, string AttributeFile) : base(LoadAttributefile, DrawingType.DOT_GR_ASSEMBLY_DRAWING)
        {
            // The file is loaded only when asked; with false the base class defaults are kept and
            // AttributeFilename is not set.
            if (LoadAttributefile)
            {
                this.AttributeFilename = AttributeFile;
                this.LoadAttributeFile(this.AttributeFilename);
            }
        }

        // Default constructor
        internal AssemblyDrawing(bool LoadAttributefile) : this(LoadAttributefile, "standard")
        {
        }

        /// <summary>
        /// Constructor.
        /// License needed!
        /// </summary>
        /// <param name="assemblyIdentifier">Assembly identifier for the assembly this drawing will be created for</param>
        public AssemblyDrawing(Identifier assemblyIdentifier) : this(assemblyIdentifier, "standard") { }

        /// <summary>
        /// Constructor.
        /// License needed!
        /// </summary>
        /// <param name="assemblyIdentifier">Assembly identifier for the assembly this drawing will be created for</param>
        /// <param name="sheetNumber">The sheetnumber of the drawing</param>
        public AssemblyDrawing(Identifier assemblyIdentifier, int sheetNumber) 
            : this(assemblyIdentifier, sheetNumber, "standard") {}

        /// <summary>
        /// Constructor.
        /// License needed!
        /// </summary>
        /// <param name="assemblyIdentifier">Assembly identifier for the assembly this drawing will be created for</param>
        /// <param name="AttributeFile">The attributes file to use as default</param>
        public AssemblyDrawing(Identifier assemblyIdentifier, string AttributeFile) : this(true, AttributeFile)
        {            
            // Set Object model identifier
            this.ModelObjectIdentifier = new Identifier(assemblyIdentifier.ID);

            // The identifier is checked against the model at construction, so a missing or wrong
            // assembly fails here and not at Insert.
            if (!DbOperation(QueryTypeEnum.DRAWING_CHECK_PART_TYPE))
            {
                throw new InvalidTypeException("The given identifier was not of an existing assembly.");
            }
        }
        /// <summary>
        /// Constructor.
        /// License needed!
        /// </summary>
        /// <param name="assemblyIdentifier">Assembly identifier for the assembly this drawing will be created for</param>
        /// <param name="sheetNumber">The sheetnumber of the drawing</param>
        /// <param name="AttributeFile">The attributes file to use as default</param>
        public AssemblyDrawing(Identifier assemblyIdentifier, int sheetNumber, string AttributeFile) : this(assemblyIdentifier, AttributeFile)
        {            
            // The sheet number is set only after the assembly check has passed, so an invalid
            // identifier never gets one.
            this.InternalSheetNumber = sheetNumber;
        }
        #region Operators

        /// <summary>
        /// Saves the final version of this drawing
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Modify()
        {
            return DbOperation(QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Saves this drawing
        /// </summary>
        /// <returns>True if succesful</returns>
        public override bool Insert()
        {
            return DbOperation(QueryTypeEnum.QUERY_INSERT);
        }

        /// <summary>
        /// Fetches information about this drawing from the database
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool Select()
        {
            return DbOperation(QueryTypeEnum.QUERY_SELECT);
        }
        #endregion // Operators
    }
}
