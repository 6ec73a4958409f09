/*
 * Common base for drawing objects that sit at an insertion point, reference a file and carry
 * EmbeddedObjectAttributes. The public constructors check the file name before the object can be
 * used, and the internal SkipAttributes constructor builds an empty placeholder. Insert, Select,
 * Modify and Delete all go through DbOperation. It copies the object into a dotGrEmbeddedObject_t,
 * hands it to the export handler with a query type, and copies the reply back. Moving and resizing
 * change only local fields until Modify or Insert sends them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
	[global::System.Serializable]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[global::System.Runtime.InteropServices.Guid("54171071-C95D-4928-940B-1FA5AF7E5DCE")]
	public abstract class EmbeddedObjectBase : global::GarlaDor.Drawing.DrawingObject, global::GarlaDor.Drawing.IResizeable, global::GarlaDor.Drawing.IMovableRelative, global::GarlaDor.Drawing.IAxisAlignedBoundingBox, global::GarlaDor.Drawing.IObjectAlignedBoundingBox
	{
		/// <summary>
		/// Builds a blank object with no view, an empty file name and a default point, and performs
		/// no file check.
		/// </summary>
		internal EmbeddedObjectBase(bool SkipAttributes)
		{
			this.Initialize();
			this.InsertionPoint = new global::GarlaDor.Geometry3d.Point();
			this.FileName = "";
			this.Attributes = new global::GarlaDor.Drawing.EmbeddedObjectAttributes(SkipAttributes);
		}

		internal EmbeddedObjectBase(global::GarlaDor.Drawing.ViewBase view, global::GarlaDor.Geometry3d.Point insertionPoint, string fileName) : this(view, insertionPoint, fileName, new global::GarlaDor.Drawing.EmbeddedObjectAttributes())
		{
		}

		internal EmbeddedObjectBase(global::GarlaDor.Drawing.ViewBase view, global::GarlaDor.Geometry3d.Point insertionPoint, string fileName, global::GarlaDor.Drawing.EmbeddedObjectAttributes attributes)
		{
			this.Initialize();
			base.SetView(view);
			this._InsertionPoint = insertionPoint;
			this._FileName = fileName;
			this._Attributes = attributes;
			// Path.GetFileName is called only for its validation. A malformed path raises
			// ArgumentException, which is rethrown as FileNotFoundException carrying the given
			// name.
			try
			{
				Path.GetFileName(fileName);
			}
			catch (global::System.ArgumentException)
			{
				throw new FileNotFoundException(fileName);
			}
			// Only rooted paths are tested for existence, so a relative name such as "plan.dwg" is
			// accepted unchecked.
			if (Path.IsPathRooted(fileName) && !File.Exists(fileName))
			{
				throw new FileNotFoundException(fileName);
			}
		}

		public global::GarlaDor.Geometry3d.Point InsertionPoint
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

		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				this._FileName = value;
			}
		}

		public double Angle
		{
			get
			{
				return this._Angle;
			}
			set
			{
				this._Angle = value;
			}
		}

		/// <summary>
		/// This hides the inherited Size with its own field, so code that holds a DrawingObject
		/// reference reads the base property instead.
		/// </summary>
		public new global::GarlaDor.Drawing.Size Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				this._Size = value;
			}
		}

		public global::GarlaDor.Drawing.EmbeddedObjectAttributes Attributes
		{
			get
			{
				return (global::GarlaDor.Drawing.EmbeddedObjectAttributes)(object)this._Attributes;
			}
			set
			{
				this._Attributes = value;
			}
		}

		private bool Initialize()
		{
			this.Type = global::GarlaDor.Drawing.DrawingObject.ObjectTypes.UNKNOWN;
			return true;
		}

		/// <summary>
		/// Returns false for null or for any object that is not an EmbeddedObjectBase. Otherwise
		/// the insertion point, file name, angle and attributes must all match; Size is not
		/// compared.
		/// </summary>
		public override bool IsEqual(object ObjectToCompare)
		{
			bool result = false;
			global::GarlaDor.Drawing.EmbeddedObjectBase embeddedObjectBase = ObjectToCompare as global::GarlaDor.Drawing.EmbeddedObjectBase;
			if (embeddedObjectBase != null)
			{
				result = global::GarlaDor.Geometry3d.Point.AreEqual(this.InsertionPoint, embeddedObjectBase.InsertionPoint);
				result &= (this.FileName == embeddedObjectBase.FileName);
				result &= Comparer.AreEqual(this.Angle, embeddedObjectBase.Angle);
				result &= this.Attributes.IsEqual(embeddedObjectBase.Attributes);
			}
			return result;
		}

		/// <summary>
		/// Returns false without calling the handler if CheckMinimalExportValues rejects the
		/// drawing, view and object IDs for this query type. A zero handler result also gives false
		/// and leaves this object unchanged. A nonzero result refreshes the object from the
		/// returned struct.
		/// </summary>
		private bool DbOperation(global::GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
		{
			bool result = false;
			dotGrEmbeddedObject_t dotGrEmbeddedObject_t = default(dotGrEmbeddedObject_t);
			dotGrEmbeddedObject_t.ToStruct(this);
			if (Exceptions.CheckMinimalExportValues(OperationType, dotGrEmbeddedObject_t.DrawingObject.DatabaseObject.DrawingIdentifier.ID, dotGrEmbeddedObject_t.DrawingObject.DatabaseObject.ViewIdentifier.ID, dotGrEmbeddedObject_t.DrawingObject.DatabaseObject.Identifier.ID, true))
			{
				dotGrEmbeddedObject_t.DrawingObject.DatabaseObject.QueryType = OperationType;
				if (DelegateProxy.Delegate.ExportEmbeddedObjectHandler(ref dotGrEmbeddedObject_t) != 0)
				{
					result = true;
					dotGrEmbeddedObject_t.FromStruct(this);
				}
			}
			return result;
		}

		public override bool Insert()
		{
			return this.DbOperation(global::GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_INSERT);
		}

		public override bool Select()
		{
			return this.DbOperation(global::GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
		}

		public override bool Modify()
		{
			return this.DbOperation(global::GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
		}

		public override bool Delete()
		{
			return this.DbOperation(global::GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_DELETE);
		}

		/// <summary>
		/// Shifts only the stored point, so (100,50,0) moved by (10,-5,0) becomes (110,45,0). It
		/// always returns true.
		/// </summary>
		public bool MoveObjectRelative(global::GarlaDor.Geometry3d.Vector moveVector)
		{
			this.InsertionPoint += (global::GarlaDor.Geometry3d.Point)moveVector;
			return true;
		}

		public bool Resize(global::GarlaDor.Drawing.Size size)
		{
			// Scaling is switched to ScaleToFit before the new size is stored.
			this.Attributes.Scaling = global::GarlaDor.Drawing.EmbeddedObjectScalingOptions.ScaleToFit;
			this._Size = size;
			return true;
		}

		public global::GarlaDor.Drawing.RectangleBoundingBox GetAxisAlignedBoundingBox()
		{
			// Both bounding boxes take their width and height from the attribute frame, not from
			// Size, together with this object's insertion point and angle.
			return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(this.InsertionPoint, this.Attributes.Frame.Width, this.Attributes.Frame.Height, this.Angle);
		}

		public global::GarlaDor.Drawing.RectangleBoundingBox GetObjectAlignedBoundingBox()
		{
			return Tool_ObjectGeometry.GetObjectAlignedBoundingBox(this.InsertionPoint, this.Attributes.Frame.Width, this.Attributes.Frame.Height, this.Angle);
		}

		private global::GarlaDor.Drawing.Size _Size = new global::GarlaDor.Drawing.Size();

		private global::GarlaDor.Geometry3d.Point _InsertionPoint;

		private string _FileName;

		private double _Angle;
	}
}
