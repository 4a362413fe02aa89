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
                Assert.Equal(dir, folder);
                Assert.Equal("BMP", source);
                var pngs = Directory.GetFiles(dir, "*.png").Select(Path.GetFileName).OrderBy(n => n);
                Assert.Equal(new[] { "1.png", "2.png", "3.png" }, pngs);
                using (var png = new Bitmap(Path.Combine(dir, "3.png")))
                    Assert.Equal(new Size(80, 60), png.Size);
            }
        });
    }
}
