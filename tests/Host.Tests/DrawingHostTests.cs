using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GarlaDor.Drawing;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;
using Xunit;
using Line = GarlaDor.Drawing.Line;

namespace Host.Tests
{
    /// <summary>
    /// Shares the one HostFixture with the other "Host" classes, whose tests xUnit runs one at a
    /// time within the collection.
    /// </summary>
    [Collection("Host")]
    public class DrawingHostTests
    {
        private readonly HostFixture host;

        public DrawingHostTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void DrawingIsInsertedListedOpenedSavedClosedIssuedAndDeleted()
        {
            // Two handlers are added per event so the test can check that both run, not just the
            // last one added.
            var inserted = new ManualResetEventSlim();
            var insertedToo = new ManualResetEventSlim();
            var deleted = new ManualResetEventSlim();
            var deletedOnce = new ManualResetEventSlim();
            var deletedTwice = new ManualResetEventSlim();
            Drawing deletedDrawing = null;
            var events = new Events();
            events.DrawingInserted += () => inserted.Set();
            events.DrawingInserted += () => insertedToo.Set();
            events.DrawingDeleted += () => deletedOnce.Set();
            events.DrawingDeleted += () => deletedTwice.Set();
            // Only the DELETED update is captured, together with the drawing it carries, so the
            // name can be compared after the delete.
            events.DrawingUpdated += (changed, type) =>
            {
                if (type == Events.DrawingUpdateTypeEnum.DELETED)
                {
                    deletedDrawing = changed;
                    deleted.Set();
                }
            };
            // Registered before the inserts whose events the test then waits for.
            events.Register();
            // A GUID-based name keeps this drawing distinct from the others in the shared host.
            string name = "Plan " + System.Guid.NewGuid().ToString("N");
            var drawing = new GADrawing { Name = name };
            var other = new GADrawing { Name = name + " B" };
            Assert.True(drawing.Insert() && other.Insert());
            Assert.True(inserted.Wait(10000) && insertedToo.Wait(10000));

            DrawingHandler handler = DrawingHandler.Instance;
            Assert.Contains(Drawings(handler.GetDrawings()), found => found.Name == name);
            string selection = Path.Combine(host.ModelFolder, "drawingselection.txt");
            // The selection file lists drawing IDs separated by spaces, and the selector returns
            // the drawings in that order. Deleting the file gives an empty selection.
            File.WriteAllText(selection, Id(drawing) + " " + Id(other));
            Assert.Equal(new[] { name, name + " B" }, Drawings(handler.GetDrawingSelector().GetSelected()).Select(found => found.Name));
            File.Delete(selection);
            Assert.Empty(Drawings(handler.GetDrawingSelector().GetSelected()));
            Assert.True(handler.SetActiveDrawing(drawing, false));
            Assert.Equal(name, handler.GetActiveDrawing().Name);
            // The active drawing cannot be deleted; it is saved and closed first, after which no
            // drawing is active.
            Assert.Throws<CannotDeleteActiveDrawingException>(() => drawing.Delete());
            Assert.True(handler.SaveActiveDrawing() && handler.CloseActiveDrawing());
            Assert.Null(handler.GetActiveDrawing());

            Assert.True(handler.IssueDrawing(drawing));
            // Issuing shows up as IsIssued once the drawing is selected again.
            Assert.True(drawing.Select() && drawing.IsIssued);
            Assert.True(drawing.Delete());
            // Select fails once the drawing is deleted.
            Assert.False(drawing.Select());
            Assert.True(deleted.Wait(10000) && deletedOnce.Wait(10000) && deletedTwice.Wait(10000));
            Assert.Equal(name, deletedDrawing?.Name);
            events.UnRegister();
        }

        [Fact]
        public void TextLineAndDimensionSetAreInsertedModifiedSelectedAndDeletedInAView()
        {
            var drawing = new GADrawing();
            Assert.True(drawing.Insert() && DrawingHandler.Instance.SetActiveDrawing(drawing, false));
            ContainerView sheet = drawing.GetSheet();
            Assert.True(sheet.Select() && sheet.Modify());
            // A fresh GA drawing's sheet holds exactly one view, and that is where the objects go.
            View view = Assert.IsType<View>(Assert.Single(Objects(sheet.GetViews())));

            var text = new Text(view, new Point(0, 0, 0), "A");
            var line = new Line(view, new Point(0, 0, 0), new Point(1000, 0, 0));
            Assert.True(text.Insert() && line.Insert());
            // The set is built from two points with the up direction as the offset vector and a
            // distance of 200. It is then moved to 300.
            StraightDimensionSet set = new StraightDimensionSetHandler().CreateDimensionSet(view, new PointList { new Point(0, 0, 0), new Point(1000, 0, 0) }, new Vector(0, 1, 0), 200);
            Assert.NotNull(set);
            text.TextString = "B";
            line.EndPoint = new Point(2000, 0, 0);
            set.Distance = 300;
            Assert.True(text.Modify() && line.Modify() && set.Modify());

            List<DrawingObject> found = Objects(view.GetObjects());
            Assert.Equal("B", found.OfType<Text>().Single().TextString);
            Assert.Equal(2000, found.OfType<Line>().Single().EndPoint.X);
            Assert.Equal(300, found.OfType<StraightDimensionSet>().Single().Distance);
            Assert.Equal(2, found.OfType<StraightDimensionSet>().Single().DimensionPoints.Count);
            // The view holds the text, line and set (3). The sheet's full object list holds one
            // object more than that.
            Assert.Equal(found.Count + 1, Objects(sheet.GetAllObjects()).Count);
            Assert.True(DrawingHandler.Instance.GetDrawingObjectSelector().SelectObjects(new ArrayList { text }, false));
            Assert.Equal("B", Assert.IsType<Text>(Assert.Single(Objects(DrawingHandler.Instance.GetDrawingObjectSelector().GetSelected()))).TextString);

            Assert.True(text.Delete() && line.Delete() && set.Delete());
            Assert.Empty(Objects(view.GetObjects()));
            Assert.True(DrawingHandler.Instance.CloseActiveDrawing(true));
        }

