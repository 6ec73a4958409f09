using System;
using System.Linq;

using GarlaDor;
using GarlaDor.Datatype;
using GarlaDor.Geometry3d;
using GarlaDor.DrawingInternal;
using System.Runtime.InteropServices;
using Double = GarlaDor.Datatype.Double;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Circle is a closed graphic object with the property radius in addition to that.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5B11C4DE-505A-4ABB-A0AB-730A62C37F29")]
	public sealed class Circle : ClosedGraphicObject
	{
		private Point centerPoint;
		private double radius;

		/// <summary>
		/// The center point of the Circle. Defined in the ViewBase space.
		/// </summary>
		public Point CenterPoint
		{
			get { return centerPoint; }
			set { centerPoint = value; }
		}

		/// <summary>
		/// Determines the radius of the circle
		/// </summary>
		public double Radius
		{
			get { return radius; }
			set { radius = value; }
		}

		/// <summary>
		///  This is specific for the Circle object. This class holds attributes
		///  for this Circle like hatching, line properties etc.
		///  This is a typed attribute and need to typecast the general Attributes to 
		///  this type e.g.
		///  circle.Attributes.Hatch
		/// </summary>
		public CircleAttributes Attributes
		{
            // A direct cast; it throws if _Attributes is not CircleAttributes.
            get { return (CircleAttributes)_Attributes; }
			set { _Attributes = value; }
		}

		/// <summary>
		/// This class holds all the changeable attributes for this Circle object.
		/// If these attributes are changed after a insert or a modify operation
		/// has taken place there won't be any updates (to DataBase) until
		/// new insert or modify operations occurs.
		/// </summary>
		[Serializable]
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("FE6E14FE-F4A5-41E3-81BA-94E224D9AA37")]
		public sealed class CircleAttributes : ClosedGraphicObjectAttributes
		{
			internal CircleAttributes(bool SkipLoading) : base(SkipLoading) {; }

        /// <summary>
        /// An Circle is inserted representing a Circle
        /// </summary>
        public CircleAttributes() { }

			/// <summary>
			/// An Circle is inserted representing a circle
			/// with the attributes specified in given file name.
			/// The extension '.xml' is obsolete in the file name definition.
			/// For more information about this type, see the base type on which this constructor is based.
			/// </summary>
			/// <param name="AttributesFile">The file name of the attribute file. 
			/// Without the '.xml'</param>
			public CircleAttributes(string AttributesFile) : base(AttributesFile) { }

			/// <summary>
			/// Loads attributes from the specified file
			/// </summary>
			/// <param name="AttributeFile">The file name of the attribute file. Without the ".xml"</param>
			/// <returns>Returns TRUE if successful otherwise returns FALSE</returns>
			/// <roles>1. Common</roles>
			public override bool LoadAttributes(string AttributeFile)
			{
				return this.LoadAttributes(AttributeFile, DrawingObject.ObjectTypes.CIRCLE);
			}

			/// <summary>
			/// The method IsEqual is implemented and should be used to compare Circle objects attributes
			/// instead of using ==.
			/// </summary>
			/// <param name="ObjectToCompare">The attributes on this Circle object will be compared to this object.</param>
			/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
			/// <roles>1. Common</roles>
			public override bool IsEqual(object ObjectToCompare)
			{
				bool Result = true;
				CircleAttributes test = ObjectToCompare as CircleAttributes;

				if (test != null)
				{
					// Only Line and Hatch are compared; BehindModelObjects is not.
					Result &= this.Line.IsEqual(test.Line);
					Result &= this.Hatch.IsEqual(test.Hatch);
				}
				else
				{
					Result = false;
				}

				return Result;
			}
		}

		/// <summary>
		/// The method IsEqual is implemented and should be used to compare Circle objects
		/// instead of using ==.
		/// </summary>
		/// <param name="ObjectToCompare">The attributes on this Circle object will be compared to this object.</param>
		/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
		/// <roles>1. Common</roles>
		public override bool IsEqual(object ObjectToCompare)
		{
			bool IsEqual = true;
			Circle cObject = ObjectToCompare as Circle;

			if (cObject != null)
			{
				IsEqual &= Point.AreEqual(this.CenterPoint, cObject.CenterPoint);
				// The radius is compared through Datatype.Double, not ==.
				IsEqual &= new Double(this.Radius).Equals(cObject.Radius);
				IsEqual &= this.Attributes.IsEqual(cObject.Attributes);
			}
			else
			{
				IsEqual = false;
			}

			return IsEqual;
		}

		private bool Initialize(bool SkipAttributes)
		{
			this.Type = DrawingObject.ObjectTypes.CIRCLE;
			// Attributes are created first so that they exist even on the internal constructor
			// paths.
			Attributes = new CircleAttributes(SkipAttributes);

			//default values
			CenterPoint = new Point();
			Radius = 0;
			return true;
		}
		internal Circle()
		{
			Initialize(false);
		}

		internal Circle(bool SkipAttributes)
		{
			Initialize(SkipAttributes);
		}


		/// <summary>
		/// A circle is inserted representing a circle with a specified center point and radius
		/// in specific view. With specific Circle Attributes. 
		/// </summary>
		/// <param name="view">The view in which the Circle object will be shown</param>
		/// <param name="centerPoint">The center point of the Circle</param>
		/// <param name="radius">The radius of the Circle</param>
		/// <param name="attributes">The attributes for the Circle</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based
		/// </exception>
		/// <roles>1. Common</roles>
		public Circle(ViewBase view, Point centerPoint, double radius, CircleAttributes attributes)
			: this(true)
		{
			// Throws ArgumentException for a null or non-view-based view before the geometry is
			// stored.
			SetView(view);
			CenterPoint = centerPoint;
			Radius = radius;
			// The caller's instance is stored, not a copy; later changes to it show up on the next
			// Insert or Modify.
			Attributes = attributes;
		}

		/// <summary>
		/// A circle is inserted representing a circle with a specified center point and radius
		/// in specific view. With standard Circle Attribute 
		/// </summary>
		/// <param name="view">The view in which the Circle object will be shown</param>
		/// <param name="centerPoint">The center point of the Circle</param>
		/// <param name="radius">The radius of the Circle</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based
		/// </exception>
		/// <roles>1. Common</roles>
		public Circle(ViewBase view, Point centerPoint, double radius)
			: this(view, centerPoint, radius, new CircleAttributes("standard"))
		{
		}

		private bool QueryOperation(QueryTypeEnum OperationType)
		{
			bool ReturnValue = false;
			dotGrCircle_t structure = new dotGrCircle_t();

			structure.ToStruct(this);
			// The IDs in the struct are validated for this operation; the handler runs only if the
			// check passes.
			if (Exceptions.CheckMinimalExportValues(OperationType,
													structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
													structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.ViewIdentifier.ID,
													structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.Identifier.ID, true))
			{
				structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.QueryType = OperationType;

				// Non-zero means success for the circle handler; on failure this object keeps its
				// values.
				if (DelegateProxy.Delegate.ExportCircleHandler(ref structure) != 0)
				{
					structure.FromStruct(this);
					ReturnValue = true;
				}
			}

			return ReturnValue;

		}

		/// <summary>
		/// This method deletes the corresponding DatabaseObject in the database.
		/// It also invalidates this DatabaseObject.
		/// </summary>
		/// <returns>True is returned if the delete operation succeeds otherwise false</returns>
		/// <roles>1. Common</roles>
		public override bool Delete()
		{
			return QueryOperation(QueryTypeEnum.QUERY_DELETE);
		}

		/// <summary>
		/// This method modifies a valid DatabaseObject with the current data filled in. After a successfull
		/// modify this DatabaseObject is still valid and the database contains its new content.
		/// </summary>
		/// <returns>True is returned if the modify operation was successful</returns>
		/// <roles>1. Common</roles>
		public override bool Modify()
		{
			return QueryOperation(QueryTypeEnum.QUERY_UPDATE);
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
			return QueryOperation(QueryTypeEnum.QUERY_INSERT);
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
			return QueryOperation(QueryTypeEnum.QUERY_SELECT);
		}
	}
}
