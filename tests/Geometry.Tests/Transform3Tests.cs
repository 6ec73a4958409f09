/*
 * Checks that Transform3 completes a right-handed frame from two axes and throws on a third axis
 * that breaks orthogonality or handedness.
 */
using System;
using Tekla.Common.Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class Transform3Tests
    {
        private static readonly UnitVector3 AxisY = new UnitVector3(0, 1, 0);

        [Fact]
        public void TwoAxesGiveARightHandedFrame()
        {
            var transform = new Transform3(UnitVector3.UnitX, AxisY);

            // X × Y = Z. The frame also starts at the origin with a scale of 1.
            Assert.Equal((Vector3)UnitVector3.UnitZ, transform.AxisZ);
            Assert.Equal(Vector3.Zero, transform.Origin);
            Assert.Equal(1.0, transform.Scale);
        }

        [Fact]
        public void AxesNotPerpendicularOrLeftHandedAreRejected()
        {
            // (0.6,0.8,0) · X = 0.6, which is not zero, so these axes are not perpendicular.
            Assert.Throws<InvalidOperationException>(
                () => new Transform3(UnitVector3.UnitX, new UnitVector3(0.6, 0.8, 0), UnitVector3.UnitZ));
            // Z = (0,0,-1) is the negative of X × Y, which makes the frame left-handed.
            Assert.Throws<InvalidOperationException>(
                () => new Transform3(UnitVector3.UnitX, AxisY, new UnitVector3(0, 0, -1)));
        }
    }
}
