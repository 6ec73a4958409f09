using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing {
	#pragma warning disable 1591

	#region PourObject

	/// <summary>
	/// Pour object marks. Define the top area of a concrete pour.
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C12D8C6B-C128-453B-979A-40ABE4A8333E")]
	public sealed class PourObject : ModelObject
	{
		/// <summary>
		/// Attributes for pour object.
		/// </summary>
		public PourAttributes Attributes
		{
			// If _Attributes holds an object of another type, this cast throws
			// InvalidCastException; a null value is returned as null.
			get { return (PourAttributes)_Attributes; }
			set { _Attributes = value; }
		}

		/// <summary>
		/// Compares attributes of two pour objects to determine
		/// whether they're equal or not.
		/// </summary>
		/// <param name="ObjectToCompare">Object to compare to.</param>
		/// <returns>True if attributes are same.</returns>
		public override bool IsEqual(Object ObjectToCompare)
		{
			bool Equal = true;
			PourObject POObject = ObjectToCompare as PourObject;
			if(POObject != null)
			{
				// Only the attributes are compared, so two distinct pour objects with the same
				// settings are equal. A null or non-PourObject argument gives false.
				Equal &= Attributes.IsEqual(POObject.Attributes);
			}
			else
			{
				Equal = false;
			}
			return Equal;
		}


		#region Constructors
		internal PourObject(bool SkipLoading)
		{
			Initialize(SkipLoading);
		}
        /// <summary>
        /// Same as PourObject(false): attribute loading is not skipped.
        /// </summary>
        internal PourObject()
        {
			Initialize(false);
		}
		private void Initialize(bool SkipLoading)
		{
			this.Type = ObjectTypes.POUR_OBJECT;
			// SkipLoading is passed through to the attributes constructor unchanged.
			Attributes = new PourAttributes(SkipLoading);
		}
		#endregion


		#region Operations
		private bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
		{
			bool Success = false;
			GarlaDor.DrawingInternal.dotGrPour_t StructPourObject = new GarlaDor.DrawingInternal.dotGrPour_t();
			StructPourObject.ToStruct(this);
			// Select, update and delete share this path; only the query type differs.
			StructPourObject.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
			GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportPourHandler(ref StructPourObject);
			if (StructPourObject.ModelObject.DrawingObject.DatabaseObject.ReturnValue == GarlaDor.DrawingInternal.GarlaDorReturnValue.OK)
			{
				// This object is refreshed only when the handler reports OK; on failure its fields
				// keep their previous values.
				StructPourObject.FromStruct(this);
				Success |= true;
			}
			return Success;
		}

		/// <summary>
		/// Delete pour object from drawing.
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Delete()
		{
			return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_DELETE);
		}

		/// <summary>
		/// Update attributes for pour object
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Modify()
		{
			return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
		}

		/// <summary>
		/// Insert pour object in drawing.
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Insert()
		{
			// Pour objects cannot be inserted; this always returns false and, unlike
			// PourBreak.Insert, does not throw.
			return false;
		}

		/// <summary>
		/// Fetch pour object from drawing.
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Select()
		{
			return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
		}
		#endregion
	
		#region Attributes
		/// <summary>
		/// PourAttributes contains all the attributes for pour object.
		/// </summary>
		[Serializable()]
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("7830AA29-AC4F-4574-86E2-16FB2C4935B0")]
		public sealed class PourAttributes : AttributesBase
		{
			/// <summary>
			/// These flags default to false until set or loaded from an attribute file.
			/// </summary>
			internal bool _DrawHiddenLines;
			internal bool _DrawOwnHiddenLines;
			internal bool _DrawChamfers;

			/// <summary>
			/// If true the hidden line from other pours are drawn.
			/// </summary>
			public bool DrawHiddenLines
			{
				get { return _DrawHiddenLines; }
				set { _DrawHiddenLines = value; }
			}
			
			/// <summary>
			/// If true the pour's own hidden lines are drawn.
			/// </summary>
			public bool DrawOwnHiddenLines
			{
				get { return _DrawOwnHiddenLines; }
				set { _DrawOwnHiddenLines = value; }
			}

			/// <summary>
			/// If true chamfers are drawn.
			/// </summary>
			public bool DrawChamfers
			{
				get { return _DrawChamfers; }
				set { _DrawChamfers = value; }
			}

			/// <summary>
			/// These start from the LineTypeAttributes parameterless defaults; the setters below
			/// can replace them with any value, null included.
			/// </summary>
			private LineTypeAttributes _VisibleLines = new LineTypeAttributes();
		
			private LineTypeAttributes _SectionLines = new LineTypeAttributes();
		
			private LineTypeAttributes _HiddenLines = new LineTypeAttributes();
		
			private LineTypeAttributes _OwnHiddenLines = new LineTypeAttributes();

			/// <summary>
			/// Hatch settings start from ModelObjectHatchAttributes parameterless defaults; the
			/// setters below can replace them.
			/// </summary>
			private ModelObjectHatchAttributes _FaceHatch = new ModelObjectHatchAttributes();
		
			private ModelObjectHatchAttributes _SectionFaceHatch = new ModelObjectHatchAttributes();

			/// <summary>
			/// Visible lines attributes
			/// </summary>
			public LineTypeAttributes VisibleLines
			{
				get { return _VisibleLines; }
				set { _VisibleLines = value; }
			}

			/// <summary>
			/// Section lines attributes
			/// </summary>
			public LineTypeAttributes SectionLines
			{
				get { return _SectionLines; }
				set { _SectionLines = value; }
			}
		
			/// <summary>
			/// Hidden lines attributes
			/// </summary>
			public LineTypeAttributes HiddenLines
			{
				get { return _HiddenLines; }
				set { _HiddenLines = value; }
			}

			/// <summary>
			/// Pour's own hidden lines attributes
			/// </summary>
			public LineTypeAttributes OwnHiddenLines
			{
				get { return _OwnHiddenLines; }
				set { _OwnHiddenLines = value; }
			}

			/// <summary>
			/// Hatch attributes for pours' top faces.
			/// </summary>
			public ModelObjectHatchAttributes FaceHatch
			{
				get { return _FaceHatch; }
				set { _FaceHatch = value; }
			}

			/// <summary>
			/// Hatch attributes for pours' section faces.
			/// </summary>
			public ModelObjectHatchAttributes SectionFaceHatch
			{
				get { return _SectionFaceHatch; }
				set { _SectionFaceHatch = value; }
			}
		
		
			internal PourAttributes(bool SkipLoading) : base(SkipLoading) { }
		
			/// <summary>
			/// Initializes attributes with default values.
			/// </summary>
            public PourAttributes()
            {
			}
			
            /// <summary>
			/// Initializes attributes from an attribute file.
			/// </summary>
			/// <param name="AttributeFile">
            ///   AttributeFile can be name or full path of the file.
            ///   In the first case it should be located in or under \Environments\<environment>\system.
            /// </param>
            public PourAttributes(string AttributeFile) : base(AttributeFile)
			{
				// The LoadAttributes result is discarded, so this constructor gives no sign of a
				// failed load. Call LoadAttributes directly to get the result.
				LoadAttributes(AttributeFile);
			}
			
            /// <summary>
			/// Loads attributes from an attribute file.
			/// </summary>
			/// <param name="AttributeFile">
            ///   AttributeFile can be name or full path of the file.
            ///   In the first case it should be located in or under \Environments\<environment>\system.
            /// </param>
			/// <returns>True if attributes were loaded successfully, False otherwise.</returns>
			public override bool LoadAttributes(string AttributeFile)
			{
				bool Success = false;
				GarlaDor.DrawingInternal.dotGrPourAttributes_t StructPourLineAttributes = new GarlaDor.DrawingInternal.dotGrPourAttributes_t();
				// The name is stored before the handler runs, so it stays set even when loading
				// fails and may then not match the values this object holds.
				AttributeFilename = AttributeFile;
				StructPourLineAttributes.ToStruct(this);
				// Success here is any nonzero value from the handler, unlike
				// PourBreakAttributes.LoadAttributes, which requires
				// GarlaDorReturnValue.OK.
				if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportPourAttributesHandler(ref StructPourLineAttributes) != 0)
				{
					StructPourLineAttributes.FromStruct(this);
					Success |= true;
				}
				return Success;
			}

			/// <summary>
			/// Compares attributes of two pour objects to determine
			/// whether they're equal or not.
			/// </summary>
			/// <param name="ObjectToCompare">Attributes to compare to.</param>
			/// <returns>True if attributes are same.</returns>
			public override bool IsEqual(Object ObjectToCompare)
			{
				bool Equal = true;
				PourAttributes PourLineAttributes = ObjectToCompare as PourAttributes;
				if(PourLineAttributes != null)
				{
					// Attributes from two different files compare unequal even when every drawn
					// setting matches. If AttributeFilename is null, this call throws
					// NullReferenceException.
					Equal &= AttributeFilename.Equals(PourLineAttributes.AttributeFilename);
					Equal &= DrawChamfers.Equals(PourLineAttributes.DrawChamfers);
					Equal &= DrawHiddenLines.Equals(PourLineAttributes.DrawHiddenLines);
					Equal &= DrawOwnHiddenLines.Equals(PourLineAttributes.DrawOwnHiddenLines);
					// Each nested line and hatch setting is compared through its own IsEqual. A
					// null property here throws NullReferenceException.
					Equal &= VisibleLines.IsEqual(PourLineAttributes.VisibleLines);
					Equal &= SectionLines.IsEqual(PourLineAttributes.SectionLines);
					Equal &= HiddenLines.IsEqual(PourLineAttributes.HiddenLines);
					Equal &= OwnHiddenLines.IsEqual(PourLineAttributes.OwnHiddenLines);
					Equal &= FaceHatch.IsEqual(PourLineAttributes.FaceHatch);
					Equal &= SectionFaceHatch.IsEqual(PourLineAttributes.SectionFaceHatch);
				}
				else
				{
					Equal = false;
				}
				return Equal;
			}
		}
		#endregion

	}
	#endregion

	#region PourBreak

	/// <summary>
	/// Pour break object marks.
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("817E4EA4-8996-4460-8092-2E2E085B83B9")]
	public sealed class PourBreak : ModelObject
	{
		/// <summary>
		/// Attributes for pour break object.
		/// </summary>
		public PourBreakAttributes Attributes
		{
			// If _Attributes holds an object of another type, this cast throws
			// InvalidCastException; a null value is returned as null.
			get { return (PourBreakAttributes)_Attributes; }
			set { _Attributes = value; }
		}

		/// <summary>
		/// Compares attributes of two pour break objects to determine
		/// whether they're equal or not.
		/// </summary>
		/// <param name="ObjectToCompare">Object to compare to.</param>
		/// <returns>True if attributes are same.</returns>
		public override bool IsEqual(Object ObjectToCompare)
		{
			bool Equal = true;
			PourBreak PBObject = ObjectToCompare as PourBreak;
			if(PBObject != null)
			{
				// Only the attributes are compared; a null or non-PourBreak argument gives false.
				Equal &= Attributes.IsEqual(PBObject.Attributes);
			}
			else
			{
				Equal = false;
			}
			return Equal;
		}


		#region Constructors
		internal PourBreak(bool SkipLoading)
		{
			Initialize(SkipLoading);
		}
        /// <summary>
        /// Same as PourBreak(false): attribute loading is not skipped.
        /// </summary>
        internal PourBreak()
        {
			Initialize(false);
		}
		private void Initialize(bool SkipLoading)
		{
			this.Type = ObjectTypes.POUR_BREAK;
			// SkipLoading is passed through to the attributes constructor unchanged.
			Attributes = new PourBreakAttributes(SkipLoading);
		}
		#endregion


		#region Operations
		private bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
		{
			bool Success = false;
			GarlaDor.DrawingInternal.dotGrPourBreak_t StructPourBreakObject = new GarlaDor.DrawingInternal.dotGrPourBreak_t();
			StructPourBreakObject.ToStruct(this);
			StructPourBreakObject.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
			if(GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportPourBreakHandler(ref StructPourBreakObject) == GarlaDor.DrawingInternal.GarlaDorReturnValue.OK)
			{
				// This object is refreshed only on OK; on failure it keeps its previous values.
				StructPourBreakObject.FromStruct(this);
				Success |= true;
			}
			return Success;
		}

		/// <summary>
		/// Delete pour break object from drawing.
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Delete()
		{
			return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_DELETE);
		}

		/// <summary>
		/// Update attributes for pour break object
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Modify()
		{
			return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
		}

		/// <summary>
		/// Insert pour break object in drawing.
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Insert()
		{
			// Always throws, so callers that treat Insert as returning false for pour objects must
			// catch this for pour breaks.
			throw new InvalidOperationException("Pour breaks model object cannot be inserted.");
		}

		/// <summary>
		/// Fetch pour break object from drawing.
		/// </summary>
		/// <returns>True on success, False otherwise.</returns>
		public override bool Select()
		{
			return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
		}
		#endregion
	
		#region Attributes
		/// <summary>
		/// PourBreakAttributes contains all the attributes for pour break object.
		/// </summary>
		[Serializable()]
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("4D74FA32-96F6-4F14-9460-70777DF12A2F")]
		public sealed class PourBreakAttributes : AttributesBase
		{
			/// <summary>
			/// Pour break defaults are explicit: solid lines in NewLine4 for visible lines and
			/// dashed lines in NewLine6 for hidden lines. Pour object lines use the
			/// LineTypeAttributes defaults instead.
			/// </summary>
			private LineTypeAttributes _VisibleLines = new LineTypeAttributes(LineTypes.SolidLine, DrawingColors.NewLine4);
		
			private LineTypeAttributes _HiddenLines = new LineTypeAttributes(LineTypes.DashedLine, DrawingColors.NewLine6);

			/// <summary>
			/// Defaults to false, so hidden lines are not drawn unless this is set or loaded from a
			/// file.
			/// </summary>
			private bool _DrawHiddenLines;

			/// <summary>
			/// Visible lines attributes
			/// </summary>
			public LineTypeAttributes VisibleLines
			{
				get { return _VisibleLines; }
				set { _VisibleLines = value; }
			}
		
			/// <summary>
			/// Hidden lines attributes
			/// </summary>
			public LineTypeAttributes HiddenLines
			{
				get { return _HiddenLines; }
				set { _HiddenLines = value; }
			}
			/// <summary>
			/// If true the hidden lines are drawn.
			/// </summary>
			public bool DrawHiddenLines
			{
				get { return _DrawHiddenLines; }
				set { _DrawHiddenLines = value; }
			}

			internal PourBreakAttributes(bool SkipLoading) : base(SkipLoading) { }
		

			/// <summary>
			/// Initializes attributes with default values.
			/// </summary>
            public PourBreakAttributes()
            {
			}
			
            /// <summary>
			/// Initializes attributes from an attribute file.
			/// </summary>
			/// <param name="AttributeFile">
            ///   AttributeFile can be name or full path of the file.
            ///   In the first case it should be located in or under \Environments\<environment>\system.
            /// </param>
            public PourBreakAttributes(string AttributeFile) : base(AttributeFile)
			{
				// The LoadAttributes result is discarded, so a failed load is not reported. Call
				// LoadAttributes directly to get the result.
				LoadAttributes(AttributeFile);
			}
			
            /// <summary>
			/// Loads attributes from an attribute file.
			/// </summary>
			/// <param name="AttributeFile">
            ///   AttributeFile can be name or full path of the file.
            ///   In the first case it should be located in or under \Environments\<environment>\system.
            /// </param>
			/// <returns>True if attributes were loaded successfully, False otherwise.</returns>
			public override bool LoadAttributes(string AttributeFile)
			{
				bool Success = false;
				GarlaDor.DrawingInternal.dotGrPourBreakAttributes_t StructPourBreakLineAttributes = new GarlaDor.DrawingInternal.dotGrPourBreakAttributes_t();
				AttributeFilename = AttributeFile;
				StructPourBreakLineAttributes.ToStruct(this);
				if(GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportPourBreakAttributesHandler(ref StructPourBreakLineAttributes) == GarlaDor.DrawingInternal.GarlaDorReturnValue.OK)
				{
					StructPourBreakLineAttributes.FromStruct(this);
					Success |= true;
				}
				return Success;
			}
			/// <summary>
			/// Compares attributes of two pour break objects to determine
			/// whether they're equal or not.
			/// </summary>
			/// <param name="ObjectToCompare">Attributes to compare to.</param>
			/// <returns>True if attributes are same.</returns>
			public override bool IsEqual(Object ObjectToCompare)
			{
				bool Equal = true;
				PourBreakAttributes PourBreakLineAttributes = ObjectToCompare as PourBreakAttributes;
				if(PourBreakLineAttributes != null)
				{
					// The comparison is handed to a shared comparer using this runtime type. A
					// null or non-PourBreakAttributes argument returns false before it is called.
					Equal &= GarlaDor.DrawingInternal.Tools.Comparer.CompareObjects(this.GetType(), this, PourBreakLineAttributes);
				}
				else
				{
					Equal = false;
				}
				return Equal;
			}

		}
		#endregion
	
	}
	#endregion
	#pragma warning restore 1591
}
