/*
 * Reads and sets the current transformation plane through the exported plane functions, using a
 * dotTransformationPlane_t struct in both directions.
 */
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	[Serializable]
	public sealed class WorkPlaneHandler
	{
		/// <summary>
		/// An internal constructor, so code outside this assembly cannot create instances directly.
		/// </summary>
		internal WorkPlaneHandler()
		{
		}

		public TransformationPlane GetCurrentTransformationPlane()
		{
			TransformationPlane transformationPlane = new TransformationPlane();
			dotTransformationPlane_t planeStruct = new dotTransformationPlane_t(12);
			planeStruct.QueryType = 1;
			// A zero return leaves the plane as newly constructed, so callers get a default plane
			// instead of an error.
			if (DelegateProxy.Delegate.ExportGetTransformationPlane(ref planeStruct) != 0)
			{
				transformationPlane.FromStruct(ref planeStruct);
			}
			return transformationPlane;
		}

		public bool SetCurrentTransformationPlane(TransformationPlane TransformationPlane)
		{
			bool result = false;
			dotTransformationPlane_t planeStruct = new dotTransformationPlane_t(12);
			TransformationPlane.ToStruct(ref planeStruct);
			// Any nonzero return counts as success.
			if (DelegateProxy.Delegate.ExportSetTransformationPlane(ref planeStruct) != 0)
			{
				result = true;
			}
			return result;
		}
	}
}
