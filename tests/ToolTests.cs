/*
 * Drives the converter, training and inference windows that the main menu opens. Each test arms
 * Ui.Handle before the menu click, so the handler's timer is already polling when the window
 * shows. The handler reads or presses controls there, stores what it saw in locals and closes the
 * window, and the assertions after the click check those locals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class ToolTests
    {
        [Fact]
        public void TheImageConverterWritesEachBmpAsPng() => Ui.Run(() =>
        {
            var dir = Data.Folder("1.bmp", "2.bmp", "3.bmp", "other.jpg");
            using (var f = Ui.NewMainForm())
            {
                Global.Settings.SourceExt.Value = SourceExtEnum.BMP;
                FolderTests.Open(f, dir);
                string folder = null, source = null;
                Ui.Handle<FormImageConverter>(c =>
                {
                    folder = Ui.Get<TextBox>(c, "tb_Dir").Text;
                    source = Ui.Get<ComboBox>(c, "cbb_Source").Text;
                    Ui.Get<Button>(c, "bt_Convert").PerformClick();
                });
                Ui.Get<ToolStripMenuItem>(f, "imageConverterToolStripMenuItem").PerformClick();
                // The converter starts with the open folder and with the source type taken from
                // SourceExt; only the three BMPs gain PNG copies, and the JPEG gets none.
                Assert.Equal(dir, folder);
                Assert.Equal("BMP", source);
                var pngs = Directory.GetFiles(dir, "*.png").Select(Path.GetFileName).OrderBy(n => n);
                Assert.Equal(new[] { "1.png", "2.png", "3.png" }, pngs);
                using (var png = new Bitmap(Path.Combine(dir, "3.png")))
                    Assert.Equal(new Size(80, 60), png.Size);
            }
        });
    
        [Fact]
        public void TrainingRunsTrainPyAndReportsItsExitCode() => Ui.Run(() =>
        {
            var dir = Data.Folder("1.png");
            File.WriteAllText(Path.Combine(dir, "1.json"), ExportTests.Labels);
            var root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the first folder holding stubs/python; if none
            // has it, GetDirectoryName reaches null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(root, "stubs/python")))
                root = Path.GetDirectoryName(root);
            // The variable is set on this process so that a Python process it starts inherits it
            // and imports from stubs/python.
            Environment.SetEnvironmentVariable("PYTHONPATH", Path.Combine(root, "stubs/python"));
            using (var f = Ui.NewMainForm())
            {
                SettingsTests.SetClasses("person");
                Global.Settings.Epoch.Value = 3;
                FolderTests.Open(f, dir);
                var outDir = ExportTests.Export(f, out _);
                string log = null;
                Process withoutTrainPy = null;
                Ui.Handle<FormTrain>(t =>
                {
                    Ui.Get<TextBox>(t, "tb_Python").Text = "python3";
                    Ui.Get<TextBox>(t, "tb_Dir").Text = dir;
                    // The first run points at the label folder, which has no train.py, so no
                    // process is kept and the log says so; the second run uses the export output.
                    Ui.Get<Button>(t, "bt_Train").PerformClick();
                    withoutTrainPy = Ui.Get<Process>(t, "_process");
                    Ui.Get<TextBox>(t, "tb_Dir").Text = outDir;
                    Ui.Get<Button>(t, "bt_Train").PerformClick();
                    var view = Ui.Get<Control>(t, "logView1");
                    // Pumps for at most 300 rounds of about 100 ms each, roughly 30 seconds, until
                    // the log reports an exit code.
                    for (int i = 0; i < 300 && !view.Text.Contains("exit code"); i++)
                        Ui.Pump();
                    log = view.Text;
                });
                Ui.Get<ToolStripMenuItem>(f, "trainModelToolStripMenuItem").PerformClick();
                Assert.Null(withoutTrainPy);
                Assert.Contains("No train.py", log);
                // The Epoch setting of 3 is expected back in the log as Epoch 3/3.
                Assert.Contains("Epoch 3/3", log);
                Assert.Contains("exit code 0", log);
                Assert.True(File.Exists(Path.Combine(outDir, "result/train/weights/best.pt")));
            }
        });
    
        [Fact]
        public void ClosingTheTrainWindowAfterAFailedStartKeepsTheProgramOpen() => Ui.Run(() =>
        {
            var dir = Data.Folder();
            File.WriteAllText(Path.Combine(dir, "train.py"), "");
            using (var f = Ui.NewMainForm())
            {
                string log = null;
                Ui.Handle<FormTrain>(t =>
                {
                    // A program name that cannot be started must leave the log without "Training
                    // started", and closing the window must leave the main window visible.
                    Ui.Get<TextBox>(t, "tb_Python").Text = "nopython";
                    Ui.Get<TextBox>(t, "tb_Dir").Text = dir;
                    Ui.Get<Button>(t, "bt_Train").PerformClick();
                    log = Ui.Get<Control>(t, "logView1").Text;
                });
                Ui.Get<ToolStripMenuItem>(f, "trainModelToolStripMenuItem").PerformClick();
                Assert.DoesNotContain("Training started", log);
                Assert.True(f.Visible);
            }
        });

        [Fact]
        public void TheInferenceTestOutlinesTheBrightSquareInTheFirstClass() => Ui.Run(() =>
        {
            var dir = Data.Folder("1.png");
            using (var f = Ui.NewMainForm())
            {
                SettingsTests.SetClasses("box", "other");
                string result = null;
                List<ObjectROI> found = null;
                Ui.Handle<FormInferenceTest>(t =>
                {
                    Ui.Get<TextBox>(t, "tb_Path").Text = Path.Combine(dir, "1.png");
                    Ui.Get<Button>(t, "bt_Run").PerformClick();
                    result = Ui.Get<Label>(t, "lbl_Result").Text;
                    found = Ui.Get<List<ObjectROI>>(t, "_found");
                });
                Ui.Get<ToolStripMenuItem>(f, "evaluateToolStripMenuItem").PerformClick();
                Assert.Equal("1 object(s)", result);
                var o = found.Single();
                Assert.Equal("box", o.ClassName);
                // Each contour point must lie on an edge of the square from 20 to 40 on both axes;
                // the point's text is the failure message.
                Assert.All(o.Contour, p => Assert.True((p.X == 20 || p.X == 40 || p.Y == 20 || p.Y == 40) && p.X >= 20 && p.X <= 40 && p.Y >= 20 && p.Y <= 40, p.ToString()));
            }
        });
    }
}
