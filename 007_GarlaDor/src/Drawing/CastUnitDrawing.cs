using System;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Class for creating and handling cast unit drawings.
	/// </summary>
	/// <example>The following example creates the cast unit drawing of the cast unit with Identifier castUnitIdentifier.
	/// In the example it is assumed that the cast unit exists in the currently active model.
	/// <code lang = "CS">
	/// // Create the cast unit drawing by id based on the identifier and with default properties
	/// CastUnitDrawing cudrg = new CastUnitDrawing(castUnitIdentifier, CastUnitDrawing.CastUnitDrawingCreationType.CastUnitDrawingById);
	/// 
	/// // Insert cast unit drawing into database
	/// cudrg.Insert();
	/// </code>
	/// </example>
	[System.Serializable]
	public sealed class CastUnitDrawing : Drawing
	{
		/// <summary>
		/// The option that defines how the cast unit drawing should be created (either by its position or id)
		/// </summary>
		public enum CastUnitDrawingCreationType
		{
			/// <summary>The cast unit drawing is created by the individual position of the cast unit. A drawing will be created for each position this cast unit appears in the model.</summary>
			CastUnitDrawingByPosition = 0,
			/// <summary>The cast unit drawing is created by the id of the cast unit. Only one drawing will be created for this cast unit regardless of the number of times and positions it appears in the model.</summary>
			CastUnitDrawingById = 1
		}

		/// <summary>Gets the identifier of the cast unit of which this cast unit drawing is based on.
		/// </summary>
		/// <remarks>This property is read only. When created a 'CastUnitDrawing' object  will contain the Identifier value for the cast unit for which it was created.</remarks>
		public Identifier CastUnitIdentifier
		{
			get
			{
				// The identifier is the one stored at construction; after Select or Modify it
				// holds whatever the drawing handler wrote back into ModelObjectIdentifier.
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
				// Zero unless a constructor with a sheet number set it; nothing else in this class
				// assigns it.
				return InternalSheetNumber;
			}
		}

		/// <summary>Gets a value indicating if the Drawing is created by id. This property is read only.
		/// </summary>
		/// <remarks>This property indicates if the drawing is created by id and the value would be true. If created for instance by position it would be false.</remarks>
		public bool CastUnitById
		{
			get
			{
				// Both creation types map to the same "C" type string, so this check is the only
				// way to tell a by-id drawing from a by-position one.
				return ((DrawingType == DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_ID));
			}
		}

		#region internal constructors
		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class. Should not be called directly.
		/// </summary>
		/// <param name="LoadAttributefile">Specifies if attributes should be automatically read from the standard attributefile(= true) or (= false)
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		internal CastUnitDrawing(bool LoadAttributefile, string AttributeFile)
			: this(LoadAttributefile, AttributeFile, DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_POSITION)
		{
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class. Should not be called directly.
		/// </summary>
		/// <param name="LoadAttributefile">Specifies if attributes should be automatically read from the standard attributefile(= true) or (= false)
		/// </param>
		internal CastUnitDrawing(bool LoadAttributefile)
			: this(LoadAttributefile, "standard")
		{
		}

        /// <summary>
        /// Initializes a new instance of the CastUnitDrawing class. Should not be called directly.
        /// </summary>
        /// <param name="LoadAttributefile">Specifies if attributes should be automatically read from the standard attributefile(= true) or (= false)
        /// </param>
        /// <param name="AttributeFile">The attribute file containing the needed attributes</param>
        /// <param name="drawingType">The type of the drawing to use for the cast unit drawing</param>
        internal CastUnitDrawing(bool LoadAttributefile, string AttributeFile, DrawingType drawingType)
            : base(LoadAttributefile, drawingType)
        {
            // When false, the base constructor has already skipped loading layout attributes, so
            // the drawing starts with field defaults and no attribute file name.
            if (LoadAttributefile)
            {
                // The file name is stored before the load because LoadAttributeFile sends the
                // drawing's own state, including AttributeFilename, to the handler.
                AttributeFilename = AttributeFile;
                LoadAttributeFile(AttributeFilename);
            }
        }
        #endregion

		#region public constructors
		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier)
			: this(castUnitIdentifier, "standard")
		{
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier, string AttributeFile)
			: this(true, AttributeFile)
		{
			// A fresh Identifier is built from the ID only, so later changes to the caller's
			// identifier object do not reach this drawing.
			ModelObjectIdentifier = new Identifier(castUnitIdentifier.ID);
			// The type check runs a database query using ModelObjectIdentifier, so the identifier
			// must be assigned first; a non-cast-unit ID makes the constructor throw instead of
			// returning a half-built drawing.
			if (!DbOperation(DrawingInternal.QueryTypeEnum.DRAWING_CHECK_PART_TYPE)) throw new InvalidTypeException("The given identifier was not of an existing cast unit.");
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <param name="castUnitDrawingCreationType">Wether the cast unit drawing should be created by its position or by id
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier, CastUnitDrawing.CastUnitDrawingCreationType castUnitDrawingCreationType)
			: this(castUnitIdentifier, castUnitDrawingCreationType, "standard")
		{
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <param name="castUnitDrawingCreationType">Wether the cast unit drawing should be created by its position or by id
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier, CastUnitDrawing.CastUnitDrawingCreationType castUnitDrawingCreationType, string AttributeFile)
			: this(castUnitIdentifier, AttributeFile)
		{
			// The drawing type is set after the chained constructor has loaded attributes as a
			// by-position drawing; only the drawing type changes here, the loaded layout is kept.
			if (castUnitDrawingCreationType == CastUnitDrawingCreationType.CastUnitDrawingById) DrawingType = DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_ID;
			else DrawingType = DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_POSITION;
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <param name="sheetNumber">The sheet to which the views will be kept on for this drawing when using operations such as 'Insert', 'Modify' or 'Select'.
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier, int sheetNumber)
			: this(castUnitIdentifier, sheetNumber, "standard")
		{
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <param name="sheetNumber">The sheet to which the views will be kept on for this drawing when using operations such as 'Insert', 'Modify' or 'Select'.
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier, int sheetNumber, string AttributeFile)
			: this(castUnitIdentifier, AttributeFile)
		{
			// Set after the chained constructor, so the type check and attribute load run with
			// sheet number zero.
			InternalSheetNumber = sheetNumber;
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <param name="castUnitDrawingCreationType">Wether the cast unit drawing should be created by its position or by id
		/// </param>
		/// <param name="sheetNumber">The sheet to which the views will be kept on for this drawing when using operations such as 'Insert', 'Modify' or 'Select'.
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier, CastUnitDrawing.CastUnitDrawingCreationType castUnitDrawingCreationType, int sheetNumber)
			: this(castUnitIdentifier, castUnitDrawingCreationType, sheetNumber, "standard")
		{
		}

		/// <summary>
		/// Initializes a new instance of the CastUnitDrawing class.
		/// </summary>
		/// <param name="castUnitIdentifier">Identifier of existing cast unit.
		/// </param>
		/// <param name="castUnitDrawingCreationType">Wether the cast unit drawing should be created by its position or by id
		/// </param>
		/// <param name="sheetNumber">The sheet to which the views will be kept on for this drawing when using operations such as 'Insert', 'Modify' or 'Select'.
		/// </param>
		/// <param name="AttributeFile">The attribute file containing the needed attributes
		/// </param>
		/// <exception cref="InvalidTypeException">Thrown if the given identifier was not of an existing cast unit.</exception>
		public CastUnitDrawing(Identifier castUnitIdentifier, CastUnitDrawing.CastUnitDrawingCreationType castUnitDrawingCreationType, int sheetNumber, string AttributeFile)
			: this(castUnitIdentifier, castUnitDrawingCreationType, AttributeFile)
		{
			// Runs last in the chain, after the type check and after the creation type has been
			// applied.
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
			// Modify, Insert and Select all go through DbOperation, which can throw for
			// active-drawing conflicts rather than return false.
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
