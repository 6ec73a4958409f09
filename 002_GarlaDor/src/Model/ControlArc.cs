/*
 * Wraps an arc-shaped control object whose shape is an Arc, and moves it to and from the model
 * through the shared dotControlObject_t struct. The public Insert, Select, Modify and Delete check
 * local state, then call the private *Instance methods. Each of those packs this object with
 * ToStruct, passes the struct to a DelegateProxy export, and counts a positive return as success.
 * The arc's middle point, start point and end point travel in the plane's Origin, AxisX and AxisY
 * slots, and FromStruct reads them back from the same slots. The Geometry setter rejects full
 * circles.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("E7BACC83-D16F-4E2D-BDA6-A1312A78AD3A")]
	public sealed class ControlArc : ModelObject
	{
		public ControlArc()
			: base()
		{
			// The default is a quarter arc of radius 1000 about the origin, from north to east;
			// 707.106781 is 1000·cos 45°, the arc's midpoint.
			Point cardinalDirectionPositiveNorth = new Point(0, 1000, 0);
			Point cardinalDirectionPositiveEast = new Point(1000, 0, 0);
			Point pointOnArc = new Point(707.106781, 707.106781, 0);
			this.Geometry = new Arc(cardinalDirectionPositiveNorth, cardinalDirectionPositiveEast, pointOnArc);
			this.Color = ControlObjectColorEnum.YELLOW;
		}
		public ControlArc(Point startPoint, Point endPoint, Point pointOnArc) : base()
		{
			this.Geometry = new Arc(startPoint, endPoint, pointOnArc);
			this.Color = ControlObjectColorEnum.YELLOW;
		}

		public ControlObjectColorEnum Color { get; set; }

		public ControlObjectLineType LineType { get; set; }

		Arc geometry;

		public Arc Geometry
		{
			get
			{
				return this.geometry;
			}
			set
			{
				//Control arc does not support complete circles
				if (value.Angle >= 2 * Math.PI - Math.PI / 1800)
				{
					throw new System.ArgumentException("The construction arc does not support complete circles");
				}
				this.geometry = value;
			}
		}

		/// <summary>
		/// An invalid identifier returns false without calling the model, while Select throws in
		/// the same case.
		/// </summary>
		public override bool Delete()
		{
			bool success = false;
			if (this.Identifier.IsValid())
			{
				success = DeleteInstance();
			}
			return success;
		}

		public override bool Insert()
		{
			bool success = false;
			if (this.Geometry != null)
			{
				success = CreateInstance();
			}
			else
			{
				throw new System.ArgumentException("Required information missing");
			}
			return success;
		}

		public override bool Modify()
		{
			bool success = false;
			// Both a valid identifier and geometry are required; otherwise this throws instead of
			// returning false.
			if (this.Identifier.IsValid() && this.Geometry != null)
			{
				success = ModifyInstance();
			}
			else
			{
				throw new System.ArgumentException("Required information missing");
			}

			return success;
		}

		public override bool Select()
		{
			bool success = false;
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

		///// <summary>
		///// Create a instance of ControlArc stored in GarlaDor model.
		///// </summary>
		///// <returns>Boolean value indicating the result of the method.</returns>
		private bool CreateInstance()
		{
			bool success = false;

			dotControlObject_t dotControlObjectT = new dotControlObject_t();
			this.ToStruct(ref dotControlObjectT);

			if (DelegateProxy.Delegate.ExportCreateControlPlane(ref dotControlObjectT) > 0)
			{
				success = true;
				// On success, the identifier the model put into the struct is copied into this
				// object's Identifier, which Select, Modify and Delete then rely on.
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
			// ToStruct runs first so the struct carries the identifier to look up. FromStruct then
			// overwrites every local field with the model's values.
			this.ToStruct(ref dotControlObjectT);

			if (DelegateProxy.Delegate.ExportSelectControlPlane(ref dotControlObjectT) > 0)
			{
				success = true;
				this.FromStruct(ref dotControlObjectT);
			}
			return success;
		}

		///// <summary>
		///// Modify already created ControlArc. ControlArc with  corresponding identifier must be present in GarlaDor model.
		///// </summary>
		///// <returns>Boolean value indicating the result of the method.</returns>
		private bool ModifyInstance()
		{
			bool success = false;

			dotControlObject_t dotControlObjectT = new dotControlObject_t();
			this.ToStruct(ref dotControlObjectT);

			// Only success is reported; nothing is read back from the struct.
			if (DelegateProxy.Delegate.ExportModifyControlPlane(ref dotControlObjectT) > 0)
			{
				success = true;
			}
			return success;
		}

		///// <summary>
		///// Prepare for export to GarlaDor client.
		///// </summary>
		internal void ToStruct(ref dotControlObject_t PlaneStruct)
		{
			// The primary type tag is what tells this struct apart from a CONTROL_CIRCLE, which
			// uses the same layout and exports.
			PlaneStruct.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CONTROL_ARC;
			base.ToStruct(ref PlaneStruct.ModelObject);
			// The slot mapping (middle→Origin, start→AxisX, end→AxisY) must match FromStruct
			// exactly, or points swap roles on a round trip.
			PlaneStruct.Plane.Origin.ToStruct(this.Geometry.ArcMiddlePoint);
			PlaneStruct.Plane.AxisX.ToStruct(this.Geometry.StartPoint);
			PlaneStruct.Plane.AxisY.ToStruct(this.Geometry.EndPoint);
			// Arcs always send IsMagnetic as 0 and Extension as 0, and FromStruct does not read
			// Extension back.
			PlaneStruct.IsMagnetic = Convert.ToInt32(false);
			PlaneStruct.Color = (int)this.Color;
			PlaneStruct.Extension = 0;
			PlaneStruct.LineType = (int)this.LineType;

		}

		///// <summary>
		///// Fetch data from GarlaDor client.
		///// </summary>
		internal void FromStruct(ref dotControlObject_t PlaneStruct)
		{
			base.FromStruct(ref PlaneStruct.ModelObject);
			Point startPoint = new Point();
			Point endPoint = new Point();
			Point pointOnArc = new Point();

			PlaneStruct.Plane.Origin.FromStruct(pointOnArc);
			PlaneStruct.Plane.AxisX.FromStruct(startPoint);
			PlaneStruct.Plane.AxisY.FromStruct(endPoint);
			// A new Arc is built through the Geometry setter, so a near-full circle coming from
			// the model throws ArgumentException here.
			this.Geometry = new Arc(startPoint, endPoint, pointOnArc);
			this.Color = (ControlObjectColorEnum)PlaneStruct.Color;
			this.LineType = (ControlObjectLineType)PlaneStruct.LineType;
		}
	}
}
