using System;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Class for creating and handling single part drawings.
	/// </summary>
	/// <example>The following example creates the single part drawing of the part with Identifier partIdentifier.
	/// In the example it is assumed that the part exists in the currently active model.
	/// <code lang = "CS">
	/// // Create the part drawing based on the identifier and with default properties
	/// SinglePartDrawing pardrg = new SinglePartDrawing(partIdentifier);
	/// 
	/// // Insert part drawing into database
	/// pardrg.Insert();
	/// </code>
	/// </example>
	[System.Serializable]
    public sealed class SinglePartDrawing : Drawing
	{
		/// <summary>Gets the identifier of the part of which this part drawing is based on.
		/// </summary>
		/// <remarks>This property is read only. When created a 'SinglePartDrawing' object  will contain the Identifier value for the part for which it was created.</remarks>
		public Identifier PartIdentifier
		{
			get
			{
				return ModelObjectIdentifier;
			}
		}

		/// <summary>Gets the sheet number for the sheet which views will be reviewed, modified or inserted on for this drawing when using operations such as Insert(), Modify() or Select().
		/// </summary>
		/// <remarks>The Sheetnumber can be set only via the specific constructors with SheetNumber parameter. This number denotes an internal number and the "Sheet Views" tab will be the first sheet of the drawing, not the first page of the drawing.</remarks>
		public int SheetNumber
		{
			get
			{
				return InternalSheetNumber;
			}
		}

		#region internal constructors
		/// <summary>
		/// Initializes a new instance of the SinglePartDrawing class. Should not be called directly.
		/// </summary>
		/// <param name="LoadAttributefile">Specifies if attributes should be automatically read from the standard attributefile(= true) or (= false)
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		internal SinglePartDrawing(bool LoadAttributefile, string AttributeFile)
			: base(LoadAttributefile, DrawingType.DOT_GR_SINGLE_PART_DRAWING)
		{
			// When false, the drawing keeps its defaults until a select fills it.
			if (LoadAttributefile)
			{
				AttributeFilename = AttributeFile;
				LoadAttributeFile(AttributeFilename);
			}
		}

		/// <summary>
		/// Initializes a new instance of the SinglePartDrawing class. Should not be called directly.
		/// </summary>
		/// <param name="LoadAttributefile">Specifies if attributes should be automatically read from the standard attributefile(= true) or (= false)
		/// </param>
		internal SinglePartDrawing(bool LoadAttributefile)
			: this(LoadAttributefile, "standard")
		{
		}
		#endregion

		#region public constructors
		/// <summary>
		/// Initializes a new instance of the SinglePartDrawing class.
		/// </summary>
		/// <param name="partIdentifier">Identifier of existing part.
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing part.</exception>
		public SinglePartDrawing(Identifier partIdentifier)
			: this(partIdentifier, "standard")
		{
		}

		/// <summary>
		/// Initializes a new instance of the SinglePartDrawing class.
		/// </summary>
		/// <param name="partIdentifier">Identifier of existing part.
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing part.</exception>
		public SinglePartDrawing(Identifier partIdentifier, string AttributeFile)
			: this(true, AttributeFile)
		{
			// Copies the ID into a new Identifier before the type check, which reads
			// ModelObjectIdentifier.
			ModelObjectIdentifier = new Identifier(partIdentifier.ID);
			// A failed check throws, so a SinglePartDrawing built from an identifier always passed
			// the part-type check.
			if (!DbOperation(DrawingInternal.QueryTypeEnum.DRAWING_CHECK_PART_TYPE))
				throw new InvalidTypeException("The given identifier was not of an existing part.");
		}

		/// <summary>
		/// Initializes a new instance of the SinglePartDrawing class.
		/// </summary>
		/// <param name="partIdentifier">Identifier of existing part.
		/// </param>
		/// <param name="sheetNumber">The sheet to which the views will be kept on for this drawing when using operations such as 'Insert', 'Modify' or 'Select'.
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing part.</exception>
		public SinglePartDrawing(Identifier partIdentifier, int sheetNumber)
			: this(partIdentifier, sheetNumber, "standard")
		{
		}

		/// <summary>
		/// Initializes a new instance of the SinglePartDrawing class.
		/// </summary>
		/// <param name="partIdentifier">Identifier of existing part.
		/// </param>
		/// <param name="sheetNumber">The sheet to which the views will be kept on for this drawing when using operations such as 'Insert', 'Modify' or 'Select'.
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing part.</exception>
		public SinglePartDrawing(Identifier partIdentifier, int sheetNumber, string AttributeFile)
			: this(partIdentifier, AttributeFile)
		{
			// Set after the type check and attribute load, which ran with sheet number zero.
			InternalSheetNumber = sheetNumber;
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
            return (DbOperation(DrawingInternal.QueryTypeEnum.QUERY_UPDATE));
        }
		/// <summary>
		/// Inserts the drawing to database. 
		/// </summary>
		/// <returns>Returns true only if the insertion to database was done successfully.</returns>
		public override bool Insert()
		{
			return (DbOperation(DrawingInternal.QueryTypeEnum.QUERY_INSERT));
		}
		/// <summary>
		/// Reads drawing from database. 
		/// </summary>
		/// <returns>Returns true only if the object was read successfully.
		/// </returns>
		public override bool Select()
		{
			return (DbOperation(DrawingInternal.QueryTypeEnum.QUERY_SELECT));
		}
		#endregion
	}
}
