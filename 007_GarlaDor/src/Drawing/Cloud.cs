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
	/// Cloud is a closed graphic object represented by a list of points and a bulge.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("911B00C4-67ED-4167-8F5F-29EC9B5CA12F")]
	public sealed class Cloud : ClosedGraphicObject
	{
		private PointList listOfPoints;
		private double bulge;

		/// <summary>
		/// The points that represents this cloud. Defined in the ViewBase space.
		/// </summary>
		public PointList Points
		{
			get { return listOfPoints; }
			set { listOfPoints = value; }
		}

		/// <summary>
		/// Determines the bulge of the cloud.
		/// </summary>
		public double Bulge
		{
			get { return bulge; }
			set { bulge = value; }
		}

		/// <summary>
		///  This is specific for the Cloud object. This class holds attributes
		///  for this Cloud like hatching, line properties etc.
		///  This is a typed attribute and need to typecast the general Attributes 
		///  to this type e.g.
		///  cloud.Attributes.Hatch
		/// </summary>
		public CloudAttributes Attributes
		{
            // A direct cast; it throws if _Attributes is not CloudAttributes.
            get { return (CloudAttributes)_Attributes; }
			set { _Attributes = value; }
		}

		/// <summary>
		/// This class holds all the changeable attributes for this Cloud object.
		/// If these attributes are changed after a insert or a modify operation
		/// has taken place there won't be any updates (to DataBase) until
		/// new insert or modify operations occurs.
		/// </summary>
		[Serializable]
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("48810324-236F-45AD-96A1-6572E83D4FCE")]
		public sealed class CloudAttributes : ClosedGraphicObjectAttributes
		{
			internal CloudAttributes(bool SkipLoading) : base(SkipLoading) {; }

        /// <summary>
        /// An Cloud is inserted representing a cloud
        /// </summary>
        public CloudAttributes() { }

			/// <summary>
			/// An Cloud is inserted representing a cloud
			/// with the attributes specified in given file name.
			/// The extension '.xml' is obsolete in the file name definition.
			/// For more information about this type, see the base type on which this constructor is based.
			/// </summary>
			/// <param name="AttributesFile">The file name of the attribute file. 
			/// Without the '.xml'</param>
			public CloudAttributes(string AttributesFile) : base(AttributesFile) { }

			/// <summary>
			/// Loads attributes from the specified file
			/// </summary>
			/// <param name="AttributeFile">The file name of the attribute file. Without the ".xml"</param>
			/// <returns>Returns TRUE if successful otherwise returns FALSE</returns>
			/// <roles>1. Common</roles>
			public override bool LoadAttributes(string AttributeFile)
			{
				return this.LoadAttributes(AttributeFile, DrawingObject.ObjectTypes.CLOUD);
			}

			/// <summary>
			/// The method IsEqual is implemented and should be used to compare Cloud objects attributes
			/// instead of using ==.
			/// </summary>
			/// <param name="ObjectToCompare">The attributes on this Cloud object will be compared to this object.</param>
			/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
			/// <roles>1. Common</roles>
			public override bool IsEqual(object ObjectToCompare)
			{
				bool Result = true;
				CloudAttributes test = ObjectToCompare as CloudAttributes;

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
		/// The method IsEqual is implemented and should be used to compare Cloud objects
		/// instead of using ==.
		/// </summary>
		/// <param name="ObjectToCompare">The attributes on this Cloud object will be compared to this object.</param>
		/// <returns>TRUE if tha attributes are equal otherwise FLASE</returns>
		/// <roles>1. Common</roles>
		public override bool IsEqual(object ObjectToCompare)
		{
			bool IsEqual = true;
			Cloud cObject = ObjectToCompare as Cloud;

			if (cObject != null)
			{
				// Bulge goes through Datatype.Double equality; the point order matters as far as
				// PointList.IsEqual counts it.
				IsEqual &= new Double(this.Bulge).Equals(cObject.Bulge);
				IsEqual &= (this.Points.IsEqual(cObject.Points));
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
			this.Type = DrawingObject.ObjectTypes.CLOUD;
			// Attributes and an empty point list are set up here, so an internally built Cloud
			// never has null Points.
			Attributes = new CloudAttributes(SkipAttributes);

			//default values
			Points = new PointList();
			Bulge = 0;
			return true;
		}
		internal Cloud()
		{
			Initialize(false);
		}

		internal Cloud(bool SkipAttributes)
		{
			Initialize(SkipAttributes);
		}


		/// <summary>
		/// A Cloud is inserted representing a Cloud in specified view. 
		/// With specific Cloud Attributes.  
		/// </summary>
		/// <param name="view">The view in which the Cloud object
		/// will be shown</param>
		/// <param name="pointList">The list of points that represents the cloud</param>
		/// <param name="attributes">Attributes for the Cloud</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based, and 
		/// if the list does not have 2 or more points
		/// </exception>
		/// <roles>1. Common</roles>
		public Cloud(ViewBase view, PointList pointList, CloudAttributes attributes)
			: this(true)
		{
			SetView(view);
			// A null pointList throws NullReferenceException here, not ArgumentException. A list
			// of 0 or 1 points is rejected.
			if (pointList.Count >= 2)
			{
				// The caller's list is kept, not a copy, so a later Insert or Select clears that
				// same list.
				Points = pointList;
				Attributes = attributes;
			}
			else
				throw new ArgumentException("The PointList requires at least two points.");
		}

		/// <summary>
		/// A Cloud is inserted representing a Cloud in specified view. 
		/// With standard Cloud Attributes.  
		/// </summary>
		/// <param name="view">The view in which the Cloud object will be shown</param>
		/// <param name="pointList">The list of points that represents the cloud</param>
		/// <exception cref="ArgumentException">
		/// Thrown if view is null or if it is not view based, and
		/// if the list does not have 2 or more points
		/// </exception>
		/// <roles>1. Common</roles>
		public Cloud(ViewBase view, PointList pointList)
			: this(view, pointList, new CloudAttributes("standard"))
		{
		}

		private bool QueryOperation(QueryTypeEnum OperationType)
		{
			bool ReturnValue = false;
			dotGrCloud_t structure = new dotGrCloud_t();

			structure.ToStruct(this);
			if (Exceptions.CheckMinimalExportValues(OperationType,
													structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
													structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.ViewIdentifier.ID,
													structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.Identifier.ID, true))
			{
				structure.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.QueryType = OperationType;

				// Starts true so that Delete and Select, which export no points, succeed on the
				// handler result alone.
				bool PointListExportResult = true;

				if (OperationType == QueryTypeEnum.QUERY_INSERT || OperationType == QueryTypeEnum.QUERY_UPDATE)
				{
					// The points go through ListExporter before the handler call, which is what
					// lets the handler read them; this order must stay.
					PointListExportResult &= ListExporter.ExportPointList(this.Points);
				}
				// Non-zero means success for the cloud handler.
				if (DelegateProxy.Delegate.ExportCloudHandler(ref structure) != 0)
				{
					ReturnValue = true;
					if (OperationType == QueryTypeEnum.QUERY_INSERT || OperationType == QueryTypeEnum.QUERY_SELECT)
					{
						// On Insert and Select the points are re-read from the drawing. The old
						// list is cleared first, which also empties a list the caller still holds.
						this.Points.Clear();
						this.Points = ListExporter.ImportPointListAsPointList();
					}
					structure.FromStruct(this);
				}

				// A failed point export makes the call return false even when the handler
				// succeeded and the object was already updated.
				ReturnValue = PointListExportResult && ReturnValue;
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
