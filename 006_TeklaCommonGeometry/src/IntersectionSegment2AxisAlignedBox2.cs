/*
 * Tests or finds where a Segment2 meets an AxisAlignedBox2 by recasting the box as a Box2 whose
 * axes are the unit X and Y vectors, then reusing the general segment–box code. The constructor
 * only stores the inputs. Find fills Quantity, Points and IntersectionType, while Test leaves them
 * at their defaults.
 */
namespace Tekla.Common.Geometry
{
    internal struct IntersectionSegment2AxisAlignedBox2
    {
        private readonly Segment2 segment;
        private readonly AxisAlignedBox2 axisAlignedBox2;

        public IntersectionSegment2AxisAlignedBox2 (Segment2 segment2, AxisAlignedBox2 axisAlignedBox2)
            : this()
        {
            this.segment = segment2;
            this.axisAlignedBox2 = axisAlignedBox2;
        }

        public int Quantity { get; private set; }

        public Vector2Tuple Points { get; private set; }

        public Intersection.Type IntersectionType { get; private set; }

        public bool Test ()
        {
            Box2 box = new Box2(axisAlignedBox2.Center, UnitVector2.UnitX, UnitVector2.UnitY, axisAlignedBox2.ExtentX, 
                axisAlignedBox2.ExtentY);
            IntersectionSegment2Box2 test = new IntersectionSegment2Box2(segment, box, true);

            return test.Test();
        }

        public bool Find ()
        {
            Box2 box = new Box2 (this.axisAlignedBox2.Center, UnitVector2.UnitX, UnitVector2.UnitY, 
                this.axisAlignedBox2.ExtentX, this.axisAlignedBox2.ExtentY);

            // The segment spans Origin ± Extent along Direction, so an Extent of 2 gives the
            // parameter interval [-2, 2], which DoClipping trims to the part inside the box.
            double end0 = -this.segment.Extent;
            double end1 = +this.segment.Extent;

            bool result = Intersection.DoClipping (end0, end1, this.segment.Origin, this.segment.Direction, box, true, 
                out int quantity,out Vector2Tuple contact,out Intersection.Type type);
            this.Quantity = quantity;
            this.Points = contact;
            this.IntersectionType = type;
            return result;
        }
    }
}
