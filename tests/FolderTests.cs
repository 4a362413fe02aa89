/*
 * Checks opening a folder and the label files kept beside its images. Open answers the folder
 * question with dir, where null cancels, and clicks the menu item. Objects reads the form's
 * _objROIs list, which the other test classes use to see the current image's boxes. The tests
 * cover listing order, the config file written on open, saving in relative coordinates, pixel
 * files loaded unchanged, and images or label files that fail to load.
 */
using LotusAPI;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class FolderTests
    {
        public static void Open(FormMain f, string dir)
        {
            Ui.Answer(dir);
            Ui.Get<ToolStripMenuItem>(f, "openDirectoryToolStripMenuItem").PerformClick();
        }

        public static List<ObjectROI> Objects(FormMain f) => Ui.Get<List<ObjectROI>>(f, "_objROIs");

        [Fact]
        public void OpeningAFolderListsItsImagesInNumericOrderAndWritesItsConfig() => Ui.Run(() =>
        {
            // The expected order is numeric (1, 2, 10), not string order, and notes.bmp is not
            // expected to be listed.
            var dir = Data.Folder("10.png", "2.png", "1.png", "notes.bmp");
            using (var f = Ui.NewMainForm())
            {
                Open(f, dir);
                var files = Ui.Get<ListBox>(f, "lbFiles");
                Assert.Equal(new[] { "1.png", "2.png", "10.png" }, files.Items.Cast<string>());
                Assert.Equal(0, files.SelectedIndex);
                Assert.True(File.Exists(Path.Combine(dir, "config.json")));
            }
        });

        [Fact]
        public void CancellingTheFolderQuestionChangesNothing() => Ui.Run(() =>
        {
            using (var f = Ui.NewMainForm())
            {
                Open(f, null);
                Assert.Empty(Ui.Get<ListBox>(f, "lbFiles").Items);
                // When the question is cancelled, no settings file gets bound.
                Assert.Null(Global.Settings.Serializer);
            }
        });

        [Fact]
        public void LabelsAreStoredRelativeAndComeBackInPixelsAndAnImageThatFailsToLoadGetsNone() => Ui.Run(() =>
        {
            var dir = Data.Folder("1.png", "3.png");
            // 2.png is text, so loading it as an image fails.
            File.WriteAllText(Path.Combine(dir, "2.png"), "not an image");
            using (var f = Ui.NewMainForm())
            {
                Open(f, dir);
                // On the 80 by 60 image, the box is expected to be saved as X 20 / 80 = 0.25 and
                // Height 24 / 60 = 0.4. E saves the labels and moves to the next image.
                Objects(f).Add(new ObjectROI { ClassName = "car", ROI = new RectangleF(20, 12, 40, 24) });
                Ui.Key(f, Keys.E);
                var json = JObject.Parse(File.ReadAllText(Path.Combine(dir, "1.json")));
                Assert.Equal("Relative", (string)json["ROIFormat"]);
                Assert.Equal(0.25, (double)json["ROIs"][0]["ROI"]["X"], 4);
                Assert.Equal(0.4, (double)json["ROIs"][0]["ROI"]["Height"], 4);
                // This moves past 2.png, which failed to load; it is expected to have had no
                // objects and to leave no 2.json.
                Ui.Key(f, Keys.E);
                Assert.Empty(Objects(f));
                Assert.False(File.Exists(Path.Combine(dir, "2.json")));

                // Q goes back one image at a time; two presses reach 1.png, where 0.25 and 0.4
                // come back as 20 and 24 pixels.
                Ui.Key(f, Keys.Q);
                Ui.Key(f, Keys.Q);
                var roi = Objects(f).Single().ROI;
                Assert.Equal(20, roi.X, 3);
                Assert.Equal(24, roi.Height, 3);
            }
        });

        [Fact]
        public void AFileInPixelsLoadsUnchangedAndABrokenOneGivesNoLabels() => Ui.Run(() =>
        {
            var dir = Data.Folder("1.png", "2.png");
            // A file without ROIFormat holds pixels and is expected to load unchanged; it has no
            // KeyPoints entry, so the list is empty.
            File.WriteAllText(Path.Combine(dir, "1.json"), "{\"ROIs\":[{\"ClassName\":\"car\",\"ROI\":{\"X\":5,\"Y\":6,\"Width\":30,\"Height\":20},\"Contour\":[{\"X\":1,\"Y\":2}]}]}");
            File.WriteAllText(Path.Combine(dir, "2.json"), "{ broken");
            using (var f = Ui.NewMainForm())
            {
                Open(f, dir);
                var o = Objects(f).Single();
                Assert.Equal(new RectangleF(5, 6, 30, 20), o.ROI);
                Assert.Equal(new Point2f(1, 2), o.Contour.Single());
                Assert.Empty(o.KeyPoints);

                // Moving to 2.png, whose file is not valid JSON, is expected to leave no objects.
                Ui.Key(f, Keys.E);
                Assert.Empty(Objects(f));
            }
        });
    }
}
