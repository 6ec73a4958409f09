/*
 * Creates straight dimension sets and inserts them in one step. Each overload builds a
 * StraightDimensionSet from the view, points, up direction and distance, with optional tag-line
 * offsets, and returns it only if InternalInsert succeeds.
 */
namespace GarlaDor.Drawing
{
	[global::System.Serializable]
	public sealed class StraightDimensionSetHandler
	{
		public StraightDimensionSet CreateDimensionSet(global::GarlaDor.Drawing.ViewBase View, global::GarlaDor.Drawing.PointList DimensionPoints, global::GarlaDor.Geometry3d.Vector UpDirection, double Distance, global::GarlaDor.Drawing.StraightDimensionSet.StraightDimensionSetAttributes Attributes)
		{
			global::GarlaDor.Drawing.StraightDimensionSet straightDimensionSet = new global::GarlaDor.Drawing.StraightDimensionSet(View, DimensionPoints, UpDirection, Distance, Attributes);
			// A failed insert returns null instead of throwing, so callers must check the result
			// before using it.
			if (!straightDimensionSet.InternalInsert())
			{
				straightDimensionSet = null;
			}
			return straightDimensionSet;
		}

		/// <summary>
		/// The left and right tag-line offsets go straight into the constructor. Insertion and null
		/// handling work as in the first overload.
		/// </summary>
		public global::GarlaDor.Drawing.StraightDimensionSet CreateDimensionSet(global::GarlaDor.Drawing.ViewBase View, global::GarlaDor.Drawing.PointList DimensionPoints, global::GarlaDor.Geometry3d.Vector UpDirection, double Distance, double LeftTagLineOffset, double RightTagLineOffset, global::GarlaDor.Drawing.StraightDimensionSet.StraightDimensionSetAttributes Attributes)
		{
			global::GarlaDor.Drawing.StraightDimensionSet straightDimensionSet = new global::GarlaDor.Drawing.StraightDimensionSet(View, DimensionPoints, UpDirection, Distance, LeftTagLineOffset, RightTagLineOffset, Attributes);
			if (!straightDimensionSet.InternalInsert())
			{
				straightDimensionSet = null;
			}
			return straightDimensionSet;
		}

		/// <summary>
		/// Overloads without attributes build StraightDimensionSetAttributes from a null
		/// ModelObject and call the matching full overload, so the same null-on-failure rule
		/// applies.
		/// </summary>
		public global::GarlaDor.Drawing.StraightDimensionSet CreateDimensionSet(global::GarlaDor.Drawing.ViewBase View, global::GarlaDor.Drawing.PointList DimensionPoints, global::GarlaDor.Geometry3d.Vector UpDirection, double Distance)
		{
			return this.CreateDimensionSet(View, DimensionPoints, UpDirection, Distance, new global::GarlaDor.Drawing.StraightDimensionSet.StraightDimensionSetAttributes((global::GarlaDor.Drawing.ModelObject)null));
		}

		/// <summary>
		/// Like the overload above, with the tag-line offsets passed through unchanged.
		/// </summary>
		public global::GarlaDor.Drawing.StraightDimensionSet CreateDimensionSet(global::GarlaDor.Drawing.ViewBase View, global::GarlaDor.Drawing.PointList DimensionPoints, global::GarlaDor.Geometry3d.Vector UpDirection, double Distance, double LeftTagLineOffset, double RightTagLineOffset)
		{
			return this.CreateDimensionSet(View, DimensionPoints, UpDirection, Distance, LeftTagLineOffset, RightTagLineOffset, new global::GarlaDor.Drawing.StraightDimensionSet.StraightDimensionSetAttributes((global::GarlaDor.Drawing.ModelObject)null));
		}
	}
}
