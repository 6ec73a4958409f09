using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Drawing container view.
	/// </summary>
	[System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("BB757100-1C6A-4991-80EC-91710A8EB083")]
	public sealed class ContainerView : ViewBase
	{
		private View.ViewMarkTagsAttributes tagsAttributes = new View.ViewMarkTagsAttributes();

		private void Initialize()
		{
			this.Attributes = new DrawingObject.NoAttributes();
		}

		internal ContainerView ()
		{
			Initialize();
		}

		/// <summary>
		/// Dbs the operation.
		/// </summary>
		/// <param name="OperationType">Type of the operation.</param>
		/// <returns>True if the operation is successful.</returns>
		internal override bool DbOperation (QueryTypeEnum OperationType)
		{
			bool success = false;
			dotGrView_t view = new dotGrView_t ();
			view.ToStruct (this);
			view.DrawingObject.DatabaseObject.QueryType = OperationType;
			// success is still false at this point, so &= leaves it false. The real outcome comes
			// only from the export handler and the tag import below.
			if (OperationType == QueryTypeEnum.QUERY_UPDATE) {
				success &= GarlaDor.Drawing.Internal.MarkTagsExporter.ExportViewTags(this.tagsAttributes);
			}

			// A return value of 0 from the handler means success; only in that case is the struct
			// read back into this object.
			if (DelegateProxy.Delegate.ExportViewHandler (ref view) == 0) {
				success = true;
				view.FromStruct (this);

				// After an insert, the mark tags are not read back.
				if (OperationType != QueryTypeEnum.QUERY_INSERT) {
					success = success && GarlaDor.Drawing.Internal.MarkTagsExporter.ImportViewTags(this.tagsAttributes);
				}
			}

			return success;
		}

		/// <summary> IsEqual </summary>
		/// <returns> <c> TRUE </c> if this and input are equal </returns>
		public override bool IsEqual (object ObjectToCompare)
		{
			bool bIsEqual = true;

			ContainerView ObjectToCheck = ObjectToCompare as ContainerView;

			if (ObjectToCheck != null) {
				// Beyond the type check, equality is decided entirely by ViewBase.
				bIsEqual = bIsEqual && (base.IsEqual (ObjectToCheck) == true);
			}
			else	// not a ContainerView
			{
				bIsEqual = false;
			}

			return bIsEqual;
		}

		/// <summary>
		/// Get the child views of the container view.
		/// </summary>
		/// <returns>Object's enumerator.</returns>
		public DrawingObjectEnumerator GetViews()
		{
			// Limited to direct children of type ViewBase; GetAllViews also goes into nested
			// containers.
			DrawingObjectEnumerator enumerator = new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, this, new Type[] { typeof(ViewBase) });

			return enumerator;
		}

		/// <summary>
		/// Get all the views under the container view, including nested ones.
		/// </summary>
		/// <returns>Object's enumerator.</returns>
		public DrawingObjectEnumerator GetAllViews()
		{
			DrawingObjectEnumerator enumerator = new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_GRAND_CHILDREN, this, new Type[] { typeof(ViewBase) });

			return enumerator;
		}
	}
}
