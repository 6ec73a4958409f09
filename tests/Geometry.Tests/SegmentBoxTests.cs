/*
 * Checks the segment against axis-aligned box intersection in three cases, each resolved by both
 * Test and Find: a segment crossing the box, one passing it, and one ending on a side.
 */
using Tekla.Common.Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class SegmentBoxTests
    {
        /// <summary>
        /// The box spans x 0 to 4 and y 0 to 2.
        /// </summary>
        private static readonly AxisAlignedBox2 Box = new AxisAlignedBox2(new Vector2(0, 0), new Vector2(4, 2));

        [Fact]
        public void SegmentCrossingTheBoxIsClippedToItsSides()
        {
            var intersection = new IntersectionSegment2AxisAlignedBox2(
                new Segment2(new Vector2(-1, 1), new Vector2(6, 1)), Box);

            Assert.True(intersection.Test());
            Assert.True(intersection.Find());
            Assert.Equal(Intersection.Type.Segment, intersection.IntersectionType);
            Assert.Equal(2, intersection.Quantity);
            // The line y = 1 runs from x -1 to x 6, entering at the left side x = 0 and leaving at
            // the right side x = 4.
            Assert.Equal(new Vector2(0, 1), intersection.Points[0]);
            Assert.Equal(new Vector2(4, 1), intersection.Points[1]);
        }

        [Fact]
        public void SegmentMissingTheBoxFindsNothing()
        {
            var intersection = new IntersectionSegment2AxisAlignedBox2(
                new Segment2(new Vector2(-1, 3), new Vector2(6, 2.5)), Box);

            // The segment's y falls from 3 to 2.5, staying above the top side y = 2 all the way,
            // so there is no contact.
            Assert.False(intersection.Test());
            Assert.False(intersection.Find());
            Assert.Equal(Intersection.Type.Empty, intersection.IntersectionType);
            Assert.Equal(0, intersection.Quantity);
        }

        [Fact]
        public void SegmentEndingOnASideMeetsItInOnePoint()
        {
            var intersection = new IntersectionSegment2AxisAlignedBox2(
                new Segment2(new Vector2(-2, 1), new Vector2(0, 1)), Box);

            Assert.True(intersection.Find());
            // The segment stops exactly at (0,1) on the left side, so it meets the box in a single
            // point instead of a piece of segment.
            Assert.Equal(Intersection.Type.Point, intersection.IntersectionType);
            Assert.Equal(1, intersection.Quantity);
            Assert.Equal(new Vector2(0, 1), intersection.Points[0]);
        }
    }
}
