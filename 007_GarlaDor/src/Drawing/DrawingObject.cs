using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// DrawingObject base class
	/// </summary>
	[Serializable(), ClassInterface(ClassInterfaceType.AutoDual), Guid("51029A51-C895-4A6C-B42F-AB6BF156D03A")]
	public abstract class DrawingObject : DatabaseObject, IIsEqual, IRelatedObjects
	{
		/// <summary>
		/// Maps each host object type to a factory for its wrapper. Every type the host can report
		/// must have an entry here, or GetCorrectInstance throws. Most wrappers are built through a
		/// bool constructor; a few use their default constructor.
		/// </summary>
		private static readonly Dictionary<ObjectTypes, Func<DrawingObject>> objectCreators = new Dictionary<ObjectTypes, Func<DrawingObject>>()
		{
			{ObjectTypes.VIEW, () => new View(true) },
			{ObjectTypes.PART, () => new Part(true) },
			{ObjectTypes.TEXT, () => new Text(true) },
			{ObjectTypes.BOLT, () => new Bolt(true) },
			{ObjectTypes.REINFORCEMENT, () => new ReinforcementSingle(true) },
			{ObjectTypes.SURFACING, () => new Surfacing(true) },
			{ObjectTypes.CONNECTION, () => new Connection(true) },
			{ObjectTypes.WELD, () => new Weld(true) },
			{ObjectTypes.LINE, () => new Line(true) },
			{ObjectTypes.ARC, () => new Arc(true) },
			{ObjectTypes.POLYLINE, () => new Polyline(true) },
			{ObjectTypes.POLYGON, () => new Polygon(true) },
			{ObjectTypes.CIRCLE, () => new Circle(true) },
			{ObjectTypes.RECTANGLE, () => new Rectangle(true) },
			{ObjectTypes.CLOUD, () => new Cloud(true) },
			{ObjectTypes.STRAIGHT_DIMENSION, () => new StraightDimension(true) },
			{ObjectTypes.CONTAINER_VIEW, () => new ContainerView() },
			{ObjectTypes.GRID, () => new Grid(true) },
			{ObjectTypes.GRID_LINE, () => new GridLine(true) },
			{ObjectTypes.STRAIGHT_DIMENSION_SET, () => new StraightDimensionSet(true) },
			{ObjectTypes.MARK, () => new Mark(true) },
			{ObjectTypes.MARK_SET, () => new MarkSet() },
			{ObjectTypes.CHAMFER, () => new EdgeChamfer(true) },
			{ObjectTypes.POUR_BREAK, () => new PourBreak(true) },
			{ObjectTypes.POUR_OBJECT, () => new PourObject(true) },
			{ObjectTypes.ANGLE_DIMENSION, () => new AngleDimension(true) },
			{ObjectTypes.RADIUS_DIMENSION, () => new RadiusDimension(true) },
			{ObjectTypes.CURVED_DIMENSION_SET_ORTHOGONAL, () => new CurvedDimensionSetOrthogonal(true) },
			{ObjectTypes.CURVED_DIMENSION_SET_RADIAL, () => new CurvedDimensionSetRadial(true) },
			{ObjectTypes.CURVED_DIMENSION_ORTHOGONAL, () => new CurvedDimensionOrthogonal(true) },
			{ObjectTypes.CURVED_DIMENSION_RADIAL, () => new CurvedDimensionRadial(true) },
			{ObjectTypes.SYMBOL, () => new Symbol(true) },
			{ObjectTypes.DWG_DXF_OBJECT, () => new DwgObject(true) },
			{ObjectTypes.TEXT_FILE, () => new TextFile(true) },
			{ObjectTypes.REFERENCE_MODEL, () => new ReferenceModel(true) },
			{ObjectTypes.DRAWING_LINK, () => new DrawingLink(true) },
			{ObjectTypes.HYPERLINK, () => new HyperLink(true) },
			{ObjectTypes.LEADERLINE, () => new LeaderLine() },
			{ObjectTypes.PLUGIN, () => new Plugin() },
			{ObjectTypes.REINFORCEMENT_MESH, () => new ReinforcementMesh(true) },
			{ObjectTypes.REINFORCEMENT_GROUP, () => new ReinforcementGroup(true) },
			{ObjectTypes.REINFORCEMENT_SET_GROUP, () => new ReinforcementSetGroup(true) },
			{ObjectTypes.REINFORCEMENT_STRAND, () => new ReinforcementStrand(true) },
			{ObjectTypes.DIMENSION_LINK, () => new DimensionLink() },
			{ObjectTypes.VIEW_ASSOCIATIVITY_RULE, () => new AssociativityRule() },
			{ObjectTypes.SECTION_MARK, () => new SectionMark(true) },
			{ObjectTypes.CURVED_SECTION_MARK, () => new CurvedSectionMark(true) },
			{ObjectTypes.DETAIL_MARK, () => new DetailMark(true) },
			{ObjectTypes.WELD_MARK, () => new WeldMark(true) },
			{ObjectTypes.IMAGE_FILE, () => new Image(true) },
			{ObjectTypes.LEVELMARK, () => new LevelMark(true) },
			{ObjectTypes.REVISION_MARK, () => new RevisionMark() },
		};

		/// <summary>
		/// DrawingObject types
		/// </summary>
		internal enum ObjectTypes
		{
			/// <summary>
			/// These values are cast directly from the host's integer type code, so the order must
			/// not change. Insert new types only before MAX_NUMBER.
			/// </summary>
			UNKNOWN,
			VIEW,
			PART,
			BOLT,
			TEXT,
			STRAIGHT_DIMENSION,
			LINE,
			ARC,
			POLYLINE,
			POLYGON,
			CIRCLE,
			RECTANGLE,
			CLOUD,
			CONTAINER_VIEW,
			GRID,
			GRID_LINE,
			STRAIGHT_DIMENSION_SET,
			CONNECTION,
			REINFORCEMENT,
			SURFACING,
			WELD,
			MARK,
			/// <summary>
			/// This type has no creator entry and is rejected explicitly with
			/// NotImplementedException.
			/// </summary>
			REPORT_TEMPLATE,
			CHAMFER,
			ANGLE_DIMENSION,
			RADIUS_DIMENSION,
			CURVED_DIMENSION_SET_ORTHOGONAL,
			CURVED_DIMENSION_SET_RADIAL,
			CURVED_DIMENSION_ORTHOGONAL,
			CURVED_DIMENSION_RADIAL,
			SYMBOL,
			MARK_SET,
			DWG_DXF_OBJECT,
			REFERENCE_MODEL,
			TEXT_FILE,
			HYPERLINK,
			DRAWING_LINK,
			LEADERLINE,
			PLUGIN,
			REINFORCEMENT_GROUP,
			REINFORCEMENT_MESH,
			REINFORCEMENT_STRAND,
			DIMENSION_LINK,
			VIEW_ASSOCIATIVITY_RULE,
			SECTION_MARK,
			DETAIL_MARK,
			POUR_BREAK,
			CURVED_SECTION_MARK,
			WELD_MARK,
			POUR_OBJECT,
			IMAGE_FILE,
			REINFORCEMENT_SET_GROUP,
			LEVELMARK,
			REVISION_MARK,
			// Don't remove this. Used for slicing all the other types here.
			MAX_NUMBER
		}		

		/// <summary>
		/// No attributes class (if class does not support attributes)
		/// </summary>
		[Serializable(), ClassInterface(ClassInterfaceType.AutoDual), Guid("8143671C-DB02-4F54-9323-6BD464669BA6")]
		public sealed class NoAttributes : AttributesBase
		{
			private void InitializeDefaultAttributes()
			{
			}

			/// <summary>
			/// Default constructor
			/// </summary>
			public NoAttributes()
			{
				InitializeDefaultAttributes();
			}

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="AttributeFile"></param>
			public NoAttributes(string AttributeFile) : base(AttributeFile)
			{
				InitializeDefaultAttributes();
				LoadAttributes(AttributeFile);
			}

			/// <summary>
			/// Dummy method
			/// </summary>
			/// <param name="AttributeFile"></param>
			/// <returns></returns>
			public override bool LoadAttributes(string AttributeFile)
			{
				return false;
			}

			/// <summary>
			/// Dummy method
			/// </summary>
			/// <param name="ObjectToCompare"></param>
			/// <returns></returns>
			public override bool IsEqual(Object ObjectToCompare)
			{
				bool equal = true;
				if (ObjectToCompare is NoAttributes)
				{
					// Two NoAttributes instances always count as equal, since they carry no data.
					equal = equal && true;
				}
				else
				{
					equal = false;
				}
				return equal;
			}
		}

		/// <summary>
		/// Standard drawing object attributes
		/// </summary>
		protected internal AttributesBase _Attributes = new NoAttributes();

		private ViewBase _View = null;
		private ObjectTypes _Type = ObjectTypes.UNKNOWN;

		internal DrawingObject()
		{
		}
		/// <summary>
		/// Compares the attributefiles of the drawing object if exists
		/// </summary>
		/// <param name="ObjectToCompare"></param>
		/// <returns></returns>
		public abstract bool IsEqual(Object ObjectToCompare);

		/// <summary>
		/// Returns the identifier of the object in the drawing.
		/// </summary>
		public Identifier GetIdentifier()
		{
			return Identifier;
		}

		/// <summary>
		/// The cast uses as, so if the id resolves to a different type the result is null and
		/// Select then throws a NullReferenceException.
		/// </summary>
		internal static T SelectCorrectInstance<T>(Identifier id, Identifier drawingIdentifier)
			where T : DrawingObject
		{
			T drawingObject = GetCorrectInstance(id, drawingIdentifier) as T;
			drawingObject.Select();
			return drawingObject;
		}

		internal static DrawingObject GetCorrectInstance(Identifier id, Identifier drawingIdentifier)
		{
			DrawingObject drawingObject;
			// The sheet id is handled separately: the sheet comes from the drawing itself instead
			// of from a type lookup.
			if (id.ID != GarlaDor.Drawing.View.SheetId)
			{
				drawingObject = GetDrawingObject(id, drawingIdentifier);
			}
			else
			{
				drawingObject = GetSheet(drawingIdentifier);
			}
			return drawingObject;
		}
		internal static DrawingObject GetDrawingObject(Identifier ID, Identifier DrawingIdentifier)
		{
			dotGrDrawingObject_t drawingObject = new dotGrDrawingObject_t();
			drawingObject.DatabaseObject.DrawingIdentifier.ID = DrawingIdentifier.ID;
			drawingObject.DatabaseObject.Identifier.ID = ID.ID;
			// The host fills in ObjectType for the given drawing and object ids. That value
			// selects the wrapper created in the call below.
			DrawingInternal.DelegateProxy.Delegate.ExportGetDotType(ref drawingObject); 
			
			return GetCorrectInstance(ID, DrawingIdentifier,(ObjectTypes)drawingObject.ObjectType); 
		}

		internal static DrawingObject GetCorrectInstance(Identifier id, Identifier drawingIdentifier, ObjectTypes Type)
		{
			Func<DrawingObject> creator;
			// An unknown or unmapped type throws; there is no fallback to a generic object.
			if (!objectCreators.TryGetValue(Type, out creator))
			{
				if(Type == ObjectTypes.REPORT_TEMPLATE)
				{
					throw new NotImplementedException("Report Templates have not been implemented yet.");
				}
				throw new ApplicationException("Unsupported type! " + Type.ToString());
			}
			var drawingObject = creator();
			// The new object has only its identifiers set; its other data is loaded by a later
			// Select.
			drawingObject.Identifier = id;
			drawingObject.DrawingIdentifier = drawingIdentifier;
			return drawingObject;
		}

		internal Boolean SetView(ViewBase view)
		{
			if (view != null)
			{
				// Copies the ids into new Identifier instances rather than sharing the view's
				// identifier objects.
				ViewIdentifier = new Identifier(view.Identifier.ID);
				DrawingIdentifier = new Identifier(view.DrawingIdentifier.ID);
			}
			else
			{
				throw new ArgumentNullException("view");
			}
			return true; 
		}

		internal static Type GetTypeOfObjectTypes()
		{
			ObjectTypes type = ObjectTypes.UNKNOWN; 
			return type.GetType();
		}

		protected internal override bool QueryUserPropertySet(ref dotGrUserProperty_t Property)
		{
			bool DbQueryOk = false; ;
			// A result of 0 means success here, which is the reverse of the handler convention
			// used in DrawingHandler.DbOperation.
			if (DrawingInternal.DelegateProxy.Delegate.ExportUserPropertyHandler(ref Property) == 0)
			{
				DbQueryOk = true;
			}

			return DbQueryOk;
		}

		protected internal override bool QueryUserPropertyGet(ref dotGrUserProperty_t Property)
		{
			bool DbQueryOk = false; ;
			if (DrawingInternal.DelegateProxy.Delegate.ExportUserPropertyHandler(ref Property) == 0)
			{
				DbQueryOk = true;
			}
			return DbQueryOk;
		}

		/// <summary>
		/// Returns a GarlaDor.Drawing.DrawingObjectEnumerator that iterates through this drawing element's related objects.
		/// </summary>
		/// <returns>A GarlaDor.Drawing.DrawingObjectEnumerator that iterates through this drawing element's related objects.</returns>
		public DrawingObjectEnumerator GetRelatedObjects()
		{
			//Return enumerator for all child-objects of this object.
			return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_RELATED_OBJECTS,
											   DrawingObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN,
											   this.Identifier,
											   this.DrawingIdentifier);
		}

		/// <summary>
		/// Returns a GarlaDor.Drawing.DrawingObjectEnumerator that iterates through this drawing element's related objects.
		/// </summary>
		/// <param name="typeFilter">An array of types, where only types that are contained in the array are returned by the enumerator object. If null, then no filter is applied.</param>
		/// <returns>A GarlaDor.Drawing.DrawingObjectEnumerator that iterates through this drawing element's related objects.</returns>
		public DrawingObjectEnumerator GetRelatedObjects(Type[] typeFilter)
		{
			//Return enumerator for all child-objects of this object.
			return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_RELATED_OBJECTS,
											   DrawingObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN,
											   this.Identifier,
											   this.DrawingIdentifier,
											   typeFilter);
		}

		/// <summary>
		/// The attributes for the drawing object.
		/// </summary>
		/// <remark>
		/// The attributes file, that is used in the APPLY_ATTRIBUTES_FILE attribute or when calling the Attributes.LoadAttributes() method, should correspond to the actual object to which the attributes are added when using drawing API.
		/// This means that the object attributes file of the 
		/// Straight dimension should be used with straight_dimension object,
		/// Linear dimension should be used with linear_dimension object,
		/// Part mark should be used with mark_rectangle object,
		/// and so on...
		/// </remark>
		public AttributesBase Attributes
		{
			get
			{
				return this._Attributes;
			}
			set
			{
				// The attribute class type is fixed once set. A replacement must be of exactly the
				// same runtime type, and a null value throws NullReferenceException when a current
				// value exists.
				if (this._Attributes == null || value.GetType() == this._Attributes.GetType())
				{
					this._Attributes = value;
				}
				else
				{
					throw new InvalidCastException("Cannot change attribute class type.");
				}
			}
		}

		internal ViewBase View
		{
			get
			{
				return this._View;
			}
			set
			{
				this._View = value;
			}
		}

		internal ObjectTypes Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
			}
		}

		///<summary>
		///Gets the view of drawing object
		///</summary>
		public ViewBase GetView()
		{
			if (this.View == null)
			{
				// A ViewIdentifier of null or 0 means the object has no view, and null is
				// returned.
				if (this.ViewIdentifier != null && this.ViewIdentifier.ID != 0)
				{
					// The resolved view is cached in View, so later calls skip the host query.
					DrawingObject tmpObject = GetCorrectInstance(ViewIdentifier, this.DrawingIdentifier);
					if (tmpObject is ViewBase)
					{
						this.View = tmpObject as ViewBase;
					}
					else
					{
						throw new Exception("Internal error");
					}
					this.View.Select();
				}
			}
			return this.View;
		}

		///<summary>
		///Gets the drawing of drawing object
		///</summary>
		public Drawing GetDrawing()
		{
			Drawing dwg = null;
			if (this.DrawingIdentifier != null && this.DrawingIdentifier.ID != 0)
			{
				// The drawing type is queried from the host, so the correct drawing subclass is
				// instantiated.
				dwg = Drawing.GetCorrectInstance(this.DrawingIdentifier, DrawingHandler.GetDrawingType(this.DrawingIdentifier), true);
				if (dwg != null)
				{
					dwg.Select();
				}
			}
			return dwg;
		}

		private static DrawingObject GetSheet(Identifier DrawingIdentifier)
		{
			DrawingObject drawingObject = null;
			// The sheet's drawing is always built as a GA drawing type, whatever the actual
			// drawing type is. If Select fails, null is returned.
			Drawing dwg = Drawing.GetCorrectInstance(DrawingIdentifier, DrawingType.DOT_GR_GA_DRAWING, true);
			if (dwg.Select())
			{
				drawingObject = dwg.GetSheet();
			}
			return drawingObject;
		}

		/// <summary>
		/// Returns the name of the class (e.g. StraightDimension).
		/// </summary>
		/// <returns>The name of the instantiated subclass</returns>
		public override string ToString()
		{
			return GetType().Name;
		}
	}
}
