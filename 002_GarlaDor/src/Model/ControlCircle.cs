/*
 * Holds a control circle given by three points, plus a color, a line type and an extension value.
 * It moves this data to and from the model through the same dotControlObject_t struct and
 * DelegateProxy control-plane exports used by other control objects, tagged CONTROL_CIRCLE. Public
 * methods check the points or the identifier, then call private *Instance methods that fill a
 * struct with ToStruct and call the export. Create copies the new identifier back into this
 * object. Select overwrites fields with FromStruct. Point1, Point2 and Point3 map to the Origin,
 * AxisX and AxisY slots. The points get no geometric check on this side.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("6E3160D9-84D3-4586-9BA5-336807F42977")]
	public sealed class ControlCircle : ModelObject
	{
		/// <summary>
		/// This enum is separate from the color enum used by ControlArc. It is sent as a plain int,
		/// and YELLOW_RED sits at -1, below BLACK.
		/// </summary>
		public enum ControlCircleColorEnum
		{
			YELLOW_RED = -1,
			BLACK = 0,
			WHITE = 1,
			RED = 2,
			GREEN = 3,
			BLUE = 4,
			CYAN = 5,
			YELLOW = 6,
			MAGENTA = 7
		}

		public ControlCircle()
			: base()
		{
			Point1 = new Point(0.0, 0.0, 0.0);
			Point2 = new Point(0.0, 0.0, 0.0);
			Point3 = new Point(0.0, 0.0, 0.0);
			Color = ControlCircleColorEnum.YELLOW;
			Extension = 0;
		}

		public ControlCircle(Point point1, Point point2, Point point3)
			: base()
		{
			// Assignment is all-or-nothing. If any one point is null, all three are replaced by
			// origin points, and the non-null arguments are discarded.
			if (point1 != null && point2 != null && point3 != null)
			{
				Point1 = point1;
				Point2 = point2;
				Point3 = point3;
			}
			else
			{
				Point1 = new Point(0.0, 0.0, 0.0);
				Point2 = new Point(0.0, 0.0, 0.0);
				Point3 = new Point(0.0, 0.0, 0.0);
			}
			Color = ControlCircleColorEnum.YELLOW;
			Extension = 0;
		}

		public double Extension { get; set; }

		public ControlCircleColorEnum Color { get; set; }

		public ControlObjectLineType LineType { get; set; }

		public Point Point1 { get; set; }

		public Point Point2 { get; set; }

		public Point Point3 { get; set; }

		public override bool Insert()
		{
			bool success;
			// A null point throws here. Modify with a null point instead returns false quietly.
			if (Point1 != null && Point2 != null && Point3 != null)
			{
				success = CreateInstance();
			}
			else
			{
				throw new System.ArgumentException("Required information missing");
			}
			return success;
		}

		public override bool Select()
		{
			bool success;
			if (this.Identifier.IsValid())
			{
				success = SelectInstance();
			}
			else
			{
				throw new System.ArgumentException("Identifier not valid");
			}
			return success;
		}

		public override bool Modify()
		{
			bool success = false;
			// An invalid identifier throws, but a valid identifier with any null point returns
			// false without calling the model.
			if (this.Identifier.IsValid())
			{
				if (Point1 != null && Point2 != null && Point3 != null)
				{
					success = ModifyInstance();
				}
			}
			else
			{
				throw new System.ArgumentException("Required information missing");
			}

			return success;
		}

		public override bool Delete()
		{
			// An invalid identifier returns false rather than throwing.
			bool success = false;
			if (this.Identifier.IsValid())
			{
				success = DeleteInstance();
			}
			return success;
		}

		internal void ToStruct(ref dotControlObject_t dotControlObjectT)
		{
			dotControlObjectT.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CONTROL_CIRCLE;
			base.ToStruct(ref dotControlObjectT.ModelObject);
			dotControlObjectT.Plane.Origin.ToStruct(this.Point1);
			dotControlObjectT.Plane.AxisX.ToStruct(this.Point2);
			dotControlObjectT.Plane.AxisY.ToStruct(this.Point3);
			dotControlObjectT.IsMagnetic = Convert.ToInt32(false);
			dotControlObjectT.Color = (int)Color;
			// Unlike the arc, the Extension value is passed through both ways.
			dotControlObjectT.Extension = Extension;
			dotControlObjectT.LineType = (int)LineType;
		}

		internal void FromStruct(ref dotControlObject_t dotControlObjectT)
		{
			base.FromStruct(ref dotControlObjectT.ModelObject);
			// The existing Point1 to Point3 objects are filled in place rather than replaced.
			// After Select, points the caller passed to the constructor hold the model's
			// coordinates.
			dotControlObjectT.Plane.Origin.FromStruct(this.Point1);
			dotControlObjectT.Plane.AxisX.FromStruct(this.Point2);
			dotControlObjectT.Plane.AxisY.FromStruct(this.Point3);
			this.Color = (ControlCircleColorEnum)dotControlObjectT.Color;
			this.Extension = dotControlObjectT.Extension;
			this.LineType = (ControlObjectLineType)dotControlObjectT.LineType;
		}

		///// <summary>
		///// Create a instance of ControlCircle stored in GarlaDor model.
		///// </summary>
		///// <returns>Boolean value indicating the result of the method.</returns>
		private bool CreateInstance()
		{
			bool success = false;

			dotControlObject_t dotControlObjectT = new dotControlObject_t();
			ToStruct(ref dotControlObjectT);
			if (DelegateProxy.Delegate.ExportCreateControlPlane(ref dotControlObjectT) > 0)
			{
				success = true;
				// Copies the identifier assigned by the model into this object so later Select,
				// Modify and Delete calls can find it.
				dotControlObjectT.ModelObject.Object.Identifier.FromStruct(this.Identifier);
			}
			return success;
		}

		///// <summary>
		///// Fille member fields with data fetched from GarlaDor model based on specified identifier.
		///// </summary>
		///// <returns>Boolean value indicating the result of the method.</returns>
		private bool SelectInstance()
		{
			bool success = false;

			dotControlObject_t dotControlObjectT = new dotControlObject_t();
			// The struct is filled first so the export receives this object's identifier to look
			// up.
			ToStruct(ref dotControlObjectT);
			if (DelegateProxy.Delegate.ExportSelectControlPlane(ref dotControlObjectT) > 0)
			{
				success = true;
				FromStruct(ref dotControlObjectT);
			}
			return success;
		}

		///// <summary>
		///// Modify already created ControlCircle. ControlCircle with  corresponding identifier must be present in GarlaDor model.
		///// </summary>
		///// <returns>Boolean value indicating the result of the method.</returns>
		private bool ModifyInstance()
		{
			bool success = false;

			dotControlObject_t dotControlObjectT = new dotControlObject_t();
			ToStruct(ref dotControlObjectT);
			if (DelegateProxy.Delegate.ExportModifyControlPlane(ref dotControlObjectT) > 0)
			{
				success = true;
			}
			return success;
		}
	}
}
