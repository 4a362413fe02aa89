/*
 * Writes label files for three images, one of them not valid JSON, and checks that the refresh
 * button counts labels only for the configured classes, in their configured order.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class StatTests
    {
        [Fact]
        public void TheRefreshButtonCountsLabelsPerConfiguredClass() => Ui.Run(() =>
        {
            var dir = Data.Folder("1.png", "2.png", "3.png");
            // Builds a label file body such as {"ROIs":[{"ClassName":"car"}]} from the given class
            // names.
            string Rois(params string[] classes) => "{\"ROIs\":[" + string.Join(",", classes.Select(c => "{\"ClassName\":\"" + c + "\"}")) + "]}";
            File.WriteAllText(Path.Combine(dir, "1.json"), Rois("car", "car", "person"));
            File.WriteAllText(Path.Combine(dir, "2.json"), Rois("car", "truck"));
            File.WriteAllText(Path.Combine(dir, "3.json"), "not json");
            using (var f = Ui.NewMainForm())
            {
                SettingsTests.SetClasses("car", "person", "bike");
                FolderTests.Open(f, dir);
                Ui.Get<Button>(f, "flatButton2").PerformClick();
                Ui.Pump(500);
                var dt = (DataTable)Ui.Get<Abeo.Controls.AdvancedDataGrid>(f, "dgv_Stat").DataSource;
                // The truck label and the unreadable 3.json add no row or count, and bike still
                // gets a row with zero.
                Assert.Equal(new[] { "car:3", "person:1", "bike:0" }, dt.Rows.Cast<DataRow>().Select(r => r["CLASS"] + ":" + r["COUNT"]));
            }
        });
    }
}
