/*
 * Describes the frame around an embedded object: its shape type, its line style, and a width,
 * height, angle and insertion point that only internal code can set. The geometry feeds the two
 * bounding-box methods. IsEqual compares only the angle, the type and the line style.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Datatype;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
	[global::System.Serializable]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[global::System.Runtime.InteropServices.Guid("89F2C939-432F-47A7-BC73-940EB3DCE53A")]
	public sealed class EmbeddedObjectFrame : global::GarlaDor.Drawing.IAxisAlignedBoundingBox, global::GarlaDor.Drawing.IObjectAlignedBoundingBox, global::GarlaDor.Drawing.IIsEqual
	{
		internal double Width
		{
			get
			{
				return this._FrameWidth;
			}
			set
			{
				this._FrameWidth = value;
			}
		}

		internal double Height
		{
			get
			{
				return this._FrameHeight;
			}
			set
			{
				this._FrameHeight = value;
			}
		}

		internal double Angle
		{
			get
			{
				return this._FrameAngle;
			}
			set
			{
				this._FrameAngle = value;
			}
		}

		internal global::GarlaDor.Geometry3d.Point InsertionPoint
		{
			get
			{
				return this._InsertionPoint;
			}
			set
			{
				this._InsertionPoint = value;
			}
		}

		public global::GarlaDor.Drawing.FrameTypes Type
		{
			get
			{
				return this._FrameType;
			}
			internal set
			{
				this._FrameType = value;
			}
		}

		public global::GarlaDor.Drawing.LineTypeAttributes Line
		{
			get
			{
				return this._LineType;
			}
			set
			{
				this._LineType = value;
			}
		}

		/// <summary>
		/// These obsolete forwarders read and write the type and color inside the Line object
		/// itself, so a change made here also shows through Line.
		/// </summary>
		[global::System.Obsolete]
		public global::GarlaDor.Drawing.LineTypes LineType
		{
			get
			{
				return this._LineType.Type;
			}
			set
			{
				this._LineType.Type = value;
			}
		}

		[global::System.Obsolete]
		public global::GarlaDor.Drawing.DrawingColors Color
		{
			get
			{
				return this._LineType.Color;
			}
			set
			{
				this._LineType.Color = value;
			}
		}

		public global::GarlaDor.Drawing.RectangleBoundingBox GetAxisAlignedBoundingBox()
		{
			return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(this.InsertionPoint, this.Width, this.Height, this.Angle);
		}

		public global::GarlaDor.Drawing.RectangleBoundingBox GetObjectAlignedBoundingBox()
		{
			return Tool_ObjectGeometry.GetObjectAlignedBoundingBox(this.InsertionPoint, this.Width, this.Height, this.Angle);
		}

		/// <summary>
		/// It does nothing but return true, so the constructor's call to it has no effect.
		/// </summary>
		private static bool Initialize()
		{
			return true;
		}

		internal EmbeddedObjectFrame()
		{
			global::GarlaDor.Drawing.EmbeddedObjectFrame.Initialize();
		}

		/// <summary>
		/// Both public constructors chain to the internal one, so the field defaults (Rectangular
		/// type, default point) are set before Line is replaced.
		/// </summary>
		public EmbeddedObjectFrame(global::GarlaDor.Drawing.LineTypes LineType, global::GarlaDor.Drawing.DrawingColors FrameColor) : this()
		{
			this.Line = new global::GarlaDor.Drawing.LineTypeAttributes(LineType, FrameColor);
		}

		/// <summary>
		/// Same as the previous constructor, but it accepts the other color type for the frame
		/// line.
		/// </summary>
		public EmbeddedObjectFrame(global::GarlaDor.Drawing.LineTypes LineType, global::GarlaDor.Drawing.TeklaDrawingColor FrameColor) : this()
		{
			this.Line = new global::GarlaDor.Drawing.LineTypeAttributes(LineType, FrameColor);
		}

		/// <summary>
		/// Null or a non-frame object gives false. Width, height and insertion point are not part
		/// of the comparison.
		/// </summary>
		public bool IsEqual(object ObjectToCompare)
		{
			global::GarlaDor.Drawing.EmbeddedObjectFrame embeddedObjectFrame = ObjectToCompare as global::GarlaDor.Drawing.EmbeddedObjectFrame;
			return embeddedObjectFrame != null && new global::GarlaDor.Datatype.Double(this.Angle).Equals((global::GarlaDor.Datatype.Double)embeddedObjectFrame.Angle) && embeddedObjectFrame.Type == this.Type && embeddedObjectFrame.Line.IsEqual(this.Line);
		}

		/// <summary>
		/// Defaults to Rectangular. Only internal code can change it, through the Type setter.
		/// </summary>
		private global::GarlaDor.Drawing.FrameTypes _FrameType = global::GarlaDor.Drawing.FrameTypes.Rectangular;

		private global::GarlaDor.Geometry3d.Point _InsertionPoint = new global::GarlaDor.Geometry3d.Point();

		private double _FrameWidth;

		private double _FrameHeight;

		private double _FrameAngle;

		private global::GarlaDor.Drawing.LineTypeAttributes _LineType = new global::GarlaDor.Drawing.LineTypeAttributes();
	}
}
