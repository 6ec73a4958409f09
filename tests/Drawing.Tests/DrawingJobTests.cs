/*
 * Tests the drawing object wrappers (texts, leader lines, hyperlinks, welds, dimension sets,
 * marks, arcs and link frames) against a fake host, so no real application is needed. Each test
 * gets a fresh FakeHost, which the constructor installs through CDelegateSetter and Dispose
 * removes. The wrappers call the fake's Export handlers with ref structs. The fake records what it
 * receives, or writes values back into those structs, and the tests check both sides. The public
 * fields Refuse and ObjectType choose, per test, whether a handler fails and which object type the
 * host reports.
 */
using System;
using GarlaDor.Drawing;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;
using GarlaDor.RemotingHelper;
using Xunit;

namespace GarlaDor.Drawing.Tests
{
    /// <summary>
    /// The drawing jobs down to the interface the host answers (ICDelegate), with the host's side
    /// played by a fake in this process.
    /// </summary>
    public sealed class DrawingJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new test class instance for every test, so each test starts with its own
        /// fake and unchanged fields.
        /// </summary>
        private readonly FakeHost host = new FakeHost();

        public DrawingJobTests()
        {
            // Must run before any wrapper is used, since every call the wrappers make in these
            // tests is expected to land in this fake.
            CDelegateSetter.SetInstanceForUnitTesting(host);
        }

        public void Dispose()
        {
            // Clears the installed delegate so a later test, or other code in the same run, does
            // not reach this test's fake.
            CDelegateSetter.SetInstanceForUnitTesting(null);
        }

        private static View FrontView()
        {
            // The tests check view identifier 7 and drawing identifier 3 against what the host
            // receives, so these arguments feed the inserted object's database identifiers.
            return Operation.CreateViewWithoutLoadingAttributes(new Identifier(7), new Identifier(0), new Identifier(3));
        }

        [Fact]
        public void InsertTextIntoView()
        {
            Text text = new Text(FrontView(), new Point(10, 20, 0), "NOTE");

            // Insert reaches ExportTextHandler, which writes 31 into the struct it is handed; the
            // next assertion shows the wrapper copies that identifier back into itself.
            Assert.True(text.Insert());
            Assert.Equal(31, text.GetIdentifier().ID);
            Assert.Equal("NOTE", host.Received.TextString);
            Assert.Equal(10, host.Received.InsertionPoint.X);
            Assert.Equal(7, host.Received.DrawingObject.DatabaseObject.ViewIdentifier.ID);
            Assert.Equal(3, host.Received.DrawingObject.DatabaseObject.DrawingIdentifier.ID);
        }

        [Fact]
        public void TextRefusedByHostKeepsItsState()
        {
            // With Refuse set, ExportTextHandler returns failure before it writes an identifier,
            // so the text keeps identifier 0 and Insert returns false.
            host.Refuse = true;
            Text text = new Text(FrontView(), new Point(10, 20, 0), "NOTE");

            Assert.False(text.Insert());
            Assert.Equal(0, text.GetIdentifier().ID);
        }

        [Fact]
        public void LeaderLineRefusedByHostReportsFailure()
        {
            // GetDrawingObject asks ExportGetDotType for the type of identifier 14, and the fake
            // answers LEADERLINE, so the cast to LeaderLine holds.
            host.ObjectType = DrawingObject.ObjectTypes.LEADERLINE;
            LeaderLine line = (LeaderLine)DrawingObject.GetDrawingObject(new Identifier(14), new Identifier(3));
            line.SetView(FrontView());

            // Refuse is set only after the object is built; the fake's leader-line handler then
            // answers failure, and both Select and Modify are expected to return false.
            host.Refuse = true;
            Assert.False(line.Select());
            Assert.False(line.Modify());
        }

        [Fact]
        public void InsertHyperLinkCarriesItsAddress()
        {
            HyperLink link = new HyperLink(FrontView(), new Point(0, 0, 0), new Uri("https://example.org/spec"), "spec");

            Assert.True(link.Insert());
            // The fake copies the struct into ReceivedLink, so this shows the URI's text and the
            // link text reaching the host, while the wrapper keeps the Uri.
            Assert.Equal("https://example.org/spec", host.ReceivedLink.Target.Value);
            Assert.Equal("spec", host.ReceivedLink.Text.Value);
            Assert.Equal(new Uri("https://example.org/spec"), link.Target);
        }

        [Fact]
        public void HostTypeSelectsTheWrapper()
        {
            host.ObjectType = DrawingObject.ObjectTypes.WELD;
            // The type code the fake reports decides which wrapper class GetDrawingObject builds,
            // and the identifier passed in is kept on that wrapper.
            Assert.IsType<Weld>(DrawingObject.GetDrawingObject(new Identifier(12), new Identifier(3)));

            host.ObjectType = DrawingObject.ObjectTypes.STRAIGHT_DIMENSION_SET;
            DrawingObject set = DrawingObject.GetDrawingObject(new Identifier(13), new Identifier(3));
            Assert.IsType<StraightDimensionSet>(set);
            Assert.Equal(13, set.GetIdentifier().ID);
        }

