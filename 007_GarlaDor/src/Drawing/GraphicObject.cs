using System;
using System.Linq;
using GarlaDor.Datatype;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
    /// <summary>
	/// Base class of all graphic objects.
	/// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("D94A530E-4847-4F82-8F9F-71A6ABA3ED68")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public abstract class GraphicObject : DrawingObject, IHideable
    {
        /// <summary>
        /// Every graphic object starts with its own Hideable instance, so the Hideable getter never
        /// returns null unless internal code assigns null through the setter.
        /// </summary>
        Hideable _Hideable = new Hideable();

        /// <summary>
        /// Constructor (protected)
        /// </summary>
		protected GraphicObject() : base()
		{
		}

        #region IHideable Members

        /// <summary>
        /// Sets a flag that determines whether a drawing object is displayed or hidden. (interface method)
        /// </summary>
        public Hideable Hideable
        {
            get { return _Hideable; }
            // Only code inside this assembly can replace the Hideable instance; callers outside
            // change visibility through the returned object instead.
            internal set { _Hideable = value; }
        }

        #endregion

        #region Attributes
        /// <summary>
		/// General attributes class for all graphic objects
		/// </summary>
        [Serializable]
        [System.Runtime.InteropServices.Guid("74632425-7E6D-44C0-AB8C-9201BC237683")]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        public abstract class GraphicObjectAttributes : AttributesBase
		{
			/// <summary>
			/// Created eagerly so that Line is never null on a freshly built attributes object,
			/// even when loading from a file is skipped.
			/// </summary>
			private LineTypeAttributes lineAttributes = new LineTypeAttributes();
            /// <summary>
            /// Defaults to 0.0, which means a straight segment.
            /// </summary>
            internal double _bulge = 0.0;

			/// <summary>
			/// Line attributes (thickness, color, etc.)
			/// </summary>
            public LineTypeAttributes Line { get { return this.lineAttributes; } set { this.lineAttributes = value; } }

            /// <summary>
            /// Starts as a default coordinate system; only internal code can replace it.
            /// </summary>
            private GarlaDor.Geometry3d.CoordinateSystem coordinateSystem = new GarlaDor.Geometry3d.CoordinateSystem();
            internal GarlaDor.Geometry3d.CoordinateSystem CoordinateSystem { get { return this.coordinateSystem; } set { this.coordinateSystem = value; } }

            /// <summary>
            /// The flag is passed to the base attributes class, which controls whether a loading
            /// step runs during construction.
            /// </summary>
            internal GraphicObjectAttributes(bool SkipLoading) : base(SkipLoading)
            {
            }

			/// <summary>
			/// Default constructor
			/// </summary>
            public GraphicObjectAttributes() : base()
			{
			}

			/// <summary>
			/// Constructor from a graphic attribute file
			/// </summary>
            public GraphicObjectAttributes(string AttributeFile) : base(AttributeFile)
			{
			}
		}
		#endregion
	}
}
