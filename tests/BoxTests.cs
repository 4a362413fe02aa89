/*
 * Drives the main form through its box selections and checks the object list it keeps: a rectangle
 * selection snapped to whole pixels, one deleted and brought back by undo, and a rotated selection
 * stored as four corners. Mouse builds the image view's event arguments with both the float point
 * and its rounded copy, and calls the named handler; Click sends them to the click handler, and
 * PolygonTests reuses both. Each test opens a one-image folder and sets the class list before it
 * selects anything.
 */
using LotusAPI;
using LotusAPI.Controls;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class BoxTests
    {
        /// <summary>A mouse event of the image view at an image point, as the view raises it.</summary>
        public static void Mouse(FormMain f, string handler, MouseButtons button, float x, float y) =>
            Ui.Call(f, handler, null, new FastImageView.MouseEventArgs { Button = button, LocationF = new PointF(x, y), Location = Point.Round(new PointF(x, y)) });

        public static void Click(FormMain f, MouseButtons button, float x, float y) => Mouse(f, "iv_MouseClick", button, x, y);

        [Fact]
        public void ARectangleSelectionIsAddedSnappedAndCanBeDeletedAndBroughtBack() => Ui.Run(() =>
        {
            using (var f = Ui.NewMainForm())
            {
                FolderTests.Open(f, Data.Folder("1.png"));
                SettingsTests.SetClasses("car", "person");
                // D2 picks the second class, so the box is expected to be a person.
                Ui.Key(f, Keys.D2);
                // The selection at (10.5, 12) of 53 by 30 is expected back as (10, 12) of 52 by
                // 28.
                Ui.Call(f, "iv_ROISelectedEvent", new RectangleF(10.5f, 12, 53, 30));
                Ui.Key(f, Keys.A);
                var o = FolderTests.Objects(f).Single();
                Assert.Equal("person", o.ClassName);
                Assert.Equal(new RectangleF(10, 12, 52, 28), o.ROI);

                // This selection starts at (100, 100), beyond the 80 by 60 image that Data.Folder
                // writes, and the count is expected to stay at one.
                Ui.Call(f, "iv_ROISelectedEvent", new RectangleF(100, 100, 15, 15));
                Ui.Key(f, Keys.A);
                Assert.Single(FolderTests.Objects(f));

                // (30, 20) lies inside the first box, which the middle click selects for D to
                // delete; Assert.Same then requires U to restore that same instance, not an equal
                // copy.
                Click(f, MouseButtons.Middle, 30, 20);
                Ui.Key(f, Keys.D);
                Assert.Empty(FolderTests.Objects(f));
                Ui.Key(f, Keys.U);
                Assert.Same(o, FolderTests.Objects(f).Single());
            }
        });

        [Fact]
        public void ARotatedSelectionIsStoredAsCornersAndCtrlFTurnsItAround() => Ui.Run(() =>
        {
            using (var f = Ui.NewMainForm())
            {
                FolderTests.Open(f, Data.Folder("1.png"));
                SettingsTests.SetClasses("car");
                Global.Settings.ExportFormat.Value = ExportFormatEnum.YOLO_OBB;
                PointF p1 = new PointF(100, 100), p2 = new PointF(160, 180);
                // The third argument, 10, goes with the two corner points; the asserts expect
                // center (130, 140) as the midpoint of p1 and p2, width 100 as their distance (60
                // across, 80 down), and height 20.
                Ui.Call(f, "iv_RectRegionSelectedEvent", p1, p2, 10f);
                Ui.Key(f, Keys.A);
                var o = FolderTests.Objects(f).Single();
                Assert.Equal(4, o.Contour.Count);
                var obb = o.OBB;
                Assert.Equal(130, obb.Center.X, 3);
                Assert.Equal(140, obb.Center.Y, 3);
                Assert.Equal(100, obb.Width, 3);
                Assert.Equal(20, obb.Height, 3);
                // The midpoint of corners 0 and 3 is the box's short side, expected on p1's x.
                Assert.Equal(((Point2f)p1).X, ((o.Contour[0] + o.Contour[3]) / 2).X, 3);

                Click(f, MouseButtons.Middle, 130, 140);
                // After a middle click at the center selects the box, Ctrl+F moves that side to p2
                // and leaves the width at 100.
                Ui.Key(f, Keys.F, Keys.Control);
                Assert.Equal(p2.X, ((o.Contour[0] + o.Contour[3]) / 2).X, 3);
                Assert.Equal(p2.Y, ((o.Contour[0] + o.Contour[3]) / 2).Y, 3);
                Assert.Equal(100, o.OBB.Width, 3);
            }
        });
    }
}
