/*
 * Part shaped as a spiral around an axis given by two points, described by a start point, total
 * rise, rotation angle and twist angles at the start and end. The center, axis direction and end
 * point are derived on each read, and the end point comes from a native call. The Geometry
 * property turns these fields into a geometry tree with a SpiralNode root, and back again. Insert
 * and Modify validate the fields, export that tree and then send the part struct. Select reads the
 * struct and imports the tree afterwards, so the tree export or import must come around the native
 * call in that order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("793B0930-5DA4-4DA1-BFFB-DDF783799689")]
	public class SpiralBeam : Part
	{
		public Point StartPoint { get; set; }

		public Point RotationAxisBasePoint { get; set; }

		public Point RotationAxisUpPoint { get; set; }

		public double TotalRise { get; set; }

		public double RotationAngle { get; set; }

		public double TwistAngleStart { get; set; }

		public double TwistAngleEnd { get; set; }

		/// <summary>
		/// Projects the start point onto the axis line. With the axis through (0,0,0) and
		/// (0,0,1000) and start (500,0,200), the center is (0,0,200).
		/// </summary>
		public Point RotationCenterPoint
		{
			get
			{
				Line line = new Line(this.RotationAxisBasePoint, this.RotationAxisUpPoint);
				return Projection.PointToLine(this.StartPoint, line);
			}
		}

		/// <summary>
		/// Up point minus base point, not normalized: base (0,0,0) and up (0,0,1000) give
		/// (0,0,1000).
		/// </summary>
		public Vector RotationAxisDirection
		{
			get
			{
				return new Vector(this.RotationAxisUpPoint - this.RotationAxisBasePoint);
			}
		}

		/// <summary>
		/// Each read calls the native side with angle, rise, start, center and axis direction. If
		/// that call returns false, the result is a new default Point.
		/// </summary>
		public Point EndPoint
		{
			get
			{
				Point result = new Point();
				ICDelegate @delegate = DelegateProxy.Delegate;
				dotPoint_t dotPoint_t = new dotPoint_t(this.StartPoint);
				dotPoint_t dotPoint_t2 = new dotPoint_t(this.RotationCenterPoint);
				dotVector_t dotVector_t = new dotVector_t(this.RotationAxisDirection);
				dotPoint_t dotPoint_t3 = default(dotPoint_t);
				if (@delegate.ExportGetSpiralBeamEndPoint(this.RotationAngle, this.TotalRise, ref dotPoint_t, ref dotPoint_t2, ref dotVector_t, ref dotPoint_t3))
				{
					dotPoint_t3.FromStruct(result);
				}
				return result;
			}
		}

		/// <summary>
		/// Class "7" and name "SPIRAL BEAM". The points start as default Points, and rise and all
		/// angles start at 0.
		/// </summary>
		public SpiralBeam()
		{
			this.Class = "7";
			this.Name = "SPIRAL BEAM";
			this.StartPoint = new Point();
			this.RotationAxisBasePoint = new Point();
			this.RotationAxisUpPoint = new Point();
		}

		/// <summary>
		/// Null points are replaced with new default Points.
		/// </summary>
		public SpiralBeam(Point startPoint, Point rotationAxisBasePoint, Point rotationAxisUpPoint, double totalRise, double rotationAngle, double twistAngleAtStart, double twistAngleAtEnd)
			: this()
		{
			this.StartPoint = (startPoint ?? new Point());
			this.RotationAxisBasePoint = (rotationAxisBasePoint ?? new Point());
			this.RotationAxisUpPoint = (rotationAxisUpPoint ?? new Point());
			this.TotalRise = totalRise;
			this.RotationAngle = rotationAngle;
			this.TwistAngleStart = twistAngleAtStart;
			this.TwistAngleEnd = twistAngleAtEnd;
		}

		/// <summary>
		/// Twist angles at start and end default to 0.
		/// </summary>
		public SpiralBeam(Point startPoint, Point rotationAxisBasePoint, Point rotationAxisUpPoint, double totalRise, double rotationAngle)
			: this(startPoint, rotationAxisBasePoint, rotationAxisUpPoint, totalRise, rotationAngle, 0.0, 0.0)
		{
		}

		/// <summary>
		/// The up point is the axis point plus 1000 along Z, so the axis is vertical. Axis point
		/// (0,0,0) gives an up point of (0,0,1000).
		/// </summary>
		public SpiralBeam(Point startPoint, Point rotationAxisPoint, double totalRise, double rotationAngle)
			: this(startPoint, rotationAxisPoint, rotationAxisPoint + new Vector(0.0, 0.0, 1000.0), totalRise, rotationAngle)
		{
		}

		/// <summary>
		/// Needs no identifier. CreateInstance returns true or throws.
		/// </summary>
		public override bool Insert()
		{
			return this.CreateInstance();
		}

		public override bool Select()
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			return this.SelectInstance();
		}

		public override bool Delete()
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			return this.DeleteInstance();
		}

		public override bool Modify()
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			return this.ModifyInstance();
		}

		/// <summary>
		/// Only the primary type is set; no SubType is written.
		/// </summary>
		internal override void ToStruct(ref dotPart_t p)
		{
			p.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.SPIRAL_BEAM;
			base.ToStruct(ref p);
		}

		/// <summary>
		/// The spiral fields are not in the struct; SelectInstance restores them through Geometry.
		/// </summary>
		internal override void FromStruct(ref dotPart_t p)
		{
			base.FromStruct(ref p);
		}

		/// <summary>
		/// The getter builds a new tree from the current fields on each read. The setter copies
		/// fields only from a tree whose root is a SpiralNode. A null value, missing internal
		/// geometry or another root type resets every spiral field to default points and zeros.
		/// </summary>
		internal ConnectiveGeometry Geometry
		{
			get
			{
				return new ConnectiveGeometry(new GeometryTree(new SpiralNode(this.StartPoint, this.RotationAxisBasePoint, this.RotationAxisUpPoint, this.TotalRise, this.RotationAngle, this.TwistAngleStart, this.TwistAngleEnd)));
			}
			set
			{
				SpiralNode spiralNode = null;
				if (value != null && value.InternalGeometry != null)
				{
					spiralNode = (value.InternalGeometry.Root as SpiralNode);
				}
				if (spiralNode != null)
				{
					this.StartPoint = spiralNode.StartPoint;
					this.RotationAxisBasePoint = spiralNode.RotationAxisBasePoint;
					this.RotationAxisUpPoint = spiralNode.RotationAxisUpPoint;
					this.TotalRise = spiralNode.TotalRise;
					this.RotationAngle = spiralNode.RotationAngle;
					this.TwistAngleStart = spiralNode.TwistAngleStart;
					this.TwistAngleEnd = spiralNode.TwistAngleEnd;
					return;
				}
				this.StartPoint = new Point();
				this.RotationAxisBasePoint = new Point();
				this.RotationAxisUpPoint = new Point();
				this.TotalRise = 0.0;
				this.RotationAngle = 0.0;
				this.TwistAngleStart = 0.0;
				this.TwistAngleEnd = 0.0;
			}
		}

		/// <summary>
		/// Checks run in a fixed order and each throws SpiralBeamDataException with a matching
		/// ErrorStatus. Missing profile and material strings are reported together. Then it checks
		/// for axis points closer than 0.0001, a start point on the axis, a zero rise with more
		/// than 360 degrees, and a zero angle. Rise 0 with angle 400 fails, since 400-360=40 &gt;
		/// 0.0001, while angle -360 passes.
		/// </summary>
		private void SpiralBeamParametersCheck()
		{
			string text = string.Empty;
			if (this.Profile == null || this.Profile.ProfileString == string.Empty)
			{
				text += " - Profile";
			}
			if (this.Material == null || this.Material.MaterialString == string.Empty)
			{
				text += " - Material";
			}
			if (!string.IsNullOrEmpty(text))
			{
				throw new SpiralBeamDataException(SpiralBeam.ErrorStatus.DataMissing, "Required information missing" + text);
			}
			if (Distance.PointToPoint(this.RotationAxisBasePoint, this.RotationAxisUpPoint) < 0.0001)
			{
				throw new SpiralBeamDataException(SpiralBeam.ErrorStatus.DefinitionPointsTooClose, "Rotation axis definition points are too close one to another");
			}
			Line line = new Line(this.RotationAxisBasePoint, this.RotationAxisUpPoint);
			if (Distance.PointToLine(this.StartPoint, line) < 0.0001)
			{
				throw new SpiralBeamDataException(SpiralBeam.ErrorStatus.DefinitionPointsCannotBeAligned, "Spiral beam start point and rotation axis definition points cannot be aligned");
			}
			double num = 360.0;
			if (Math.Abs(this.TotalRise) < 0.0001 && Math.Abs(this.RotationAngle) - num > 0.0001)
			{
				throw new SpiralBeamDataException(SpiralBeam.ErrorStatus.ZeroTotalRiseWithMore360Degrees, "Spiral beam with total rise 0 cannot have more than 360 degrees rotation angle");
			}
			if (Math.Abs(this.RotationAngle) < 0.0001)
			{
				throw new SpiralBeamDataException(SpiralBeam.ErrorStatus.RotationAngleIs0Degrees, "Spiral beam rotation angle is 0.0 degrees");
			}
		}

		/// <summary>
		/// After a successful select, FromStruct restores the shared fields. ImportGeometry then
		/// fetches the tree, and the Geometry setter copies its spiral fields.
		/// </summary>
		private bool SelectInstance()
		{
			bool result = false;
			dotPart_t dotPart_t = default(dotPart_t);
			this.ToStruct(ref dotPart_t);
			if (DelegateProxy.Delegate.ExportSelectPartWithGeometryTree(ref dotPart_t) > 0)
			{
				result = true;
				this.FromStruct(ref dotPart_t);
				ConnectiveGeometry geometry;
				GeometryImporter.ImportGeometry(out geometry);
				this.Geometry = geometry;
			}
			return result;
		}

		/// <summary>
		/// The tree is exported before the native create so that call can use it. A native failure
		/// throws with InvalidGeometry instead of returning false.
		/// </summary>
		private bool CreateInstance()
		{
			bool result = false;
			this.SpiralBeamParametersCheck();
			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.SPIRAL_BEAM);
			dotPart_t dotPart_t = default(dotPart_t);
			this.ToStruct(ref dotPart_t);
			new GeometryExporter().ExportGeometry(this.Geometry.InternalGeometry);
			List<dotContourPoint_t> list = new List<dotContourPoint_t>();
			if (DelegateProxy.Delegate.ExportCreatePart(ref dotPart_t, ref list) > 0)
			{
				result = true;
				dotPart_t.ModelObject.Object.Identifier.FromStruct(this.Identifier);
			}
			else
			{
				SpiralBeamDataException ex = new SpiralBeamDataException(SpiralBeam.ErrorStatus.InvalidGeometry, "Spiral beam has invalid geometry");
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Unlike CreateInstance, a native failure here returns false instead of throwing.
		/// </summary>
		private bool ModifyInstance()
		{
			bool result = false;
			this.SpiralBeamParametersCheck();
			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.SPIRAL_BEAM);
			dotPart_t dotPart_t = default(dotPart_t);
			this.ToStruct(ref dotPart_t);
			new GeometryExporter().ExportGeometry(this.Geometry.InternalGeometry);
			if (DelegateProxy.Delegate.ExportModifyPartWithGeometryTree(ref dotPart_t) > 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The first five values come from the parameter check. InvalidGeometry comes only from a
		/// failed create.
		/// </summary>
		public enum ErrorStatus
		{
			DataMissing,
			DefinitionPointsTooClose,
			DefinitionPointsCannotBeAligned,
			ZeroTotalRiseWithMore360Degrees,
			RotationAngleIs0Degrees,
			InvalidGeometry
		}
	}
}
