using System;
using System.Collections.Generic;
using System.Collections;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Data class for layout attributes(AttributeFile)
	/// </summary>
	/// <example>The following example loads and prints some properties of layout attributes.
	/// <code lang = "CS">
	/// // Initializes LayoutAttributes object with values from DefaultAttributes
	/// LayoutAttributes laatt = new LayoutAttributes("DefaultAttributes", drawing);
	/// 
	/// // Prints out the attributes
	/// Console.WriteLine("SheetSize = " + laatt.SheetSize.ToString());
	/// Console.WriteLine("SizeDefinitionMode = " + laatt.SizeDefinitionMode);
	/// </code>
	/// </example>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("CBED829A-BC5F-4b86-9FCA-3B2339A311DF")]
	[System.Serializable]
	public sealed class LayoutAttributes : AttributesBase
	{
		#region Fields

		/// <summary>
		/// Default size until a load or a SheetSize assignment replaces it.
		/// </summary>
		private Size _sheetSize = new Size();
		private string _layout = "";
		private int _tableLayoutId = 0;
		private SizeDefinitionMode _sizeDefinitionMode = new SizeDefinitionMode();
		private bool _listHiddenObjectsInTemplates = false;
        /// <summary>
        /// Sent with each load request so the template matching the drawing kind is chosen.
        /// </summary>
        private DrawingType _DrawingType;

		#endregion

		#region Constructors

		// This constructor is only for internal use in the Drawing API, when loading drawing layouts.
		internal LayoutAttributes(string AttributeFile, DrawingType drawingType)
			: base(AttributeFile, true)
		{
			// The type must be stored before loading, because LoadAttributes sends it to the
			// handler.
			_DrawingType = drawingType;
			LoadAttributes(AttributeFile);
		}

		// This constructor is only for internal use in the Drawing API, when loading drawings.
		internal LayoutAttributes(bool LoadAttributes, DrawingType drawingType)
			: base(true)
		{
			_DrawingType = drawingType;
			// With false, the fields keep their defaults and no handler call is made.
			if (LoadAttributes) this.LoadAttributes("standard");
		}

        /// <summary>
        /// Initializes a new instance of the LayoutAttributes class.
        /// </summary>
        /// <param name="AttributeFile">Takes attributes from standard drawing attribute file. 
        /// </param>
        [Obsolete("This constructor is obsolete and may be removed in the future. Instead, use the constructor which takes a Drawing Type.")]
		public LayoutAttributes(string AttributeFile)
            : this(AttributeFile, DrawingType.DOT_GR_GA_DRAWING)
		{
		}

		/// <summary>
		/// Initializes a new instance of the LayoutAttributes class.
		/// </summary>
        [Obsolete("This constructor is obsolete and may be removed in the future. Instead, use the constructor which takes a Drawing Type.")]
		public LayoutAttributes()
            : this("standard")
		{
		}

        /// <summary>
        /// Initializes a new instance of the LayoutAttributes class.
        /// </summary>
        /// <param name="AttributeFile">Takes attributes from given attribute file.
        /// </param>
        /// <param name="Drawing">The drawing that is being worked with. This parameter is required so the correct type of template can be loaded from attribute files.
        /// </param>
        public LayoutAttributes(string AttributeFile, Drawing Drawing)
            : this(AttributeFile, Drawing.DrawingType)
		{
		}

        /// <summary>
        /// Initializes a new instance of the LayoutAttributes class.
        /// </summary>
        /// <param name="Drawing">The drawing that is being worked with. This parameter is required so the correct type of template can be loaded from attribute files.
        /// </param>
		public LayoutAttributes(Drawing Drawing)
            : this("standard", Drawing)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether hidden objects are listed in templates.
		/// </summary>
		public bool ListHiddenObjectsInTemplates
		{
			get { return _listHiddenObjectsInTemplates; }
			set { _listHiddenObjectsInTemplates = value; }
		}

		/// <summary>
		/// Gets or sets whether and what type of automatic drawing sizing should occur. 
		/// </summary>
		/// <remarks>Default value is "Fixed size".</remarks>
		public SizeDefinitionMode SizeDefinitionMode
		{
			get { return _sizeDefinitionMode; }
			set { _sizeDefinitionMode = value; }
		}

		/// <summary>
		/// Gets or sets if should drawing try to fit standard sizes
        /// </summary>
        /// <remarks>Always returns AutoSizeOptions.FixedSizes; setting has no effect.</remarks>
        [Obsolete("AutoSizeOptions is obsolete. Use SizeDefinitionMode with parameter FitToStandardSize instead.")]
		public AutoSizeOptions AutoSizeOptions
		{
			// The getter ignores any stored state; the setter does nothing, and sizing is
			// controlled through SizeDefinitionMode.
			get { return AutoSizeOptions.FixedSizes; }
			set
			{
                // do nothing, kept for backward compatibility
			}
		}

        /// <summary>
        /// Gets or sets drawing sheet size. 
        /// </summary>
        /// <remarks>Setting this value will automatically set also SizeDefinitionMode to SpecifiedSize. 
        /// </remarks>
        public Size SheetSize
        {
            get { return _sheetSize; }
            set
            {
                _sheetSize = value;
                // Any assignment, even the same size again, forces SizeDefinitionMode to
                // SpecifiedSize and overwrites a mode set earlier.
                SizeDefinitionMode = SizeDefinitionMode.SpecifiedSize;
            }
        }

		// Types of internal variables.

		/// <summary>
		/// Gets or sets a layout.
		/// </summary>
		/// <remarks>This property is internal. </remarks>
		internal string InternalLayout
		{
			get { return (_layout); }
			set { _layout = value; }
		}

		/// <summary>
		/// Gets or sets a table layout.
		/// </summary>
		/// <remarks>This property is internal. </remarks>
		internal int InternalTableLayoutId
		{
			get { return _tableLayoutId; }
			set { _tableLayoutId = value; }
		}

		#endregion

		#region Public methods for initializing the layout parameters

		/// <summary>
		/// This function loads drawing attributes. 
		/// </summary>
		/// <param name="AttributeFile">Attribute file containing drawing parameters.
		/// </param>
		/// <returns>Returns true only if attributes are loaded successfully.
		/// </returns>
		public override bool LoadAttributes(string AttributeFile)
		{
			bool Succeeded = false;

			DrawingInternal.dotGrDrawingAttributes_t DrawingAttributes = new DrawingInternal.dotGrDrawingAttributes_t();

			DrawingAttributes.QueryType = (int)DrawingInternal.QueryTypeEnum.DRAWING_LOAD;
            DrawingAttributes.DrawingType = (int)_DrawingType;
			// The file name is stored on this object before ToStruct copies it into the request.
			AttributeFilename = AttributeFile;

			DrawingAttributes.LayoutAttributes.ToStruct(this);

			// Zero from the handler means success; on failure the object keeps its previous
			// values, apart from AttributeFilename, which has already changed.
			if (DrawingInternal.DelegateProxy.Delegate.ExportDrawingHandler(ref DrawingAttributes) == 0)
			{
				DrawingAttributes.LayoutAttributes.FromStruct(this);
				Succeeded = true;
			}

			return (Succeeded);
		}

        /// <summary>
        /// Compares layout attributes to object.
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare.</param>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool IsEqual = true;

            LayoutAttributes ToCompare = ObjectToCompare as LayoutAttributes;

            if (ToCompare != null)
            {
                // Comparison is done field by field through reflection on the runtime type; a null
                // or non-layout argument gives false.
                IsEqual &= GarlaDor.DrawingInternal.Tools.Comparer.CompareObjects(GetType(), this, ToCompare);
            }
            else
            {
                IsEqual = false;
            }

            return IsEqual;
        }
		#endregion

	}
}
