namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Segment against an oriented rectangle, solid or only its outline.
	/// </summary>
	internal struct IntersectionSegment2Box2
	{
		private readonly Segment2 segment;
		private readonly Box2 box;
		private readonly bool solid;

		public IntersectionSegment2Box2(Segment2 segment, Box2 box, bool solid)
		{
			this.segment = segment;
			this.box = box;
			this.solid = solid;
		}

		/// <summary>
		/// Reports whether they meet, by clipping the segment's parameters -Extent to +Extent.
		/// </summary>
		public bool Test()
		{
			return Intersection.DoClipping(-this.segment.Extent, +this.segment.Extent, this.segment.Origin,
				this.segment.Direction, this.box, this.solid, out int quantity, out Vector2Tuple points,
				out Intersection.Type type);
		}
	}
}
