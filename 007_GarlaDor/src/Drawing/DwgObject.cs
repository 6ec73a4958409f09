/*
 * Represents an embedded object tagged with the DWG_DXF_OBJECT type. Each constructor lets
 * EmbeddedObjectBase store the view, insertion point, file name and attributes, then runs the
 * local Initialize to set that type.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
	[global::System.Serializable]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[global::System.Runtime.InteropServices.Guid("9CF3E3AB-3572-4750-A87B-8BCEF8C74D71")]
	public sealed class DwgObject : global::GarlaDor.Drawing.EmbeddedObjectBase
	{
		public DwgObject(global::GarlaDor.Drawing.ViewBase view, global::GarlaDor.Geometry3d.Point insertionPoint, string fileName) : base(view, insertionPoint, fileName)
		{
			this.Initialize();
		}

		public DwgObject(global::GarlaDor.Drawing.ViewBase view, global::GarlaDor.Geometry3d.Point insertionPoint, string fileName, EmbeddedObjectAttributes attributes) : base(view, insertionPoint, fileName, attributes)
		{
			this.Initialize();
		}

		/// <summary>
		/// base.Size is the Size property that EmbeddedObjectBase redeclares, so the frame size is
		/// stored only after the base constructor has checked the file name.
		/// </summary>
		public DwgObject(global::GarlaDor.Drawing.ViewBase view, global::GarlaDor.Geometry3d.Point insertionPoint, global::GarlaDor.Drawing.Size frameSize, string fileName) : base(view, insertionPoint, fileName)
		{
			base.Size = frameSize;
			this.Initialize();
		}

		public DwgObject(global::GarlaDor.Drawing.ViewBase view, global::GarlaDor.Geometry3d.Point insertionPoint, global::GarlaDor.Drawing.Size frameSize, string fileName, EmbeddedObjectAttributes attributes) : base(view, insertionPoint, fileName, attributes)
		{
			base.Size = frameSize;
			this.Initialize();
		}

		/// <summary>
		/// The internal constructors skip the file check and leave an empty file name and a default
		/// insertion point.
		/// </summary>
		internal DwgObject(bool SkipAttributes) : base(SkipAttributes)
		{
			this.Initialize();
		}

		internal DwgObject() : base(false)
		{
			this.Initialize();
		}

		/// <summary>
		/// This runs after the base constructor's own Initialize, so it overwrites the UNKNOWN type
		/// set there.
		/// </summary>
		private bool Initialize()
		{
			this.Type = global::GarlaDor.Drawing.DrawingObject.ObjectTypes.DWG_DXF_OBJECT;
			return true;
		}
	}
}
