/*
 * A dialog that batch-converts the images of one folder. The constructor prefills the folder and
 * source type from a sample path, and Browse can replace the folder. Convert reads each file with
 * the source extension and saves it beside the original with the target extension. A failing file
 * is logged and skipped; a failure before the loop, such as a missing folder, is logged once.
 */
using Abeo.Controls.Dialogs;
using LotusAPI;
using LotusAPI.MV;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Image = LotusAPI.MV.Image;

namespace VelleRo
{
    /// <summary>Writes every source file of a folder beside it in another image format.</summary>
    public partial class FormImageConverter : Form
    {
        public FormImageConverter(string firstImagePath)
        {
            InitializeComponent();
            // The entries are the enum names, so the text compared with ASD in the convert handler
            // always matches.
            cbb_Source.Items.AddRange(Enum.GetNames(typeof(SourceExtEnum)));
            cbb_Source.SelectedIndex = 0;
            cbb_Target.SelectedIndex = 0;
            if (firstImagePath != "")
            {
                tb_Dir.Text = Path.GetDirectoryName(firstImagePath);
                // For example "scan.bmp" gives "BMP", which is selected; "scan.jpeg" gives "JPEG",
                // which is not in the list, so the source stays at PNG.
                var ext = Path.GetExtension(firstImagePath).TrimStart('.').ToUpper();
                if (cbb_Source.Items.Contains(ext))
                    cbb_Source.SelectedItem = ext;
            }
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            var dir = DialogUtils.ShowFolderBrowserDialog("Source folder");
            // An empty result is taken as a canceled dialog, and the old folder is kept.
            if (dir != "")
                tb_Dir.Text = dir;
        }

        private void bt_Convert_Click(object sender, EventArgs e)
        {
            try
            {
                var dir = tb_Dir.Text.Trim();
                if (dir == "" || !Directory.Exists(dir))
                    throw new Exception("No folder: " + dir);
                var source = cbb_Source.Text;
                var target = "." + cbb_Target.Text.ToLower();
                var converted = 0;
                // Files that already have the target extension are dropped, so choosing PNG to PNG
                // converts 0 files.
                foreach (var file in Directory.GetFiles(dir, "*." + source.ToLower()).Where(x => Path.GetExtension(x).ToLower() != target))
                {
                    try
                    {
                        var img = source == SourceExtEnum.ASD.ToString() ? Pointcloud.ReadASD(file).ShadeImage : Image.FromFile(file);
                        // ChangeExtension keeps the folder and base name: "a.bmp" is saved as
                        // "a.png".
                        img.Save(Path.ChangeExtension(file, target));
                        converted++;
                    }
                    catch (Exception err)
                    {
                        Logger.Error(Path.GetFileName(file) + ": " + err.Message);
                    }
                }
                // The count includes only the files that were saved.
                Logger.Info($"Image converter: {converted} {source} files converted to {cbb_Target.Text}");
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
        }
    }
}
