using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Grid class object in drawing
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("B83E3C1E-5CA8-4E3C-A96D-EF037758972D")]
	[Serializable]
	public sealed class Grid : ModelObject, IHasChildren
	{

		/// <summary>
		/// Grid attributes
		/// </summary>
		public GridAttributes Attributes
		{
			// _Attributes is declared outside this class, so this cast throws InvalidCastException
			// if something other than a GridAttributes was stored there.
			get { return (GridAttributes)(object)_Attributes; }
			set { _Attributes = value; }
		}

		/// <summary>
		/// Compares the grid object approximately with another grid object
		/// </summary>
		/// <param name="ObjectToCompare">The object to compare with this object</param>
		/// <returns>True if the grid object matches the other object</returns>
		public override bool IsEqual(Object ObjectToCompare)
		{
			bool ReturnValue = true;

			// A null argument, or an object that is not a Grid, gives false.
			Grid TestObj = ObjectToCompare as Grid;
			if (TestObj != null)
			{
				// Only the attributes are compared. Two grids with different identifiers but equal
				// attributes are reported as equal.
				ReturnValue &= Attributes.IsEqual(TestObj.Attributes);
			}
			else
			{
				ReturnValue = false;
			}
			return ReturnValue;
		}


		/// <summary>
		/// Get objects below a grid (child objects).
		/// </summary>
		/// <returns>Enumerator for drawing objects below the grid</returns>
		public DrawingObjectEnumerator GetObjects()
		{
			// Lists every child of this grid, found through its identifier within the drawing
			// given by DrawingIdentifier.
			return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS,
				DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, this.Identifier, DrawingIdentifier);
		}

		/// <summary>
		/// Get objects below a grid (child objects), filtered by type.
		/// </summary>
		/// <param name="TypeFilter">Drawing object filter. Use typeof keyword</param>
		/// <returns>Enumerator for drawing objects below the grid</returns>
		public DrawingObjectEnumerator GetObjects(Type[] TypeFilter)
		{
			// Same as the overload above, but only objects whose types appear in TypeFilter are
			// returned.
			return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS,
				DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, this.Identifier, DrawingIdentifier, TypeFilter);
		}

		private void Initialize(bool SkipLoadingAttributes)
		{
			// The type is set together with the attributes, so every constructor leaves the grid
			// tagged as GRID.
			this.Type = ObjectTypes.GRID;
			this.Attributes = new Grid.GridAttributes(SkipLoadingAttributes);

		}

		internal Grid() 
		{
			// Passing false means the base is not told to skip loading attributes.
			this.Initialize(false);
		}

		internal Grid(bool SkipLoadingAttributes) 
		{
			this.Initialize(SkipLoadingAttributes); 
		}

		private bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
		{
			bool success = false;
			GarlaDor.DrawingInternal.dotGrGrid_t CGridStruct = new GarlaDor.DrawingInternal.dotGrGrid_t();

			// The struct is filled before the check because the drawing, view and object IDs that
			// are checked are read from it.
			CGridStruct.ToStruct(this);

			// If the IDs fail this check, the handler is never called and the method returns false
			// with this object unchanged.
			if (Exceptions.CheckMinimalExportValues(OperationType,
									CGridStruct.ModelObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
									CGridStruct.ModelObject.DrawingObject.DatabaseObject.ViewIdentifier.ID,
									CGridStruct.ModelObject.DrawingObject.DatabaseObject.Identifier.ID,
									true))
			{

				// The operation type is written only after ToStruct, so the struct sent to the
				// handler carries this operation.
				CGridStruct.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;

				// A nonzero result counts as success. Only then are the values returned by the
				// handler copied back into this grid, so after a failure the caller's values stay
				// as they were.
				if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportGridHandler(ref CGridStruct) != 0)
				{
					CGridStruct.FromStruct(this);
					success = true;
				}
			}

			return success;
		}

		/// <summary>
		/// Saves the grid to the drawings
		/// </summary>
		/// <returns>True on success</returns>
		public override bool Insert() 
		{
			return this.QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_INSERT);
		}

		/// <summary>
		/// Modifies the grid
		/// </summary>
		/// <returns>True on success</returns>
		public override bool Modify() 
		{
			return this.QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
		}

		/// <summary>
		/// Selects a grid from the drawing
		/// </summary>
		/// <returns>True if valid model object selected</returns>
		public override bool Select() 
		{
			return this.QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
		}

		/// <summary>
		/// Delete a grid from the drawings (Not implemented).
		/// </summary>
		/// <returns>False</returns>
		public override bool Delete() 
		{
			return false;
		}


		/// <summary>
		/// Grid attributes class
		/// </summary>
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("9AEB1211-6916-4A12-A214-83AC60878DA2")]
		[Serializable]
		public sealed class GridAttributes : AttributesBase
		{

			/// <summary>
			/// The default value 0x3 means labels at the bottom and left ends.
			/// InitializeDefaultAttributes sets the same value again, so the two must be kept in
			/// step.
			/// </summary>
			internal GridTextPlacement _TextPosition = GridTextPlacement.GridBottom | GridTextPlacement.GridLeft;

			private FontAttributes _Font = new FontAttributes();
			private LineTypeAttributes _Line = new LineTypeAttributes();
			private Frame _Frame = new Frame();
			private double _OffsetAtStartOfLine = 10;
			private double _OffsetAtEndOfLine = 10;

			/// <summary>
			/// Font used to draw grid values (when used by the drawing grid)
			/// </summary>
			public FontAttributes Font
			{
				get { return _Font; }
				set { _Font = value; }
			}
				
			/// <summary>
			/// Line type used to draw grid line (when used by the drawing grid)
			/// </summary>
			public LineTypeAttributes Line
			{
				get { return _Line; }
				set { _Line = value; }
			}

			/// <summary>
			/// Frame used to draw the balloons which contain grid values
			/// </summary>
			public Frame Frame
			{
				get { return _Frame; }
				set { _Frame = value; }
			}

			/// <summary>
			/// Determines that text should be drawn at bottom end of the grid
			/// </summary>
			public bool DrawTextAtBottomOfGrid
			{
				get { return ((this._TextPosition & GridTextPlacement.GridBottom) == GridTextPlacement.GridBottom); }
				set 
				{
					// Setting or clearing this flag leaves the other placement bits unchanged, so
					// several label positions can be active together.
					if (value == true)
						this._TextPosition |= GridTextPlacement.GridBottom;
					else if ((this._TextPosition & GridTextPlacement.GridBottom) == GridTextPlacement.GridBottom)
						this._TextPosition ^= GridTextPlacement.GridBottom;
				}
			}

			/// <summary>
			/// Determines that text should be drawn at the top end of the grid
			/// </summary>
			public bool DrawTextAtTopOfGrid
			{
				get { return ((this._TextPosition & GridTextPlacement.GridTop) == GridTextPlacement.GridTop); }
				set 
				{
					// Clearing only when the bit is already set keeps XOR from turning it on. With
					// the default 0x3 (bottom and left), setting this to false leaves 0x3, where
					// an unguarded XOR would give 0x7.
					if (value == true)
						this._TextPosition |= GridTextPlacement.GridTop;
					else if ((this._TextPosition & GridTextPlacement.GridTop) == GridTextPlacement.GridTop)
						this._TextPosition ^= GridTextPlacement.GridTop;
				}
			}

			/// <summary>
			/// Determines that text should be drawn at left end of the grid
			/// </summary>
			public bool DrawTextAtLeftOfGrid
			{
				get { return ((this._TextPosition & GridTextPlacement.GridLeft) == GridTextPlacement.GridLeft); }
				set 
				{
					if (value == true)
						this._TextPosition |= GridTextPlacement.GridLeft;
					else if ((this._TextPosition & GridTextPlacement.GridLeft) == GridTextPlacement.GridLeft)
						this._TextPosition ^= GridTextPlacement.GridLeft;
				}
			}

			/// <summary>
			/// Determines that text should be drawn at right end of the grid
			/// </summary>
			public bool DrawTextAtRightOfGrid
			{
				get { return ((this._TextPosition & GridTextPlacement.GridRight) == GridTextPlacement.GridRight); }
				set 
				{
					if (value == true)
						this._TextPosition |= GridTextPlacement.GridRight;
					else if ((this._TextPosition & GridTextPlacement.GridRight) == GridTextPlacement.GridRight)
						this._TextPosition ^= GridTextPlacement.GridRight;
				}
			}

			/// <summary>
			/// Determines that only text label is drawn (not the grid line)
			/// </summary>
			public bool DrawOnlyTextLabelsNotGrids
			{
				// OnlyText (0x40) is separate from the four position bits, so it can be combined
				// with any of them.
				get { return ((this._TextPosition & GridTextPlacement.OnlyText) == GridTextPlacement.OnlyText); }
				set 
				{
					if (value == true)
						this._TextPosition |= GridTextPlacement.OnlyText;
					else if ((this._TextPosition & GridTextPlacement.OnlyText) == GridTextPlacement.OnlyText)
						this._TextPosition ^= GridTextPlacement.OnlyText;
				}
			}

			/// <summary>
			/// Determines the distance from the grid point to the missing part of the
			/// dashed line (in the direction of the grid line)
			/// </summary>
			public double OffsetAtStartOfLine
			{
				get { return _OffsetAtStartOfLine; }
				set { _OffsetAtStartOfLine = value; }
			}

			/// <summary>
			/// Determines the distance from the grid point to the missing part of the
			/// dashed line (in the opposite direction of the first missing line).
			/// </summary>
			public double OffsetAtEndOfLine
			{
				get { return _OffsetAtEndOfLine; }
				set { _OffsetAtEndOfLine = value; }
			}

			private void InitializeDefaultAttributes()
			{
				// New instances are created here, so Font, Line or Frame objects that were
				// assigned earlier are no longer shared with this set.
				this.Font = new FontAttributes();
				this.Line = new LineTypeAttributes();
				this.Frame = new Frame();

				this.Font.Color = DrawingColors.Red;
				this.Frame.Type = GarlaDor.Drawing.FrameTypes.Round;
				this.Frame.Color = DrawingColors.Red;

				this.Line.Color = DrawingColors.Red;
				this.Line.Type = GarlaDor.Drawing.LineTypes.DashDot;

				// These repeat the field initializers. Both places must change together or the
				// defaults will differ by constructor.
				this.OffsetAtStartOfLine = 10;
				this.OffsetAtEndOfLine = 10;
				this._TextPosition = GridTextPlacement.GridBottom | GridTextPlacement.GridLeft;
			}

			/// <summary>
			/// The flag is passed to the base constructor. The defaults below are applied in every
			/// case.
			/// </summary>
			internal GridAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes) 
			{
				this.InitializeDefaultAttributes();
			}

			///<overloads>
			/// <summary>
			/// Constructor for making an empty attribute set
			/// </summary>
			/// <remarks>
			/// All attributes and other data will be initialized with default values.
			/// </remarks>
			///</overloads>
			public GridAttributes() 
			{ 
				this.InitializeDefaultAttributes();
			}

			/// <summary>
			/// Constructor for making a filled attribute set from an attribute file
			/// </summary>
			/// <param name="AttributesFile">Local or full path of the attributes file</param>
			public GridAttributes(string AttributesFile) : base(AttributesFile)
			{
				// Defaults are applied first, so any value the file does not set, or a failed
				// load, leaves the default in place.
				this.InitializeDefaultAttributes();
				this.LoadAttributes(AttributesFile); 
			}

			/// <summary>
			/// Load the attributes from an attribute file
			/// </summary>
			/// <param name="AttributeFile">Local or full path of the attributes file</param>
			public override bool LoadAttributes(String AttributeFile)
			{
				bool success = false;

				GarlaDor.DrawingInternal.dotGrGridAttributes_t CGridAttributeStruct = new GarlaDor.DrawingInternal.dotGrGridAttributes_t();
                
				// The file name is set before ToStruct so that the struct passed to the handler
				// carries it.
				this.AttributeFilename = AttributeFile;

				CGridAttributeStruct.ToStruct(this);

                // If the handler returns zero, FromStruct is skipped and the current values, the
                // defaults when called from the constructor, remain.
                if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportGridAttributesHandler(ref CGridAttributeStruct) != 0)
				{
					CGridAttributeStruct.FromStruct(this);
					success = true;
				}

				return success;
			}

			/// <summary>
			/// Compares the grid attributes approximately with another grid attributes object
			/// </summary>
			/// <param name="ObjectToCompare">The object to compare with this object</param>
			/// <returns>True if the grid attributes object matches the other object</returns>
			public override bool IsEqual(object ObjectToCompare)
			{
				bool ReturnValue = true;
            
				GridAttributes TestObj = ObjectToCompare as GridAttributes;
				if (TestObj != null)
				{
                    // The comparison is done by the shared comparer using the runtime type of this
                    // object.
                    ReturnValue &= GarlaDor.DrawingInternal.Tools.Comparer.CompareObjects(this.GetType(), this, TestObj);
				}
				else
				{
					ReturnValue = false;
				}
				return ReturnValue;
			}
		}

		[Flags]
		internal enum GridTextPlacement
		{
			/// <summary>
			/// Draw grid value text at the bottom end of the grid
			/// </summary>
			GridBottom = 0x0001,
			/// <summary>
			/// Draw grid value text at the left end of the grid
			/// </summary>
			GridLeft = 0x0002,
			/// <summary>
			/// Draw grid value text at the top end of the grid
			/// </summary>
			GridTop = 0x0004,
			/// <summary>
			/// Draw grid value text at the right end of the grid
			/// </summary>
			GridRight = 0x0008,
			/// <summary>
			/// Draw only the value texts, not the grid lines
			/// </summary>
			OnlyText = 0x0040,

		}
	}
}
