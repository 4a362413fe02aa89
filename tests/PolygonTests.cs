/*
 * Checks polygons drawn by left clicks on the image view: how vertices are stored, selection near
 * an edge, a dragged vertex merging into its neighbour, Shift-clicked keypoints in the pose
 * formats, and a clone placed by a dragged arrow. Open returns a form that the caller disposes,
 * with a one-image folder, car as the only class and the given export format. Polygon clicks each
 * (x, y) pair in turn, using the Mouse and Click helpers imported from BoxTests.
 */
using LotusAPI;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static VelleRo.Tests.BoxTests;

namespace VelleRo.Tests
{
    public class PolygonTests
    {
        private static FormMain Open(ExportFormatEnum format)
        {
            var f = Ui.NewMainForm();
            FolderTests.Open(f, Data.Folder("1.png"));
            SettingsTests.SetClasses("car");
            Global.Settings.ExportFormat.Value = format;
            return f;
        }

        private static void Polygon(FormMain f, params float[] xy)
        {
            // xy holds pairs, so its length must be even.
            for (int i = 0; i < xy.Length; i += 2)
                Click(f, MouseButtons.Left, xy[i], xy[i + 1]);
        }

        [Fact]
        public void ClickedVerticesAreStoredSimplifiedWithTheirBox() => Ui.Run(() =>
        {
            using (var f = Open(ExportFormatEnum.YOLO_SEG))
            {
                // (50, 10) lies on the line from (10, 10) to (90, 10) and is expected to be
                // dropped. The box is the contour's bounds, 10 to 90 by 10 to 50, which gives 80
                // by 40.
                Polygon(f, 10, 10, 50, 10, 90, 10, 90, 50, 10, 50);
                Ui.Key(f, Keys.A);
                var o = FolderTests.Objects(f).Single();
                Assert.Equal(new[] { new Point2f(10, 10), new Point2f(90, 10), new Point2f(90, 50), new Point2f(10, 50) }, o.Contour);
                Assert.Equal(new RectangleF(10, 10, 80, 40), o.ROI);

                // '-' drops the last vertex; two vertices are no contour.
                Polygon(f, 200, 200, 240, 200, 240, 240);
                // After '-', two vertices are left in _crrContour, so A adds no object.
                Ui.Key(f, Keys.OemMinus);
                Ui.Key(f, Keys.A);
                Assert.Single(FolderTests.Objects(f));
                Assert.Equal(2, Ui.Get<List<Point2f>>(f, "_crrContour").Count);
            }
        });

        [Fact]
        public void AMiddleClickSelectsNearAnEdgeAndADraggedVertexMergesIntoItsNeighbour() => Ui.Run(() =>
        {
            using (var f = Open(ExportFormatEnum.YOLO_SEG))
            {
                Polygon(f, 10, 10, 90, 10, 90, 50, 10, 50);
                Ui.Key(f, Keys.A);
                var o = FolderTests.Objects(f).Single();
                // (120, 30) is 30 right of the edge at x = 90 and selects nothing; (93, 30) is 3
                // away and is expected to select the polygon.
                Click(f, MouseButtons.Middle, 120, 30);
                Assert.Null(Ui.Get<ObjectROI>(f, "_crrObjROI"));
                Click(f, MouseButtons.Middle, 93, 30);
                Assert.Same(o, Ui.Get<ObjectROI>(f, "_crrObjROI"));

                // With Control held, the press at (91, 11) takes vertex (90, 10). Dropping it at
                // (89, 46), next to (90, 50), is expected to merge the two, leaving three
                // vertices.
                Ui.Hold(Keys.Control, () => Mouse(f, "iv_MouseDown", MouseButtons.Left, 91, 11));
                Mouse(f, "iv_MouseMove", MouseButtons.Left, 89, 46);
                Mouse(f, "iv_MouseUp", MouseButtons.Left, 89, 46);
                Assert.Equal(new[] { new Point2f(10, 10), new Point2f(90, 50), new Point2f(10, 50) }, o.Contour);
            }
        });

        [Fact]
        public void ShiftClicksAddNumberedKeypointsInThePoseFormats() => Ui.Run(() =>
        {
            using (var f = Open(ExportFormatEnum.YOLO_SEG_POSE))
            {
                // Three plain clicks make the contour, and the two Shift clicks are expected as
                // keypoints, not as vertices.
                Polygon(f, 10, 10, 90, 10, 90, 50);
                Ui.Hold(Keys.Shift, () => Polygon(f, 30, 20, 60, 30));
                Ui.Key(f, Keys.A);
                var o = FolderTests.Objects(f).Single();
                Assert.Equal(3, o.Contour.Count);
                Assert.Equal(new[] { new Point2f(30, 20), new Point2f(60, 30) }, o.KeyPoints);
            }
        });

        [Fact]
        public void ACloneFollowsTheDraggedArrowTurnedAboutItsStart() => Ui.Run(() =>
        {
            using (var f = Open(ExportFormatEnum.YOLO_POSE))
            {
                // A 40 by 20 rectangle at (100, 100) with one keypoint at (110, 110); the middle
                // click selects it before Ctrl+M.
                Polygon(f, 100, 100, 140, 100, 140, 120, 100, 120);
                Ui.Hold(Keys.Shift, () => Polygon(f, 110, 110));
                Ui.Key(f, Keys.A);
                Click(f, MouseButtons.Middle, 120, 110);
                Ui.Key(f, Keys.M, Keys.Control);
                // Alt+drag: the model's reference arrow, pointing along +x from (100, 100).
                Ui.Hold(Keys.Alt, () => Mouse(f, "iv_MouseDown", MouseButtons.Left, 100, 100));
                Mouse(f, "iv_MouseMove", MouseButtons.Left, 140, 100);
                Mouse(f, "iv_MouseUp", MouseButtons.Left, 140, 100);
                // A drag along +y from (300, 200) places the clone turned by 90 degrees.
                Mouse(f, "iv_MouseDown", MouseButtons.Left, 300, 200);
                Mouse(f, "iv_MouseMove", MouseButtons.Left, 300, 240);
                Ui.Pump();
                Mouse(f, "iv_MouseUp", MouseButtons.Left, 300, 240);
                Ui.Key(f, Keys.A);
                var clone = FolderTests.Objects(f).Last();
                Assert.Equal(2, FolderTests.Objects(f).Count);
                var expected = new[] { new Point2f(300, 200), new Point2f(300, 240), new Point2f(280, 240), new Point2f(280, 200) };
                Assert.Equal(4, clone.Contour.Count);
                for (int i = 0; i < 4; i++)
                    Assert.True(clone.Contour[i].Distance(expected[i]) < 0.01, clone.Contour[i] + " is not " + expected[i]);
            }
        });
    }
}
