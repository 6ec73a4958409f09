/*
 * Stores a weld whose shape is a point polygon instead of a start and end point. Insert, Select
 * and Modify each build a dotWeld_t with ToStruct and pass it to the exported weld function. The
 * polygon points do not travel in the struct: ToStruct hands them to ListExporter, and FromStruct
 * reads them back from it after a select.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("A3150C52-EFAB-41F6-88ED-7CE86BF75403")]
	public sealed class PolygonWeld : BaseWeld
	{
		private Polygon _Polygon;

		public Polygon Polygon
		{
			get
			{
				return _Polygon;
			}
			set
			{
				_Polygon = value;
			}
		}

		/// <summary>
		/// Starts with no points, so Insert and Modify throw until at least one point is added.
		/// </summary>
		public PolygonWeld()
		{
			Polygon = new Polygon();
			Polygon.Points.Clear();
			base.LengthAbove = 0.0;
			base.LengthBelow = 0.0;
		}

		public override bool Insert()
		{
			bool result;
			if (MainObject != null && SecondaryObject != null && Polygon.Points.Count > 0)
			{
				result = CreateInstance();
			}
			else
			{
				throw new ArgumentException("PolygonWeld is not valid for insert, required info missing");
			}
			return result;
		}

		public override bool Select()
		{
			bool result;
			if (Identifier.IsValid())
			{
				result = SelectInstance();
			}
			else
			{
				throw new ArgumentException("Identifier not valid");
			}
			return result;
		}

		public override bool Modify()
		{
			bool result;
			// Both Modify and Insert need at least one point, the main object and the secondary
			// object.
			if (Polygon.Points.Count > 0 && MainObject != null && SecondaryObject != null)
			{
				if (Identifier.IsValid())
				{
					result = ModifyInstance();
				}
				else
				{
					throw new ArgumentException("Identifier not valid");
				}
			}
			else
			{
				throw new ArgumentException("PolygonWeld is not valid for modify, required info missing");
			}
			return result;
		}

		public override bool Delete()
		{
			bool result = false;
			if (Identifier.IsValid())
			{
				result = DeleteInstance();
			}
			return result;
		}

		private bool CreateInstance()
		{
			int result = 0;
			ModuleManager.CheckModules(ModelObjectEnum.POLYGON_WELD);
			dotWeld_t dotObject = default(dotWeld_t);
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportCreateWeld(ref dotObject) > 0)
			{
				result = 1;
				dotObject.ModelObject.Object.Identifier.FromStruct(Identifier);
			}
			return result != 0;
		}

		private bool SelectInstance()
		{
			int result = 0;
			dotWeld_t dotObject = default(dotWeld_t);
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportSelectWeld(ref dotObject) > 0)
			{
				result = 1;
				FromStruct(ref dotObject);
			}
			return result != 0;
		}

		private bool ModifyInstance()
		{
			int result = 0;
			ModuleManager.CheckModules(ModelObjectEnum.POLYGON_WELD);
			dotWeld_t dotObject = default(dotWeld_t);
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportModifyWeld(ref dotObject) > 0)
			{
				result = 1;
			}
			return result != 0;
		}

		internal override void ToStruct(ref dotWeld_t p)
		{
			p.ModelObject.Type.PrimaryType = ModelObjectEnum.POLYGON_WELD;
			p.LengthAbove = LengthAbove;
			p.LengthBelow = LengthBelow;
			base.ToStruct(ref p);
			// The points go through ListExporter after the struct fields are filled, so a bad
			// polygon throws here before any exported call is made.
			PointList pointList = new PointList();
			foreach (Point point in Polygon.Points)
			{
				pointList.Add(point);
			}
			if (!ListExporter.ExportPointList(pointList))
			{
				throw new ArgumentException("Incorrect Weld Polygon");
			}
		}

		internal override void FromStruct(ref dotWeld_t p)
		{
			LengthBelow = p.LengthBelow;
			LengthAbove = p.LengthAbove;
			// The points are cleared before the import, so a failed import leaves the polygon
			// empty when the exception is thrown.
			Polygon.Points.Clear();
			PointList pointList = new PointList();
			if (!ListExporter.ImportPointList(pointList))
			{
				throw new ArgumentException("Incorrect Weld Polygon");
			}
			foreach (Point item in pointList)
			{
				Polygon.Points.Add(item);
			}
			base.FromStruct(ref p);
		}

		/// <summary>
		/// The caller must pass an existing LogicalWeld; only its ID is set and reloaded. The
		/// method returns false without selecting when this weld has no valid logical weld ID.
		/// </summary>
		public bool GetLogicalWeld(ref LogicalWeld LogicalWeld)
		{
			bool result = false;
			LogicalWeld.Identifier.ID = GetLogicalWeldID();
			if (LogicalWeld.Identifier.IsValid())
			{
				result = LogicalWeld.Select();
			}
			return result;
		}
	}
}
