// Stand-in for Abeo.Controls.Dialogs of the vendor's flat-styled WinForms control library (not
// served by any registry): the folder question (a small dialog with a path box) and the info message.
using System.Drawing;
using System.Windows.Forms;

namespace Abeo.Controls.Dialogs
{
    public static class DialogUtils
    {
        /// <summary>Asks for a folder path; "" when cancelled or left empty.</summary>
        public static string ShowFolderBrowserDialog(string title)
        {
            var box = new TextBox { Width = 460 };
            return Ask(title, "Folder:", box) == DialogResult.OK ? box.Text.Trim() : "";
        }

        public static void ShowInfoMsg(string msg) => Ask("Info", msg, null);

        private static DialogResult Ask(string title, string text, TextBox box)
        {
            using (var f = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BackColor = Color.FromArgb(0, 22, 33), ForeColor = Color.FromArgb(239, 231, 212) })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                panel.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(480, 0) });
                if (box != null)
                    panel.Controls.Add(box);
                var buttons = new FlowLayoutPanel { AutoSize = true };
                var ok = new FlatButton { Text = "OK", DialogResult = DialogResult.OK, FlatStyle = FlatStyle.Flat };
                buttons.Controls.Add(ok);
                f.AcceptButton = ok;
                if (box != null)
                {
                    var cancel = new FlatButton { Text = "Cancel", DialogResult = DialogResult.Cancel, FlatStyle = FlatStyle.Flat };
                    buttons.Controls.Add(cancel);
                    f.CancelButton = cancel;
                }
                panel.Controls.Add(buttons);
                f.Controls.Add(panel);
                return f.ShowDialog();
            }
        }
    }
}
