using System;
using System.Collections.Generic;
using System.Linq;

using GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Class that is used to show a TextFile object in a View
	/// The object is inserted in a certain place given a insertion point and
	/// a file name. If no insertion point or filename is given the object will be defined when
	/// any of the Insert() or Modify() methods are called.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("E2FCADF6-94D1-48A1-9316-CFBBA9D235A1")]
	public sealed class TextFile : EmbeddedObjectBase, IResizeable, IMovableRelative, IAxisAlignedBoundingBox, IObjectAlignedBoundingBox
	{
		/// <summary>
		/// This is specific for the TextFile object.
		/// This class holds all the changeable attributes for the object, i.e. all the
		/// visual properties that do not have a direct impact on the combination of views
		/// and the total size of the drawing
		/// </summary>
		[Serializable]
		public sealed class TextFileAttributes : EmbeddedObjectAttributes
		{
			/// <summary>
			/// The objects font descriptions
			/// </summary>
			public FontAttributes Font
			{
				get { return _Font; }
				set { _Font = value; }
			}
			
			/// <summary>
			/// The line attributes of the frame of the object.
			/// </summary>
			public LineTypeAttributes Line
			{
				get
				{
					return this.Frame.Line;
				}
				set
				{
					this.Frame.Line = value;
				}
			}
			
			/// <summary>
			/// Use this method for setting or getting the LineTypeAttributes. 
			/// This method is obsolete and should not e used anymore. Use the "Line" attribute instead.
			/// </summary>
			[Obsolete]
			public LineTypeAttributes LineType
			{
				get { return this.Frame.Line; }
				set { this.Frame.Line = value; }
			}
			
			/// <summary>
			/// Determines how the text is scaled in relation to the view scale.
			/// Default option is ScaleToFit.
			/// </summary>
			public ScalingOptions Scaling
			{
				// ScalingOptions and EmbeddedObjectScalingOptions are cast back and forth, so the
				// two enums must keep matching underlying values.
				get { return (ScalingOptions)base.Scaling; }
				set { base.Scaling = (EmbeddedObjectScalingOptions)value; }
			}

			private FontAttributes						_Font = new FontAttributes();

			internal TextFileAttributes(bool SkipLoading) : base(SkipLoading) { }
            /// <summary>
            /// A TextFile is inserted showing a specified text file in a certain view
            /// For more information about this type, see the base type on which this constructor is based.
            /// </summary>
            public TextFileAttributes() : base("standard") { }

			/// <summary>
			/// Loads attributes from the specified file
			/// </summary>
			/// <param name="AttributeFile">The file name of the attribute file. Without the ".xml"</param>
			/// <returns>Returns TRUE if successful otherwise returns FALSE</returns>
			/// <roles>1. Common</roles>
			public override bool LoadAttributes(string AttributeFile)
			{
				bool ReturnValue = false;
				dotGrTextFileAttributes_t Attribute = new dotGrTextFileAttributes_t();

				// The file name has to be set before ToStruct, because the struct is built from
				// this object and carries the name to the handler.
				AttributeFilename = AttributeFile;

				Attribute.ToStruct(this);
				// For text file attributes a return of 0 means success. The Arc, Circle, Cloud and
				// closed-object handlers treat non-zero as success instead. On failure this object
				// keeps its old values and AttributeFilename keeps the new name.
				if (DelegateProxy.Delegate.ExportTextFileAttributesHandler(ref Attribute) == 0)
				{
					Attribute.FromStruct(this);
					ReturnValue = true;
				}
				return ReturnValue;

			}

			/// <summary>
			/// The method IsEqual is implemented and should be used to compare TextFile objects attributes
			/// instead of using ==.
			/// </summary>
			/// <param name="ObjectToCompare">The attributes on this TextFile object will be compared to this object.</param>
			/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
			/// <roles>1. Common</roles>
			public override bool IsEqual(Object ObjectToCompare)
			{
				bool Resolution = false;
				if (ObjectToCompare is TextFileAttributes)
				{
					TextFileAttributes Attributes = ObjectToCompare as TextFileAttributes;

					// Only frame type and colour, scaling and font are compared; frame geometry
					// does not count, because Frame.IsEqual ignores it.
					Resolution = Frame.IsEqual(Attributes.Frame) &&
								this.Scaling == Attributes.Scaling &&
								this.Font.IsEqual(Attributes.Font);
				}
				return Resolution;
			}
		}

		/// <summary>
		/// This is the attributes for the TextFileObject.
		/// This class holds all the changeable attributes for the object, i.e. all the
		/// visual properties that do not have a direct impact on the combination of views
		/// and the total size of the drawing.
		/// This is a typed attribute and need to typecast the general Attributes to this
		/// type e.g.
		/// textFile.Attributes.Line
		/// </summary>
		public TextFileAttributes Attributes
		{
			// A direct cast, so it throws if _Attributes holds some other attribute type.
			get { return (TextFileAttributes)_Attributes; }
			set { _Attributes = value; }
		}

		internal TextFile(bool SkipAttributes) : base(SkipAttributes)
		{
			Initialize(SkipAttributes);
		}
		
		internal TextFile()
			: base(false)
		{
			Initialize(false);
		}
		
		private bool Initialize(bool SkipAttributes)
		{
			Type = DrawingObject.ObjectTypes.TEXT_FILE;

			// Replaces any attributes the base set up; SkipAttributes decides whether defaults are
			// loaded from file.
			Attributes = new TextFileAttributes(SkipAttributes);
			return true;
		}

		/// <summary>
		/// Creates an TextFile with a specific attributeset using the standard attributes
		/// </summary>
		/// <param name="view">The view in which the object will be shown</param>
		/// <param name="insertionPoint">The insertion point of the object in drawing space</param>
		/// <param name="fileName">The name of the 'image' file. The complete path can be skipped if the file is in the xslib folder</param>
		/// <param name="size">Defines the size</param>
		/// <exception cref="ArgumentException">
		/// 1. Thrown if file is not found<br></br>
		/// 2. Thrown if the file cannot be opened<br></br>
		/// 3. Thrown if view is null or is not view based<br></br>
		/// 4. Thrown if the file cannot be used to specify an size
		/// </exception>
		/// <roles>1. Common</roles>
		public TextFile(ViewBase view, Point insertionPoint, string fileName, Size size) : this(view, insertionPoint, fileName, size, new TextFileAttributes())
		{
		}


		/// <summary>
		/// Creates an TextFile using the given insertion point and TextFile File name.
		/// If an insertion point is not specified, the TextFile should be draged onto the desire position.
		/// This must be followed by a call to an Insert() method to display the TextFile object.
		/// The size is given and if the file doesn't have this specific size the size will be fitted.
		/// For more information about this type, see the base type on which this constructor is based.
		/// </summary>
		/// <param name="view">The view in which the object will be shown</param>
		/// <param name="insertionPoint">The insertion point of the object in drawing space</param>
		/// <param name="fileName">The name of the 'image' file. The complete path can be skipped if the file is in the xslib folder</param>
		/// <param name="size">Defines the size</param>
		/// <param name="attributes">Attributes of the TextFile object</param>
		/// <exception cref="ArgumentException">
		/// 1. Thrown if file is not found<br></br>
		/// 2. Thrown if the file cannot be opened<br></br>
		/// 3. Thrown if view is null or is not view based<br></br>
		/// 4. Thrown if the file cannot be used to specify an size
		/// </exception>
		/// <roles>1. Common</roles>
		public TextFile(ViewBase view, Point insertionPoint, string fileName, Size size, TextFileAttributes attributes) : this()
		{
			// SetView throws ArgumentException for a null or non-view-based view, before any field
			// is set.
			SetView(view);

			this.InsertionPoint = insertionPoint;
			this.FileName = fileName;
			// Keeps the caller's instance, not a copy, so the next line also changes the scaling
			// on the caller's attributes.
			this.Attributes = attributes;
			this.Size = size;
			// Forced to ScaleToFit because an explicit size was given; any Scaling the caller set
			// is overwritten.
			Attributes.Scaling = ScalingOptions.ScaleToFit;
		}


        /// <summary>
        /// Creates an TextFile with a specific attributeset using the standard attributes
        /// </summary>
        /// <param name="view">The view in which the object will be shown</param>
        /// <param name="insertionPoint">The insertion point of the object in drawing space</param>
        /// <param name="fileName">The name of the 'image' file. The complete path can be skipped if the file is in the xslib folder</param>
		/// <exception cref="ArgumentException">
		/// 1. Thrown if file is not found<br></br>
		/// 2. Thrown if the file cannot be opened<br></br>
		/// 3. Thrown if view is null or is not view based
		/// </exception>
        /// <roles>1. Common</roles>
		public TextFile(ViewBase view, Point insertionPoint, string fileName) : this(view, insertionPoint, fileName, new TextFileAttributes()) { }

		/// <summary>
		/// Creates an TextFile using the given insertion point and TextFile File name.
		/// If an insertion point is not specified, the TextFile should be dragged onto the desire position.
		/// This must be followed by a call to an Insert() method to display the TextFile object.
		/// For more information about this type, see the base type on which this constructor is based.
		/// </summary>
		/// <param name="view">The view in which the object will be shown</param>
		/// <param name="insertionPoint">The insertion point of the object in drawing space</param>
		/// <param name="fileName">The name of the 'image' file. The complete path can be skipped if the file is in the xslib folder</param>
		/// <param name="attributes">Attributes of the TextFile object</param>
		/// <exception cref="ArgumentException">
		/// 1. Thrown if file is not found<br></br>
		/// 2. Thrown if the file cannot be opened<br></br>
		/// 3. Thrown if view is null or is not view based
		/// </exception>
		/// <roles>1. Common</roles>
		public TextFile(ViewBase view, Point insertionPoint, string fileName, TextFileAttributes attributes)
			: this()
		{
			SetView(view);

			this.InsertionPoint = insertionPoint;
			this.FileName = fileName;
			this.Attributes = attributes;
			// Without a size the text is shown unscaled; this overwrites the caller's Scaling on
			// the shared attributes instance.
			Attributes.Scaling = ScalingOptions.NoScaling;
		}
		
		/// <summary>
		/// The method IsEqual is implemented and should be used to compare TextFile objects
		/// instead of using ==.
		/// </summary>
		/// <param name="ObjectToCompare">The attributes on this TextFile object will be compared to this object.</param>
		/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
		/// <roles>1. Common</roles>
		public override bool IsEqual(Object ObjectToCompare)
		{
			TextFile TestAgainst = ObjectToCompare as TextFile;
			// File names are compared with ordinal string equality, so differences in case or path
			// make the objects unequal. Size is not compared.
			return (TestAgainst != null) &&
				   (this.FileName == TestAgainst.FileName) &&
				   Point.AreEqual(this.InsertionPoint, TestAgainst.InsertionPoint) &&
				   GarlaDor.DrawingInternal.Tools.Comparer.AreEqual(this.Angle, TestAgainst.Angle) &&
				   this.Attributes.IsEqual(TestAgainst.Attributes);
		}

		/// <summary>
		/// Makes the actual Database Comminication of the object
		/// </summary>
		/// <param name="OperationType">The operation that are applied to the object when
		/// querying the TREND database</param>
		/// <returns>True if the database operation went OK</returns>
		/// <roles>2. For Derived class developers</roles>
		private bool DbOperation(QueryTypeEnum OperationType)
		{
			bool ReturnValue = false;
			dotGrTextFile_t structure = new dotGrTextFile_t();

			// The struct is built before the check so the drawing, view and object IDs it holds
			// can be validated.
			structure.ToStruct(this);

			// Gate on the IDs that this operation needs; when it fails, the handler is never
			// called and false is returned.
			if (Exceptions.CheckMinimalExportValues(OperationType,
													structure.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
													structure.DrawingObject.DatabaseObject.ViewIdentifier.ID,
													structure.DrawingObject.DatabaseObject.Identifier.ID, true))
			{
				structure.DrawingObject.DatabaseObject.QueryType = OperationType;
				// A return of 0 means success for this handler. Only then is the result copied
				// back, so a failed call leaves this object unchanged.
				if (DelegateProxy.Delegate.ExportTextFileHandler(ref structure) == 0)
				{
					ReturnValue = true;
					structure.FromStruct(this);
				}
			}

			return ReturnValue;

		}

		/// <summary>
		/// This method creates a valid DatabaseObject and fills it in the data base and
		/// is also given a unique identifier. When this method is called the DatabaseObject will also get
		/// and ID and validates itself.
		/// </summary>
		/// <returns>True is returned if the insert operation was successful</returns>
		/// <roles>1. Common</roles>
		public override bool Insert()
		{
			return DbOperation(QueryTypeEnum.QUERY_INSERT);
		}

		/// <summary>
		/// This method is used for retrieving information about a given drawing object
		/// Select makes a DatabaseObject valid, since the database contains information about
		/// this object. Before calling Select the DatabaseObject must contain a valid identifier.
		/// </summary>
		/// <returns>True is returned if the select operation was successful</returns>
		/// <roles>1. Common</roles>
		public override bool Select()
		{
			return DbOperation(QueryTypeEnum.QUERY_SELECT);
		}

		/// <summary>
		/// This method modifies a valid DatabaseObject with the current data filled in. After a successfull
		/// modify this DatabaseObject is still valid and the database contains its new content.
		/// </summary>
		/// <returns>True is returned if the modify operation was successful</returns>
		/// <roles>1. Common</roles>
		public override bool Modify()
		{
			return DbOperation(QueryTypeEnum.QUERY_UPDATE);
		}

		/// <summary>
		/// This method deletes the corresponding DatabaseObject in the database.
		/// It also invalidates this DatabaseObject.
		/// </summary>
		/// <returns>True is returned if the delete operation succeeds otherwise false</returns>
		/// <roles>1. Common</roles>
		public override bool Delete()
		{
			return DbOperation(QueryTypeEnum.QUERY_DELETE);
		}
	}
}