        [Fact]
        public void UserColorsConvertBothWays()
        {
            int index = TSDrawingColorHandler.GetColorIndexFromRGB(10, 20, 30);
            // The RGB triple is stored as a user color at index 256 or above, and it converts back
            // to the same bytes.
            Assert.True(index >= 256);
            Assert.True(TSDrawingColorHandler.TryGetRGBFromColorIndex(index, out byte red, out byte green, out byte blue));
            Assert.Equal(new byte[] { 10, 20, 30 }, new[] { red, green, blue });
            // Converting the index to the save format and back returns the same index.
            Assert.Equal(index, TSDrawingColorHandler.GetColorIndexFromSaveFormat(TSDrawingColorHandler.GetSaveFormatFromColorIndex(index)));
        }

        [Fact]
        public void UserPropertiesAreReadAllAtOnceByType()
        {
            var drawing = new GADrawing();
            Assert.True(drawing.Insert());
            Assert.True(drawing.SetUserProperty("TITLE", "Ground floor plan") && drawing.SetUserProperty("CHECKER", "AB") && drawing.SetUserProperty("SHEETS", 3));

            Assert.True(drawing.GetStringUserProperties(out Dictionary<string, string> strings));
            // Only the string-valued properties come back, so the integer SHEETS is left out.
            Assert.Equal(new Dictionary<string, string> { ["TITLE"] = "Ground floor plan", ["CHECKER"] = "AB" }, strings);
            Assert.True(drawing.GetIntegerUserProperties(new List<string> { "SHEETS", "TITLE" }, out Dictionary<string, int> integers));
            // Of the names SHEETS and TITLE, only SHEETS holds an integer, giving one entry with
            // the value 3.
            Assert.Equal(3, Assert.Single(integers).Value);
        }

        [Fact]
        public void ActiveDrawingIsPrintedByThePrintToolUnderXsbin()
        {
            var drawing = new GADrawing();
            var attributes = new DPMPrinterAttributes { OutputType = DotPrintOutputType.PDF };
            string file = Path.Combine(host.ModelFolder, "plan.pdf");
            Assert.True(drawing.Insert());
            // The print tool is built into the host's folder, the model's XSBIN: without it, nothing prints.
            string tools = Path.Combine(PluginHost.HostFolder, "applications");
            // The applications folder is moved back before the assert, so a failing assert cannot
            // leave the host without its print tool.
            Directory.Move(tools, tools + ".away");
            bool printedWithoutTool = DrawingHandler.Instance.PrintDrawing(drawing, attributes, file);
            Directory.Move(tools + ".away", tools);
            Assert.False(printedWithoutTool);
            Assert.True(DrawingHandler.Instance.PrintDrawing(drawing, attributes, file));
            // The print tool logs the output file as "out:" followed by the path.
            Assert.Contains("out:" + file, File.ReadAllText(Path.Combine(host.ModelFolder, "drawings.log")));
        }

        private static int Id(Drawing drawing)
        {
            // Reads the non-public Identifier property declared on DatabaseObject to get the
            // drawing's numeric ID for the selection file.
            return ((GarlaDor.Identifier)typeof(DatabaseObject).GetProperty("Identifier", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drawing)).ID;
        }

        /// <summary>
        /// Drains the enumerator into a list so results can be counted and queried with LINQ.
        /// </summary>
        private static List<Drawing> Drawings(DrawingEnumerator enumerator)
        {
            var drawings = new List<Drawing>();
            while (enumerator.MoveNext())
            {
                drawings.Add(enumerator.Current);
            }
            return drawings;
        }

        /// <summary>
        /// Drains the enumerator into a list, the same way as Drawings, for drawing objects.
        /// </summary>
        private static List<DrawingObject> Objects(DrawingObjectEnumerator enumerator)
        {
            var objects = new List<DrawingObject>();
            while (enumerator.MoveNext())
            {
                objects.Add(enumerator.Current);
            }
            return objects;
        }
    }
}
