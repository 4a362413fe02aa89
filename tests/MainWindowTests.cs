/*
 * Checks the main form as it comes up: menu titles once the access-key ampersands are removed,
 * YOLO as the output label, rectangle selection on the image view without custom mouse events, and
 * EQUALIZE processing. The log is expected to mention initialized only after Ui.Pump(300) has run,
 * and the Log menu item then hides it.
 */
using LotusAPI.Controls;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelleRo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowComesUpWithItsControlsAndDefaults() => Ui.Run(() =>
        {
            using (var f = Ui.NewMainForm())
            {
                Assert.Equal(new[] { "File", "View", "Edit", "Tools", "Help" }, f.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")));
                Assert.Equal("YOLO", Ui.Get<Control>(f, "lbl_Output").Text);
                var iv = Ui.Get<FastImageView>(f, "iv");
                Assert.Equal(FastImageView.SelectionMode.RECTANGLE, iv.SelectionType);
                Assert.False(iv.UseCustomMouseEvent);
                Assert.Equal("EQUALIZE", Ui.Get<ComboBox>(f, "cbb_Processing").Text);
                var log = Ui.Get<LogView>(f, "logView1");
                Ui.Pump(300);
                Assert.Contains("initialized", log.Text);

                Ui.Get<ToolStripMenuItem>(f, "logToolStripMenuItem").PerformClick();
                Assert.False(log.Visible);
            }
        });
    }
}
