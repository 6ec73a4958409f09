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
	/// Arc is a curve from one point to another with a specific radius and center of rotation point.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("702E6C0D-EFA5-4B69-8179-0972FC31720D")]
	public sealed class Arc : OpenGraphicObject
	{
		private Point startPoint;
		private Point endPoint;
		private double radius;

		/// <summary>
		/// Bulge magnitudes at or below this give radius 0 in geo_get_arc_radius; an
		/// almost-straight arc becomes radius 0.
		/// </summary>
		static double epsilon = 0.01;

		/// <summary>
		/// The first point of the Arc. Defined in the ViewBase space.
		/// </summary>
		public Point StartPoint
		{
			get { return startPoint; }
			set { startPoint = value; }
		}

		/// <summary>
		/// The last point of the Arc. Defined in the ViewBase space.
		/// </summary>
		public Point EndPoint
		{
			get { return endPoint; }
			set { endPoint = value; }
		}

		/// <summary>
		/// Determines the radius of the arc
		/// </summary>
		public double Radius
		{
			get { return radius; }
			set { radius = value; }
		}

		/// <summary>
		///  This is specific for the Arc object. This class holds all the changeable attributes for the
		///  Arc, i.e. all the attributes that do not have any direct input on the combination of views
		///  and the total size of the drawing.
		///  This is a typed attribute and need to typecast the general Attributes to this type e.g.
		///  arc.Attributes.Line
		/// </summary>
		public ArcAttributes Attributes
		{
			get { return (ArcAttributes)_Attributes; }
			set { _Attributes = value; }
		}

		/// <summary>
		/// This class holds all the changeable attributes for this Arc object.
		/// If these attributes are changed after a insert or a modify operation
		/// has taken place there won't be any updates (to DataBase) until
		/// new insert or modify operations occurs.
		/// </summary>
		[Serializable]
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("040CE920-0CD8-411A-A3F0-53AFB1007964")]
		public sealed class ArcAttributes : OpenGraphicObjectAttributes
		{
			internal ArcAttributes(bool SkipLoading) : base(SkipLoading) {; }

			/// <summary>
			/// An Arc is inserted representing a curve
			/// </summary>
			public ArcAttributes() { }

			/// <summary>
			/// An Arc is inserted representing a curve
			/// with the attributes specified in given file name.
			/// The extension '.xml' is obsolete in the file name definition.
			/// For more information about this type, see the base type on which this constructor is based.
			/// </summary>
			/// <param name="AttributesFile">The file name of the attribute file. 
			/// Without the '.xml'</param>
			public ArcAttributes(string AttributesFile)
				: base(AttributesFile) { }
			/// <summary>
			/// Loads attributes from the specified file
			/// </summary>
			/// <param name="AttributeFile">The file name of the attribute file. Without the ".xml"</param>
			/// <returns>Returns TRUE if successful otherwise returns FALSE</returns>
			/// <roles>1. Common</roles>
			public override bool LoadAttributes(string AttributeFile)
			{
				return this.LoadAttributes(AttributeFile, DrawingObject.ObjectTypes.ARC);
			}

			/// <summary>
			/// The method IsEqual is implemented and should be used to compare Arc objects attributes
			/// instead of using ==.
			/// </summary>
			/// <param name="ObjectToCompare">The attributes on this Arc object will be compared to this object.</param>
			/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
			/// <roles>1. Common</roles>
			public override bool IsEqual(object ObjectToCompare)
			{
				bool Result = true;
				ArcAttributes test = ObjectToCompare as ArcAttributes;

				if (test != null)
				{
					Result &= this.Line.IsEqual(test.Line);
					Result &= this.Arrowhead.IsEqual(test.Arrowhead);
				}
				else
				{
					Result = false;
				}

				return Result;
			}
		}

		/// <summary>
		/// Standard 3D cross product; only its Z part is used below, to tell which side of the
		/// chord the centre lies on.
		/// </summary>
		private Point cross(Point Point1, Point Point2)
		{
			return new Point() { X = Point1.Y * Point2.Z - Point1.Z * Point2.Y, Y = Point1.Z * Point2.X - Point1.X * Point2.Z, Z = Point1.X * Point2.Y - Point1.Y * Point2.X };
		}

		private Point vecminus(Point Point1, Point Point2)
		{
			return new Point() { X = Point1.X - Point2.X, Y = Point1.Y - Point2.Y, Z = Point1.Z - Point2.Z };
		}

		private double dot(Point Point1, Point Point2)
		{
			return Point1.X * Point2.X + Point1.Y * Point2.Y + Point1.Z * Point2.Z;
		}

		private double veclen(Point Point1)
		{
			return Math.Sqrt(dot(Point1, Point1));
		}

		/// <summary>
		/// Euclidean distance; used as the chord length (Width) in the centre-point constructor.
		/// </summary>
		private double geo_point_distance(Point Point1, Point Point2)
		{
			Point diff_point = new Point();

			diff_point = vecminus(Point1, Point2);
			return Math.Sqrt(dot(diff_point, diff_point));

		}

		//Calculates the bulge from centerpoint, startpoint and endpoint
		private double geo_get_arc_bulge(Point point1, Point point2, Point center_point, int positive)
		{
			// Example: start (0,0,0), end (2,0,0), centre (1,0,0). Here length is 2, the mean
			// centre distance is 1 and the half chord is 1, so d is 0 and the cross Z is 0, which
			// gives result -(1-0)/2 = -0.5.
			double result = 0.0;
			double chord, sagitta, distance_square_part, distance_check;
			double length;

			Point tmp_vector = vecminus(point1, point2);
			length = veclen(tmp_vector);

			tmp_vector = vecminus(center_point, point1);
			Point point_center_vector = vecminus(center_point, point2);

			// Despite the name this is the mean distance from the centre to the two ends, which is
			// the radius. Averaging absorbs a centre that is not exactly equidistant.
			sagitta = (veclen(tmp_vector) + veclen(point_center_vector)) / 2.0;
			chord = length / 2.0;

			// radius² - halfChord² is the squared distance from the centre to the chord. It is
			// clamped to 0 when the centre is too close, which would otherwise give NaN from Sqrt.
			distance_check = (sagitta * sagitta) - (chord * chord);
			if (distance_check < 0)
				distance_square_part = 0.0;
			else
				distance_square_part = Math.Sqrt(distance_check);

			// The side of the centre picks the long or the short arc. Coincident start and end
			// points make length 0, and the division then yields an infinity or NaN.
			if (cross(tmp_vector, point_center_vector).Z > 0.0)
				result = (sagitta + distance_square_part) / length;
			else
				result = -1.0 * (sagitta - distance_square_part) / length;

			Double result_as_double = new GarlaDor.Datatype.Double(0.0);
			// With positive non-zero and a non-zero result, the value is mapped to -0.25/result.
			if (positive != 0 && !result_as_double.Equals(result))
				result = -1.0 * 0.25 / result;

			return result;
		}

		//Calculates the radius from bulge and width. The bulge is sagitta / width.
		private double geo_get_arc_radius(double width, double bulge)
		{
			double tmp_double = 0.0;
			double radius = 0.0;

			// Sagitta s = bulge*width, and r = (s² + w²/4)/(2s). With w = 2 and bulge 0.5, s = 1
			// and r = (1+1)/2 = 1. The result is signed like the bulge, and 0 when the bulge is
			// within epsilon.
			if (Math.Abs(bulge) > epsilon)
			{
				tmp_double = bulge * width;
				radius = (tmp_double * tmp_double + (width * width) / 4) / (2.0 * tmp_double);
			}

			return radius;
		}

		private bool Initialize(bool SkipAttributes)
		{
			this.Type = DrawingObject.ObjectTypes.ARC;
			// Attributes are created before the defaults so that Attributes is never null, even if
			// a public constructor later replaces it.
			Attributes = new ArcAttributes(SkipAttributes);

			//default values
			StartPoint = new Point();
			EndPoint = new Point();
			Radius = 0;
			return true;
		}
		internal Arc()
		{
			Initialize(false);
		}

		internal Arc(bool SkipAttributes)
		{
			Initialize(SkipAttributes);
		}

		/// <summary>
		/// An Arc is inserted representing a curve with a specified start point, 
		/// end point and radius in specific view. With specific Arc Attributes. 
		/// </summary>
		/// <param name="inView">The view in which the Arc object
		/// will be shown</param>
		/// <param name="inPoint1">Start point of the Arc</param>
		/// <param name="inPoint2">End point of the Arc</param>
		/// <param name="inRadius">The radius of the Arc</param>
		/// <param name="inAttributes">The attributes for this Arc</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based
		/// </exception>
		/// <roles>1. Common</roles>
		public Arc(ViewBase inView, Point inPoint1, Point inPoint2, double inRadius, ArcAttributes inAttributes)
			: this(true)
		{
			SetView(inView);
			StartPoint = inPoint1;
			EndPoint = inPoint2;
			Radius = inRadius;
			Attributes = inAttributes;
		}


		/// <summary>
		/// Creates an Arc from given startpoint and endpoint and third point (center point)
		/// This constructor will create the arc with the orientation to the third point
		/// so the third point will always ly at left side of the startpoint to the endpoint vector.
		/// </summary>
		/// <param name="inView">The view in which the Arc object
		/// will be shown</param>
		/// <param name="StartPoint">Start point of the Arc</param>
		/// <param name="EndPoint">End point of the Arc</param>
		/// <param name="CenterPoint">The center point of the Arc</param>
		/// <param name="inAttributes">The attributes for this Arc</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based
		/// </exception>
		/// <roles>1. Common</roles>
		public Arc(ViewBase inView, Point StartPoint, Point EndPoint, Point CenterPoint, ArcAttributes inAttributes) : this()
		{
			SetView(inView);

			double Width = 0.0;
			double Bulge = 0.0;

			this.StartPoint = StartPoint;
			this.EndPoint = EndPoint;
			Width = geo_point_distance(StartPoint, EndPoint);
			// Negated and scaled by the chord, then divided by it again on the next line, so the
			// radius receives the bulge ratio. In the example 0.5 * 2 = 1, then 1 / 2 = 0.5 gives
			// radius 1. The centre point itself is not stored.
			Bulge = -geo_get_arc_bulge(StartPoint, EndPoint, CenterPoint, 0) * Width;
			// Only the radius, start and end are kept; the centre's side survives only through the
			// sign of Radius.
			Radius = geo_get_arc_radius(Width, Bulge / Width);
			Attributes = inAttributes;
		}

		/// <summary>
		/// An Arc is inserted representing a curve with a specified start point, 
		/// end point and radius in specific view. With standard arc attributes. 
		/// </summary>
		/// <param name="inView">The view in which the Arc object
		/// will be shown</param>
		/// <param name="inPoint1">Start point of the Arc</param>
		/// <param name="inPoint2">End point of the Arc</param>
		/// <param name="inRadius">The radius of the Arc</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based
		/// </exception>
		/// <roles>1. Common</roles>
		public Arc(ViewBase inView, Point inPoint1, Point inPoint2, double inRadius)
			: this(inView, inPoint1, inPoint2, inRadius, new ArcAttributes("standard"))
		{
		}


		/// <summary>
		/// An Arc is inserted representing a curve with a specified start point, 
		/// end point and centerpoint in specific view. With standard arc attributes. 
		/// </summary>
		/// <param name="inView">The view in which the Arc object
		/// will be shown</param>
		/// <param name="inPoint1">Start point of the Arc</param>
		/// <param name="inPoint2">End point of the Arc</param>
		/// <param name="inPoint3">Point where to Arc bulges out (center of arc)</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based
		/// </exception>
		/// <roles>1. Common</roles>
		public Arc(ViewBase inView, Point inPoint1, Point inPoint2, Point inPoint3)
			: this(inView, inPoint1, inPoint2, inPoint3, new ArcAttributes("standard"))
		{
		}

		/// <summary>
		/// The method IsEqual is implemented and should be used to compare Arc objects
		/// instead of using ==.
		/// </summary>
		/// <param name="ObjectToCompare">The attributes on this Arc object will be compared to this object.</param>
		/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
		/// <roles>1. Common</roles>
		public override bool IsEqual(object ObjectToCompare)
		{
			bool IsEqual = true;
			Arc cObject = ObjectToCompare as Arc;

			if (cObject != null)
			{
				IsEqual &= Point.AreEqual(this.StartPoint, cObject.StartPoint);
				IsEqual &= Point.AreEqual(this.EndPoint, cObject.EndPoint);
				// Radius is compared through Datatype.Double equality rather than == on the raw
				// double.
				IsEqual &= new Double(this.Radius).Equals(cObject.Radius);
				IsEqual &= this.Attributes.IsEqual(cObject.Attributes);
			}
			else
			{
				IsEqual = false;
			}

			return IsEqual;
		}

		private bool QueryOperation(QueryTypeEnum OperationType)
		{
			bool ReturnValue = false;
			dotGrArc_t structure = new dotGrArc_t();

			structure.ToStruct(this);
			// The handler is only called when the IDs the operation needs pass this check;
			// otherwise false is returned.
			if (Exceptions.CheckMinimalExportValues(OperationType,
													structure.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
													structure.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.ViewIdentifier.ID,
													structure.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.Identifier.ID, true))
			{
				structure.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.QueryType = OperationType;

				// Non-zero means success for the arc handler, the opposite of the TextFile
				// handler. Values are copied back only on success.
				if (DelegateProxy.Delegate.ExportArcHandler(ref structure) != 0)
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
