/*
 * Checks the export of an opened folder into a YOLO data set: images and labels split between
 * train and val, the class list in dataset.yaml, label lines in relative coordinates, and the
 * train.py and run.py files. Export answers the questions with a new empty folder and an empty
 * string, clicks the menu item and keeps the last message shown. Labels is one label file in
 * relative form: a person box with a three-point contour, and a truck box covering the whole
 * image.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class ExportTests
    {
        public const string Labels = "{\"ROIFormat\":\"Relative\",\"ROIs\":[" +
            "{\"ClassName\":\"person\",\"ROI\":{\"X\":0.25,\"Y\":0.2,\"Width\":0.5,\"Height\":0.4},\"Contour\":[{\"X\":0.25,\"Y\":0.2},{\"X\":0.75,\"Y\":0.2},{\"X\":0.5,\"Y\":0.6}]}," +
            "{\"ClassName\":\"truck\",\"ROI\":{\"X\":0,\"Y\":0,\"Width\":1,\"Height\":1}}]}";

        /// <summary>Exports the open folder into a new folder; gives the folder and the final message.</summary>
        public static string Export(FormMain f, out string message)
        {
            var outDir = Data.Folder();
            var shown = Ui.Answer(outDir, "");
            Ui.Get<ToolStripMenuItem>(f, "exportToolStripMenuItem").PerformClick();
            message = shown.Last();
            return outDir;
        }

        [Fact]
        public void ExportWritesTheDataSetSplitByTheTrainRatio() => Ui.Run(() =>
        {
            // Only five of the six images get labels; the five are expected to split four for
            // train and one for val, and 6.png is expected in neither.
            var dir = Data.Folder("1.png", "2.png", "3.png", "4.png", "5.png", "6.png");
            for (int i = 1; i <= 5; i++)
                File.WriteAllText(Path.Combine(dir, i + ".json"), Labels);
            using (var f = Ui.NewMainForm())
            {
                // Car is expected in dataset.yaml as car, and person is class 1.
                SettingsTests.SetClasses("Car", "person");
                Global.Settings.Epoch.Value = 7;
                FolderTests.Open(f, dir);
                // A locale with a decimal comma.
                var culture = CultureInfo.CurrentCulture;
                // Under de-DE, numbers format with a decimal comma, yet the label line and
                // scale=0.5 are expected with points; the finally block puts the culture back even
                // if the export throws.
                CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                string outDir, message;
                try { outDir = Export(f, out message); }
                finally { CultureInfo.CurrentCulture = culture; CultureInfo.DefaultThreadCurrentCulture = null; }
                Assert.Equal("Export done!\nTotal train item: 4\nTotal eval item: 1", message);
                string[] Files(string sub) => Directory.GetFiles(Path.Combine(outDir, "datasets", sub)).Select(Path.GetFileName).ToArray();
                Assert.Equal(4, Files("images/train").Length);
                Assert.Equal(Files("images/train").Select(n => Path.ChangeExtension(n, ".txt")).OrderBy(n => n), Files("labels/train").OrderBy(n => n));
                Assert.Single(Files("images/val"));
                Assert.Single(Files("labels/val"));
                Assert.DoesNotContain("6.png", Files("images/train").Concat(Files("images/val")));
                Assert.Contains("  0: car\n  1: person\n", File.ReadAllText(Path.Combine(outDir, "dataset.yaml")).Replace("\r", ""));
                // The truck is not a class yet and gets no line. The person line is its box center
                // and size: x 0.25 + 0.5 / 2 = 0.5, y 0.2 + 0.4 / 2 = 0.4, then 0.5 and 0.4.
                Assert.Equal("1 0.5 0.4 0.5 0.4\n", File.ReadAllText(Path.Combine(outDir, "datasets/labels/val", Files("labels/val")[0])).Replace("\r", ""));
                var train = File.ReadAllText(Path.Combine(outDir, "train.py"));
                Assert.Contains("epochs=7", train);
                Assert.Contains("scale=0.5,", train);
                Assert.Contains("yolov8n.pt", train);
                Assert.Contains("port=8080", File.ReadAllText(Path.Combine(outDir, "run.py")));

                // With truck added as class 2 and YOLO_SEG chosen, each object is expected to be
                // written as its contour points.
                SettingsTests.SetClasses("Car", "person", "truck");
                Global.Settings.ExportFormat.Value = ExportFormatEnum.YOLO_SEG;
                outDir = Export(f, out message);
                // Every train file has the same labels, so any one will do. The truck has no
                // contour and is written as its box corners 0 0, 1 0, 1 1, 0 1.
                Assert.Equal("1 0.25 0.2 0.75 0.2 0.5 0.6\n2 0 0 1 0 1 1 0 1\n", File.ReadAllText(Directory.GetFiles(Path.Combine(outDir, "datasets/labels/train"))[0]).Replace("\r", ""));
                Assert.Contains("yolov8n-seg.pt", File.ReadAllText(Path.Combine(outDir, "train.py")));
            }
        });
    }
}
