/*
 * Checks that the class list setting refills the class combo and is saved into the opened folder's
 * config.json, and that digit keys pick classes. It also checks that the export format setting
 * reconfigures the image view's selection, with each change taking effect on assignment alone.
 */
using LotusAPI.Controls;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Replaces the whole class list; the first name gets red and every later one blue, so
        /// ("car", "person") yields car red and person blue.
        /// </summary>
        public static void SetClasses(params string[] names) =>
            Global.Settings.ObjectClasses.Value = names.Select((n, i) => new ObjectClass { Name = n, Color = i == 0 ? Color.Red : Color.Blue }).ToList();

        [Fact]
        public void AClassListChangeRefillsTheComboAndIsSavedToTheFolder() => Ui.Run(() =>
        {
            var dir = Data.Folder("1.png");
            using (var f = Ui.NewMainForm())
            {
                // The folder is opened before the classes change, since the saved config.json is
                // then read from that folder.
                FolderTests.Open(f, dir);
                SetClasses("car", "person");
                var combo = Ui.Get<ComboBox>(f, "cbb_CrrClass");
                Assert.Equal(new[] { "car", "person" }, combo.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("car", combo.Text);
                var saved = JObject.Parse(File.ReadAllText(Path.Combine(dir, "config.json")));
                Assert.Equal(new[] { "car", "person" }, saved["ObjectClasses"].Select(c => (string)c["Name"]));
                Assert.Equal("Blue", (string)saved["ObjectClasses"][1]["Color"]);

                // Digits pick the current class; with Ctrl they give the selected object that class.
                Ui.Key(f, Keys.D2);
                Assert.Equal("person", combo.Text);
                var o = new ObjectROI { ClassName = "person" };
                FolderTests.Objects(f).Add(o);
                // Ui.Set writes the private field directly, making the new object the selected one
                // without a click.
                Ui.Set(f, "_crrObjROI", o);
                // Ctrl is recorded as held while OnKeyUp runs, so the object takes the first class
                // while the combo keeps "person".
                Ui.Key(f, Keys.D1, Keys.Control);
                Assert.Equal("car", o.ClassName);
                Assert.Equal("person", combo.Text);
            }
        });

        [Fact]
        public void TheExportFormatSwitchesTheViewsSelection() => Ui.Run(() =>
        {
            using (var f = Ui.NewMainForm())
            {
                var iv = Ui.Get<FastImageView>(f, "iv");
                var rectMode = Ui.Get<Control>(f, "cbb_RectMode");

                // YOLO_OBB keeps the view's rectangle selection and shows the rect mode combo;
                // YOLO_POSE turns selection off, hands mouse handling to the program and hides
                // that combo.
                Global.Settings.ExportFormat.Value = ExportFormatEnum.YOLO_OBB;
                Assert.Equal(FastImageView.SelectionMode.RECTREGION, iv.SelectionType);
                Assert.False(iv.UseCustomMouseEvent);
                Assert.True(rectMode.Visible);
                Assert.Equal("YOLO_OBB", Ui.Get<Control>(f, "lbl_Output").Text);

                Global.Settings.ExportFormat.Value = ExportFormatEnum.YOLO_POSE;
                Assert.Equal(FastImageView.SelectionMode.NONE, iv.SelectionType);
                Assert.True(iv.UseCustomMouseEvent);
                Assert.False(rectMode.Visible);
                Assert.True(Global.IsYoloSegPose);
            }
        });
    }
}
