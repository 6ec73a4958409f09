using System;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	/// <summary>
	/// A base point is held here as plain values. Every operation copies them into a
	/// dotBasePointData_t and calls the model, and the object itself is not a ModelObject.
	/// </summary>
	[Serializable]
	public sealed class BasePoint
	{
		/// <summary>
		/// Type of coordinate system
		/// </summary>	
		public enum CoordinateSystemType{ 
            GLOBAL = 1, 
            WORKPLANE = 2
        };

		/// <summary>
		/// Rounding off
		/// </summary>
		private int round(double value)
		{
			// Rounds halves upward, so 2.5 gives 3 and -2.5 gives -2.
			return (int)System.Math.Floor(value + 0.5);
		}

		/// <summary>
		/// Convert angle to DegreesMinutesSeconds
		/// </summary>
		private Tuple<Boolean, int, int, int> DegreesMinutesSeconds(double angle, int range) {			
			// The casts truncate toward zero, so a negative angle gives negative parts: -12.5
			// gives -12°, -30', 0''. For 12.345, dMinutes is 20.7, giving 12°, 20', 42''. The
			// rounding of seconds absorbs float error such as 41.9999.
			int degrees = (int)angle;
			double dMinutes = (angle - degrees) * 60;			
			int minutes = (int)(dMinutes);
			int seconds = round((dMinutes - minutes) * 60);
			if (System.Math.Abs(seconds) >= 60)
			{
				minutes += System.Math.Sign(seconds);
				seconds -= 60 * System.Math.Sign(seconds);
			}
			if (System.Math.Abs(minutes) >= 60)
			{
				degrees += System.Math.Sign(minutes);
				minutes -= 60 * System.Math.Sign(minutes);
			}

			// The flag only reports whether |angle| lies within the range. The degree, minute and
			// second parts are returned either way.
			var isSuccess = System.Math.Abs(angle) <= range;
			return Tuple.Create(isSuccess, degrees, minutes, seconds);
		}			

		// For Angle Latitude, the valid range should be between from 0° to 90°
		private int ABS_RELATIVE_TO_EQUATOR = 90;
		
		// For Angle Longitude, the valid range should be between from 0° to 180°
		private int ABS_RELATIVE_TO_GREENWICH = 180;

        /// <summary>
        /// Constructor for BasePoint object
        /// </summary>
        public BasePoint(string name)
        {
            // Id 0 and an empty Guid mark a point that is not yet stored. Insert fills them from
            // the model.
            this.Id = 0;
            this.Guid = System.Guid.Empty;
            this.InitialGuid = string.Empty;
            this.Name = name;
            this.Description = string.Empty;
            this.CoordinateSystem = string.Empty;
            this.NorthSouth = 0.0;
            this.EastWest = 0.0;
            this.Elevation = 0.0;
            this.Latitude = 0.0;
            this.Longitude = 0.0;
            this.LocationInModelX = 0.0;
            this.LocationInModelY = 0.0;
            this.LocationInModelZ = 0.0;
            this.AngleToNorth = 0.0;
            this.IsProjectBasePoint = false;
            this.IsCurrentBasePoint = false;
            this.IsLocked = false;
            this.IsScopedCurrentBasePoint = false;
        }

        /// <summary>
        /// Constructor for BasePoint object
        /// </summary>
        public BasePoint(int id, System.Guid guid, string initialGuid, string name, string description, string coordinateSystem
						, double northSouth, double eastWest, double elevation, double latitude, double longitude
						, double locationInModelX, double locationInModelY, double locationInModelZ, double angleToNorth
						, bool isProjectBasePoint, bool isCurrentBasePoint)
        {
            this.Id = id;
            this.Guid = guid;
            this.InitialGuid = initialGuid;
			this.Name = name;
			this.Description = description;
			this.CoordinateSystem = coordinateSystem;
			this.NorthSouth = northSouth;
			this.EastWest = eastWest;
			this.Elevation = elevation;
			this.Latitude = latitude;
			this.Longitude = longitude;
			this.LocationInModelX = locationInModelX;
			this.LocationInModelY = locationInModelY;
			this.LocationInModelZ = locationInModelZ;
			this.AngleToNorth = angleToNorth;
			this.IsProjectBasePoint = isProjectBasePoint;
			// IsLocked and IsScopedCurrentBasePoint are not parameters here and stay false.
			this.IsCurrentBasePoint = isCurrentBasePoint;
        }
		
		/// <summary>
		/// Gets or sets the id of the BasePoint
		/// </summary>
		public int Id { get; set; }
		
		/// <summary>
		/// Gets or sets the Guid of the BasePoint
		/// </summary>
		public System.Guid Guid {get; set;}

		/// <summary>
		/// Gets or sets the Initial Guid of the BasePoint
		/// </summary>
		public string InitialGuid {get; set;}

		/// <summary>
		/// Gets or sets the name of the BasePoint
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the description of the BasePoint
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the coordinateSystem of the BasePoint
		/// </summary>
		public string CoordinateSystem { get; set; }

		/// <summary>
		/// Gets or sets the northSouth of the BasePoint
		/// </summary>
		public double NorthSouth { get; set; }

		/// <summary>
		/// Gets or sets the eastWest of the BasePoint
		/// </summary>
		public double EastWest { get; set; }

		/// <summary>
		/// Gets or sets the elevation of the BasePoint
		/// </summary>
		public double Elevation { get; set; }

		/// <summary>
		/// Gets or sets the latitude of the BasePoint
		/// </summary>
		public double Latitude { get; set; }

		/// <summary>
		/// Gets or sets the longitude of the BasePoint
		/// </summary>
		public double Longitude { get; set; }

		/// <summary>
		/// Gets or sets the locationInModelX of the BasePoint
		/// </summary>
		public double LocationInModelX { get; set; }

		/// <summary>
		/// Gets or sets the locationInModelY of the BasePoint
		/// </summary>
		public double LocationInModelY { get; set; }

		/// <summary>
		/// Gets or sets the locationInModelZ of the BasePoint
		/// </summary>
		public double LocationInModelZ { get; set; }

		/// <summary>
		/// Gets or sets the angleToNorth of the BasePoint
		/// </summary>
		public double AngleToNorth { get; set; }

		/// <summary>
		/// Gets or sets the isProjectBasePoint of the BasePoint
		/// </summary>
		public bool IsProjectBasePoint { get; set; }

		/// <summary>
		/// Gets or sets the isCurrentBasePoint of the BasePoint
		/// </summary>
		public bool IsCurrentBasePoint { get; set; }

		/// <summary>
		/// Gets or sets the isLocked of the BasePoint
		/// </summary>
		public bool IsLocked { get; set; }

		/// <summary>
		/// This is set only by SetAsCurrent and cleared when the token that call returns is
		/// disposed.
		/// </summary>
		public bool IsScopedCurrentBasePoint { get; private set; }

        /// <summary>
        /// Create a new base point object in the database
        /// </summary>
        public bool Insert()
        {
			//Create new base point
            Initialize();
            // Initialize clears Guid and Id first, so the create request always carries an empty
            // guid and id 0. On success the values the model assigned are read back.
            return this.CreateInstance();
        }

		/// <summary>
		/// Modify base point in the database and update the base point object information
		/// </summary>
		public bool Modify()
		{
			GarlaDor.ModelInternal.dotBasePointData_t basePoint = this.ToStruct();
			// Nothing is read back, so this object keeps the values it sent even if the model
			// stores them differently.
			int returnValue = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportModifyBasePoint(ref basePoint);
			if (returnValue <= 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Delete base point in the database
		/// </summary>
		public bool Delete()
		{
			GarlaDor.ModelInternal.dotBasePointData_t basePoint = this.ToStruct();
			int returnValue = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportDeleteBasePoint(ref basePoint);
			if (returnValue <= 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Set base point as current base point
		/// </summary>
		public IDisposable SetAsCurrent()
		{
			// The flag is raised before the model call. Disposing the returned token clears it and
			// unsets the current point exactly once, because the token drops its action after
			// running it. Use it in a using block.
			IsScopedCurrentBasePoint = true;
			SetAsCurrentBasePoint(true);

			return new DisposableToken(() =>
			{
				IsScopedCurrentBasePoint = false;
				SetAsCurrentBasePoint(false);
			});
		}

		/// <summary>
		/// Gets the Coordinate System for the Base point
		/// </summary>
		public CoordinateSystem GetCoordinateSystem(CoordinateSystemType CoordsysType = CoordinateSystemType.GLOBAL)
		{
			CoordinateSystem coordinateSystem = new CoordinateSystem();
			coordinateSystem.Origin = new Point(LocationInModelX, LocationInModelY, LocationInModelZ);

			double angleToNorth  = this.AngleToNorth;
			Vector axisX, axisY;

			if(CoordsysType == CoordinateSystemType.WORKPLANE)
			{
				Model model = new Model();									
				TransformationPlane transformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

				// For WORKPLANE, the origin is expressed in the current work plane. The angle is
				// reduced by the signed angle from global X to the plane's X axis (negative when
				// the plane is turned clockwise), which is taken from the first row of the
				// to-global matrix. The 1000 length of the reference vector does not affect the
				// angle.
				Point transformedLocation = transformationPlane.TransformationMatrixToLocal.Transform(coordinateSystem.Origin);
				coordinateSystem.Origin = transformedLocation;

				Matrix transformedWorkPlane = transformationPlane.TransformationMatrixToGlobal;

				Vector transformedWorkPlaneXAxis = new Vector(transformedWorkPlane[0, 0], transformedWorkPlane[0, 1], transformedWorkPlane[0, 2]);				
				Vector unitxAxis = new Vector(1000,0,0);

				double angle = unitxAxis.GetAngleBetween(transformedWorkPlaneXAxis);
				if (transformedWorkPlane[0, 1] < 0)
					angle = -angle;
				angleToNorth -= angle;
			}

			// AngleToNorth is used as radians from the X axis. An angle of 0 gives X (1,0,0) and Y
			// (0,1,0). An angle of π/2 gives X (0,1,0) and Y (-1,0,0).
			axisX = new Vector(Math.Cos(angleToNorth), Math.Sin(angleToNorth), 0);
			axisX.Normalize();	
			coordinateSystem.AxisX = axisX;

			// Y is X turned a quarter turn counterclockwise, so both axes always lie in the
			// horizontal plane.
			angleToNorth = angleToNorth + (Math.PI / 2);

			axisY = new Vector(Math.Cos(angleToNorth), Math.Sin(angleToNorth), 0);
			axisY.Normalize();	
			coordinateSystem.AxisY = axisY;	

			return coordinateSystem;
		}

		/// <summary>
		/// Gets the Compound Plane Angel of the Latitude.
		/// </summary>
		/// <returns>
		/// bool - Whether the value of Latitude is success.
		/// int	 - Degrees.
		/// int  -	Minutes.
		/// int  - Seconds.
		/// </returns>
		public Tuple<Boolean, int, int, int> GetCompoundPlaneAngleLatitude() {
			
			// Latitude is checked against 90 and longitude against 180.
			return DegreesMinutesSeconds(Latitude, ABS_RELATIVE_TO_EQUATOR);					
		}

		/// <summary>
		/// Gets the Compound Plane Angel of the Longitude.
		/// </summary>
		/// <returns>
		/// bool - Whether the value of Longitude is success.
		/// int	 - Degrees.
		/// int  -	Minutes.
		/// int  - Seconds.
		/// </returns>
		public Tuple<Boolean, int, int, int> GetCompoundPlaneAngleLongitude() {								
			return DegreesMinutesSeconds(Longitude, ABS_RELATIVE_TO_GREENWICH);
		}

		/// <summary>
		/// convert a model coordinate to a coordinate relative to a base point
		/// </summary>
		public Point ConvertToBasePoint(GarlaDor.Geometry3d.Point point)
		{
			// point will be offset the same way base point will be to absolute origin
			var translatedPoint = TransformToGlobal(point);
			// The model-side conversion is given a global point. ConvertFromBasePoint applies the
			// inverse afterwards, so both methods take and return current work plane coordinates.
			// If the call fails, the input point is returned unchanged, so the caller cannot tell
			// that it failed.
			GarlaDor.Internal.dotPoint_t apoint = new GarlaDor.Internal.dotPoint_t(translatedPoint);
			int value = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportConvertToBasePoint(this.Guid.ToString(), ref apoint);			
			if (value > 0)			
				return new GarlaDor.Geometry3d.Point(apoint.X, apoint.Y, apoint.Z);								
			else
				return point;
		}
		/// <summary>
		/// convert a coordinate relative to a base point to a model coordinate
		/// </summary>
		public Point ConvertFromBasePoint(GarlaDor.Geometry3d.Point point)
		{			
			GarlaDor.Internal.dotPoint_t apoint = new GarlaDor.Internal.dotPoint_t(point);
			int value = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportConvertFromBasePoint(this.Guid.ToString(), ref apoint);
			if (value > 0)			
				return TransformToLocal(new GarlaDor.Geometry3d.Point(apoint.X, apoint.Y, apoint.Z));
			else
				return point;
		}

		/// <summary>
		/// convert a specific model coordinate to a coordinate relative
		/// </summary>
		public static Point ConvertToBasePoint(BasePoint basePoint, Point point)
		{
			// Same as the instance form but for the given base point. The work plane is read at
			// call time.
			var translatedPoint = TransformToGlobal(point);

			GarlaDor.Internal.dotPoint_t apoint = new GarlaDor.Internal.dotPoint_t(translatedPoint);
			int value = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportConvertToBasePoint(basePoint.Guid.ToString(), ref apoint);
			if (value > 0)
				return new GarlaDor.Geometry3d.Point(apoint.X, apoint.Y, apoint.Z);
			else
				return point;
		}

		/// <summary>
		/// convert a coordinate relative to a specific base point to a model coordinate
		/// </summary>
		public static Point ConvertFromBasePoint(BasePoint basePoint, Point point)
		{
			GarlaDor.Internal.dotPoint_t apoint = new GarlaDor.Internal.dotPoint_t(point);
			int value = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportConvertFromBasePoint(basePoint.Guid.ToString(), ref apoint);
			if (value > 0)
				return TransformToLocal(new GarlaDor.Geometry3d.Point(apoint.X, apoint.Y, apoint.Z));
			else
				return point;
		}

		/// <summary>
		/// A new Model is made on each call, so the current transformation plane is the one in
		/// effect at that moment.
		/// </summary>
		private static Point TransformToGlobal(Point point)
		{
			Model model = new Model();
			TransformationPlane tp = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			return tp.TransformationMatrixToGlobal.Transform(point);
		}

		private static Point TransformToLocal(Point point)
		{
			Model model = new Model();
			TransformationPlane tp = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			return tp.TransformationMatrixToLocal.Transform(point);
		}

		#region private methods

		private bool CreateInstance()
        {
			GarlaDor.ModelInternal.dotBasePointData_t basePoint = this.ToStruct();
			int returnValue = GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportCreateBasePoint(ref basePoint);
			if (returnValue > 0)
			{
				FromStruct(basePoint);
				return true;
			}

			return false;
		}

		private GarlaDor.ModelInternal.dotBasePointData_t ToStruct() {
            GarlaDor.ModelInternal.dotBasePointData_t basePoint = new GarlaDor.ModelInternal.dotBasePointData_t();

			basePoint.Id = this.Id;
			// An empty Guid is sent as an empty string.
			basePoint.aGuid = (this.Guid != System.Guid.Empty) ? this.Guid.ToString() : string.Empty;
			basePoint.aInitialGuid = (this.InitialGuid != string.Empty) ? this.InitialGuid : string.Empty;
			basePoint.aName = this.Name;
			basePoint.aDescription = this.Description;
			basePoint.aCoordinateSystem = this.CoordinateSystem;
			basePoint.NorthSouth = this.NorthSouth;
			basePoint.EastWest = this.EastWest;
			basePoint.Elevation = this.Elevation;
			basePoint.Latitude = this.Latitude;
			basePoint.Longitude = this.Longitude;
			basePoint.LocationInModelX = this.LocationInModelX;
			basePoint.LocationInModelY = this.LocationInModelY;
			basePoint.LocationInModelZ = this.LocationInModelZ;
			basePoint.AngleToNorth = this.AngleToNorth;
			basePoint.IsProjectBasePoint = (this.IsProjectBasePoint) ? 1 : 0;
			basePoint.IsCurrentBasePoint = (this.IsCurrentBasePoint) ? 1 : 0;
			// IsLocked is sent, but FromStruct does not read it back.
			basePoint.IsLocked = (this.IsLocked) ? 1 : 0;

			return basePoint;			
		}

        private void FromStruct(GarlaDor.ModelInternal.dotBasePointData_t dotBasePoint)
        {
			this.Id = dotBasePoint.Id;
			// The guid comes back as text and is parsed here. The all-zero text maps to
			// Guid.Empty.
			this.Guid = (dotBasePoint.aGuid != System.Guid.Empty.ToString()) ? new System.Guid(dotBasePoint.aGuid) : System.Guid.Empty;
			this.InitialGuid = (dotBasePoint.aInitialGuid != string.Empty) ? dotBasePoint.aInitialGuid : string.Empty;
			this.Name = dotBasePoint.aName;
			this.Description = dotBasePoint.aDescription;
			this.CoordinateSystem = dotBasePoint.aCoordinateSystem;
			this.NorthSouth = dotBasePoint.NorthSouth;
			this.EastWest = dotBasePoint.EastWest;
			this.Elevation = dotBasePoint.Elevation;
			this.Latitude = dotBasePoint.Latitude;
			this.Longitude = dotBasePoint.Longitude;
			this.LocationInModelX = dotBasePoint.LocationInModelX;
			this.LocationInModelY = dotBasePoint.LocationInModelY;
			this.LocationInModelZ = dotBasePoint.LocationInModelZ;
			this.AngleToNorth = dotBasePoint.AngleToNorth;
			this.IsProjectBasePoint = dotBasePoint.IsProjectBasePoint > 0;
			this.IsCurrentBasePoint = dotBasePoint.IsCurrentBasePoint > 0;
		}

		private void SetAsCurrentBasePoint(bool value)
		{
			GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportSetAsCurrentBasePoint(this.Guid.ToString(), value ? 1 : 0);
		}

		private void Initialize()
        {
			this.Guid = System.Guid.Empty;
			this.Id = 0;
        }

        #endregion
    }

	/// <summary>
	/// Runs its action at most once. Disposing again does nothing, and None holds no action.
	/// </summary>
	public sealed class DisposableToken : IDisposable
    {
		public static readonly DisposableToken None = new DisposableToken(null);

		private Action disposed;

		public DisposableToken(Action disposed) { this.disposed = disposed; }

		public static DisposableToken operator + (DisposableToken a, IDisposable b) 
		{
			// A null right side leaves the left token as it is.
			if (b == null) return a;

			if (a == null || a.disposed == null)
			{
				// When the left token holds nothing, a token on the right is reused as is. Any
				// other IDisposable is wrapped.
				return b as DisposableToken ?? new DisposableToken(b.Dispose);
			}
			else
			{
				// The combined action disposes a first and then b. If a's action throws, b is not
				// disposed.
				return new DisposableToken((Action)a.Dispose + (Action)b.Dispose);
			}
		}

        public void Dispose()
        {
			if (disposed != null)
			{
				try 
				{
					disposed();
				}
				finally 
				{
					// The action is cleared in finally, so even if it throws it never runs a
					// second time.
					disposed = null;
				}
			}
        }
    }
}
