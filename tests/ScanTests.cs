/*
 * Writes two depth scans, a sloped plane and a single bump, then checks that the main window lists
 * and sizes them, labels a region, changes its shading when normal mode is turned on, and exports
 * both scans as PNG images with label files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class ScanTests
    {
        /// <summary>Writes a scan in the stand-in's layout: width, height, then the depths row by row.</summary>
        public static void WriteScan(string path, int w, int h, Func<int, int, float> depth)
        {
            // BinaryWriter writes each int and float as four little-endian bytes, with rows
            // outermost, so a 40x30 scan takes 8 header bytes plus 1,200 floats, 4,808 bytes in
            // all.
            using (var b = new BinaryWriter(File.Create(path)))
            {
                b.Write(w);
                b.Write(h);
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        b.Write(depth(x, y));
            }
        }

        [Fact]
        public void ScansAreListedShownLabelledAndExportedAsPng() => Ui.Run(() =>
        {
            var dir = Data.Folder();
            WriteScan(Path.Combine(dir, "plane.asd"), 40, 30, (x, y) => 0.5f * x);
            WriteScan(Path.Combine(dir, "bump.asd"), 40, 30, (x, y) => 10 * (float)Math.Exp(-((x - 20) * (x - 20) + (y - 15) * (y - 15)) / 30.0));
            using (var f = Ui.NewMainForm())
            {
                // Settings are changed only after NewMainForm, because it replaces Global.Settings
                // with fresh defaults.
                SettingsTests.SetClasses("car");
                Global.Settings.SourceExt.Value = SourceExtEnum.ASD;
                FolderTests.Open(f, dir);
                Assert.Equal(new[] { "bump.asd", "plane.asd" }, Ui.Get<ListBox>(f, "lbFiles").Items.Cast<string>());
                Assert.Equal("40x30", Ui.Get<LotusAPI.MV.Image>(f, "_img").Resolution.ToString());

                // Ui.Call finds the private handler by name and argument count, as if a 20 by 20
                // region at (4,4) had been selected in the view.
                Ui.Call(f, "iv_ROISelectedEvent", new RectangleF(4, 4, 20, 20));
                Ui.Key(f, Keys.A);
                Ui.Key(f, Keys.E);
                var shade = Ui.Get<LotusAPI.MV.Image>(f, "_img").Bitmap.GetPixel(5, 5);
                // Red equal to blue means a grey pixel; once ASDUseNormal is on, pressing E again
                // must give unequal red and blue.
                Assert.True(shade.R == shade.B);
                Global.Settings.ASDUseNormal.Value = true;
                Ui.Key(f, Keys.Q);
                Assert.Equal(new RectangleF(4, 4, 20, 20), FolderTests.Objects(f).Single().ROI);
                Ui.Key(f, Keys.E);
                var normal = Ui.Get<LotusAPI.MV.Image>(f, "_img").Bitmap.GetPixel(5, 5);
                Assert.NotEqual(normal.R, normal.B);

                // With a ratio of 1.0 every scan goes to the train split, which is the only folder
                // checked.
                Global.Settings.TrainRatio.Value = 1.0;
                var outDir = ExportTests.Export(f, out var message);
                Assert.Equal(new[] { "bump.PNG", "plane.PNG" }, Directory.GetFiles(Path.Combine(outDir, "datasets/images/train")).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(new[] { "bump.txt", "plane.txt" }, Directory.GetFiles(Path.Combine(outDir, "datasets/labels/train")).Select(Path.GetFileName).OrderBy(n => n));
                using (var png = new Bitmap(Path.Combine(outDir, "datasets/images/train/bump.PNG")))
                    Assert.Equal(new Size(40, 30), png.Size);
            }
        });
    }
}
