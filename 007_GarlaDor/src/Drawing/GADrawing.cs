using System;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Class for creating and handling GA(general arrangament) drawings.
    /// </summary>
    /// <example>The following example creates the general arrangement drawing with the name My First Drawing.
    /// Will use the standard_setting attribute for layout. It takes screenshots to C:/temp/drawing.bmp,
    /// if the file does not exists.
    /// <code lang = "CS">
    /// // GADrawing has parameterless constructor that initializes drawing
    /// // with standard as attribute filename and Name.Empty
    /// GADrawing gadrg = new GADrawing();
    /// 
    ///    // set name for drawing
    ///    gadrg.Name = "My First Drawing";
    /// 
    ///    if (gadrg.Insert())
    ///    {
    ///       // Take screenshot of drawing fitting all its content.
    ///       try
    ///       {
    ///          gadrg.GetSheet().SheetViewToFile(0, ScaleTypeEnum.FULL_SIZE_TO_FIT, new Point(0, 0),
    ///             new Point(100000, 100000), "C:/temp/drawing.bmp");
    ///       }
    ///       catch(Exception exc)
    ///       {
    ///           Console.WriteLine("Exception : " + exc.Message);
    ///       }
    ///
    ///    }
    /// </code>
    /// </example>
    [System.Serializable]
    public sealed class GADrawing : Drawing
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GADrawing class.
        /// </summary>
        public GADrawing()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GADrawing class.
        /// </summary>
        /// <param name="LoadAttributefile">Specifies if attributes should be automatically read from the standard attributefile(= true) or (= false)
        /// </param>
        internal GADrawing(bool LoadAttributefile) : base(LoadAttributefile, DrawingType.DOT_GR_GA_DRAWING)
        {
            // Called with false by GetCorrectInstance, which then fills the drawing from a
            // database select.
            if (LoadAttributefile)
            {
                // The standard attribute file is always used on this path, whatever file was set
                // before.
                AttributeFilename = "standard";
                LoadAttributeFile(AttributeFilename);
            }
        }

        /// <summary>
        /// Initializes a new instance of the GADrawing class.
        /// </summary>
        /// <param name="Name">Name of the drawing.
        /// </param>
        /// <param name="AttributeFile">File where to load configuration from
        /// </param>
        public GADrawing(string Name, string AttributeFile)
            : base(false, DrawingType.DOT_GR_GA_DRAWING)
        {
            // The base constructor is called with false, so the layout is not loaded with the
            // standard file; only the given file is loaded.
            AttributeFilename = AttributeFile;
            LoadAttributeFile(AttributeFilename);

            this.Name = Name;
        }

        /// <summary>
        /// Initializes a new instance of the GADrawing class.
        /// </summary>
        /// <param name="AttributeFile">Attribute file to be used for obtaining drawing settings
        /// </param>
        public GADrawing(string AttributeFile)
            : this("", AttributeFile)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GADrawing class.
        /// </summary>
        /// <param name="AttributeFile">Attribute file to be used for obtaining drawing settings
        /// </param>
        /// <param name="SheetSize">Size of the drawing sheet
        /// </param>
        public GADrawing(string AttributeFile, Size SheetSize)
            : this("", AttributeFile)
        {
            // Uses the attributes from the AttributeFile argument. Setting SheetSize also
            // switches SizeDefinitionMode to SpecifiedSize.
            Layout.SheetSize = SheetSize;
        }

        #endregion
        #region public methods

        /// <summary>
        /// Updates an existing database object of the drawing with new values. 
        /// </summary>
        /// <returns>Returns true only if the modification was done successfully.
        /// </returns>
        public override bool Modify()
        {
            return (DbOperation(QueryTypeEnum.QUERY_UPDATE));
        }

        /// <summary>
        /// Reads drawing from database. 
        /// </summary>
        /// <returns>Returns true only if the object was read successfully.
        /// </returns>
        public override bool Select()
        {
            return (DbOperation(QueryTypeEnum.QUERY_SELECT));
        }
        /// <summary>
        /// Inserts the drawing to database. 
        /// </summary>
        /// <returns>Returns true only if the insertion to database was done successfully.</returns>
        public override bool Insert()
        {
            return (DbOperation(QueryTypeEnum.QUERY_INSERT));
        }

        #endregion
    }
    }