        [Fact]
        public void BaseTypeFilterExpandsToItsSubclasses()
        {
            // DimensionSetBase is not a host type itself; the mapper replaces it with the codes of
            // its three dimension set kinds, in this order, ahead of Text's code.
            IntList codes = TypeMapper.MapTypesToIntList(new[] { typeof(DimensionSetBase), typeof(Text) });

            Assert.Equal(new[]
            {
                (int)DrawingObject.ObjectTypes.STRAIGHT_DIMENSION_SET,
                (int)DrawingObject.ObjectTypes.CURVED_DIMENSION_SET_ORTHOGONAL,
                (int)DrawingObject.ObjectTypes.CURVED_DIMENSION_SET_RADIAL,
                (int)DrawingObject.ObjectTypes.TEXT,
            }, codes.ToArray());
        }

        [Fact]
        public void DetailMarkAttributesAreLoadedAndCompared()
        {
            var attributes = new DetailMark.DetailMarkAttributes();
            // The fake's attribute handler fills MarkName with D1 and returns 0, which
            // LoadAttributes is expected to report as success.
            Assert.True(attributes.LoadAttributes("standard"));
            Assert.Equal("D1", attributes.MarkName);

            var other = new DetailMark.DetailMarkAttributes();
            // Two null names compare equal, while null against D1 does not.
            attributes.MarkName = null;
            other.MarkName = null;
            Assert.True(attributes.IsEqual(other));
            other.MarkName = "D1";
            Assert.False(attributes.IsEqual(other));
        }

        [Fact]
        public void ArcThroughACentreKeepsTheCentresSide()
        {
            // The third point acts as the arc's centre. For (1,1) the radius is the distance to
            // (0,0), √(1²+1²) = √2. The mirrored centre (1,-1) gives the same length with the
            // opposite sign.
            Arc left = new Arc(FrontView(), new Point(0, 0, 0), new Point(2, 0, 0), new Point(1, 1, 0), new Arc.ArcAttributes());
            Arc right = new Arc(FrontView(), new Point(0, 0, 0), new Point(2, 0, 0), new Point(1, -1, 0), new Arc.ArcAttributes());

            Assert.Equal(Math.Sqrt(2), Math.Abs(left.Radius), 6);
            Assert.Equal(-left.Radius, right.Radius, 6);
        }

        [Fact]
        public void LinkFrameBoxesFollowTheirKind()
        {
            // For a 4 by 2 frame turned 90°, the object-aligned box keeps width 4 and the angle.
            // The axis-aligned box swaps the sides to width 2 and height 4.
            LinkFrameAttributes frame = new LinkFrameAttributes { Width = 4, Height = 2, Angle = 90 };

            RectangleBoundingBox objectAligned = frame.GetObjectAlignedBoundingBox();
            Assert.Equal(4, objectAligned.Width, 6);
            Assert.Equal(90, objectAligned.AngleToAxis, 6);
            RectangleBoundingBox axisAligned = frame.GetAxisAlignedBoundingBox();
            Assert.Equal(2, axisAligned.Width, 6);
            Assert.Equal(4, axisAligned.Height, 6);
        }

        /// <summary>
        /// Overrides only the handlers these tests use; every other handler comes from the base
        /// fake with its ReturnDefaultStrategy.
        /// </summary>
        private sealed class FakeHost : GenericDelegateFake<ReturnDefaultStrategy>
        {
            public dotGrText_t Received;
            public bool Refuse;
            public DrawingObject.ObjectTypes ObjectType;
            public dotGrLink_t ReceivedLink;

            public override ReturnValuesEnum ExportLinkHandler(ref dotGrLink_t pLink)
            {
                ReceivedLink = pLink;
                return ReturnValuesEnum.DOT_GR_OPERATION_OK;
            }

            public override ReturnValuesEnum ExportLeaderLineHandler(ref dotGrLeaderLine_t pLeaderLine)
            {
                return Refuse ? ReturnValuesEnum.DOT_GR_OPERATION_FAILED : ReturnValuesEnum.DOT_GR_OPERATION_OK;
            }

            public override ReturnValuesEnum ExportTextHandler(ref dotGrText_t pText)
            {
                Received = pText;
                if (Refuse)
                {
                    return ReturnValuesEnum.DOT_GR_OPERATION_FAILED;
                }
                // pText is passed by ref, so this write is what the calling wrapper reads back as
                // the new identifier.
                pText.DrawingObject.DatabaseObject.Identifier.ID = 31;
                return ReturnValuesEnum.DOT_GR_OPERATION_OK;
            }

            public override int ExportDetailMarkAttributesHandler(ref dotGrDetailMarkAttributes_t pDetailMarkAttributes)
            {
                pDetailMarkAttributes.MarkName = "D1";
                return 0;
            }

            public override int ExportGetDotType(ref dotGrDrawingObject_t pDrawingObject)
            {
                // The type code comes from the ObjectType field, so a test sets that field before
                // it calls GetDrawingObject.
                pDrawingObject.ObjectType = (int)ObjectType;
                return 1;
            }
        }
    }
}
