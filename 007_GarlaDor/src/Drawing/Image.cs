using System;

using GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Specifies an Image object which is displayed in a ViewBase
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("1BBAAE2B-AB37-42E1-A76F-795AE6CD163D")]
	public sealed class Image : EmbeddedObjectBase
	{
		/// <summary>
		/// Creates an Image using the given insertion point and file name as parameters. When the image is inserted, it is displayed at
		/// full scale or is automatically scaled to fit the view being edited.
		/// If inserted into a GeneralView, the image appears at its true size.
		/// This must be followed by a call to an Insert() method to display the image.
		/// </summary>
		/// <param name="view">The view in which the image appears.</param>
		/// <param name="insertionPoint">The insertion point of the image in drawing space.</param>
		/// <param name="fileName">The name of the image file.</param>
		/// <exception cref="ArgumentException">
        /// 1. Thrown if file is not found<br></br> 2. Thrown if the file cannot be opened<br></br>  3. Thrown if file has wrong type<br></br>
        /// 4. Thrown if the file cannot be used to specify an size<br></br> 5. Thrown if view is null or is not view based<br></br>
        /// 6. Thrown if the file cannot be used to specify an size
		/// </exception>
		/// <roles>1. Common</roles>
		public Image(ViewBase view, Point insertionPoint, string fileName)
			: base(view, insertionPoint, fileName)
		{
			// Type is set after the base constructor runs, so every Image reports IMAGE_FILE
			// whichever overload built it.
			Initialize();
		}
		
		/// <summary>
        /// Creates an Image using the given insertion point, file name, and attributes as parameters. When the image is inserted, it is displayed at
        /// full scale or is automatically scaled to fit the view being edited.
        /// If inserted into a GeneralView, the image appears at its true size.
        /// This must be followed by a call to an Insert() method to display the image.
        /// </summary>
        /// <param name="view">The view in which the image appears.</param>
        /// <param name="insertionPoint">The insertion point of the image in drawing space.</param>
        /// <param name="fileName">The name of the image file.</param>
        /// <param name="attributes">The attributes for this image.</param>
        /// <exception cref="ArgumentException">
        /// 1. Thrown if file is not found<br></br> 2. Thrown if the file cannot be opened<br></br>  3. Thrown if file has wrong type<br></br>
        /// 4. Thrown if the file cannot be used to specify an size<br></br> 5. Thrown if view is null or is not view based<br></br>
        /// 6. Thrown if the file cannot be used to specify an size
        /// </exception>
        /// <roles>1. Common</roles>
        public Image(ViewBase view, Point insertionPoint, string fileName, EmbeddedObjectAttributes attributes)
            : base(view, insertionPoint, fileName, attributes)
        {
            // Same as the plain constructor; the attributes are handed to the base before Type is
            // stamped here.
            Initialize();
        }
        /// <summary>
        /// Creates an Image using the given insertion point, size, and file name as parameters. The size can be used to scale the image to be on non-uniform scale.
        /// When the image is inserted, it is displayed at full scale or is automatically scaled to fit the view being edited.
        /// If inserted into a GeneralView, the image appears at its true size.
        /// This must be followed by a call to an Insert() method to display the image.
        /// </summary>
        /// <param name="view">The view in which the image appears.</param>
        /// <param name="insertionPoint">The insertion point of the image in drawing space.</param>
        /// <param name="frameSize">The size of the image.</param>
        /// <param name="fileName">The name of the image file.</param>
        /// <exception cref="ArgumentException">
        /// 1. Thrown if file is not found<br></br> 2. Thrown if the file cannot be opened<br></br>  3. Thrown if file has wrong type<br></br>
        /// 4. Thrown if the file cannot be used to specify an size<br></br> 5. Thrown if view is null or is not view based<br></br>
        /// 6. Thrown if the file cannot be used to specify an size
        /// </exception>
        /// <roles>1. Common</roles>
        public Image(ViewBase view, Point insertionPoint, Size frameSize, string fileName)
            : base(view, insertionPoint, fileName)
        {
            // Size is assigned after the base constructor has taken the file name, so any size the
            // base worked out from the file is replaced by frameSize. Width and height may differ
            // in ratio, which gives the non-uniform scaling.
            Size = frameSize;
            Initialize();
        }
		
		/// <summary>
        /// Creates an Image using the given insertion point, size, file name, and attributes as parameters. The size can be used to scale the image to be on non-uniform scale.
        /// When the image is inserted, it is displayed at full scale or is automatically scaled to fit the view being edited.
        /// If inserted into a GeneralView, the image appears at its true size.
        /// This must be followed by a call to an Insert() method to display the image.
        /// </summary>
        /// <param name="view">The view in which the image appears.</param>
        /// <param name="insertionPoint">The insertion point of the image in drawing space.</param>
        /// <param name="frameSize">The size of the image.</param>
        /// <param name="fileName">The name of the image file.</param>
        /// <param name="attributes">The attributes for this image.</param>
        /// <exception cref="ArgumentException">
        /// 1. Thrown if file is not found<br></br> 2. Thrown if the file cannot be opened<br></br>  3. Thrown if file has wrong type<br></br>
        /// 4. Thrown if the file cannot be used to specify an size<br></br> 5. Thrown if view is null or is not view based<br></br>
        /// 6. Thrown if the file cannot be used to specify an size
        /// </exception>
        /// <roles>1. Common</roles>
        public Image(ViewBase view, Point insertionPoint, Size frameSize, string fileName, EmbeddedObjectAttributes attributes)
            : base(view, insertionPoint, fileName, attributes)
        {
            // Overrides the size the base gave after loading the file and attributes; Initialize
            // must still follow so Type is set.
            Size = frameSize;
			Initialize();
		}

		/// <summary>
		/// Internal path used when the object is filled from the drawing; SkipAttributes is passed
		/// through to the base unchanged.
		/// </summary>
		internal Image(bool SkipAttributes) : base(SkipAttributes)
		{
			Initialize();
		}
		
		internal Image() : base(false)
		{
			Initialize();
		}

		/// <summary>
		/// Only sets the object type; the other state comes from EmbeddedObjectBase.
		/// </summary>
		private void Initialize()
		{
			Type = DrawingObject.ObjectTypes.IMAGE_FILE;
		}
	}
}
