// Stand-in for the dialogs of LotusAPI, the vendor's vision library (not served by any registry):
// a help text window, an object editor (a PropertyGrid with OK/Cancel) and a modal progress window
// that runs a piece of work off the UI thread.
using LotusAPI.Settings;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LotusAPI.Controls.Dialogs
{
    public class FormHelpView : Form
    {
        public FormHelpView(string title, string text)
        {
            Text = title == "" ? "Help" : title;
            ClientSize = new Size(520, 480);
            StartPosition = FormStartPosition.CenterParent;
            var box = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Font = new Font("Consolas", 10F),
                BackColor = Color.FromArgb(0, 22, 33),
                ForeColor = Color.FromArgb(239, 231, 212),
                Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n"),
            };
            Controls.Add(box);
            Shown += (s, e) => box.Select(0, 0);
        }
        public static void Show(string title, string text) => new FormHelpView(title, text).Show();
    }

    public class FormObjectEditor : Form
    {
        public FormObjectEditor(object obj)
        {
            Text = "Settings";
            ClientSize = new Size(480, 600);
            StartPosition = FormStartPosition.CenterParent;
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = obj };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            bar.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(grid);
            Controls.Add(bar);
            AcceptButton = ok;
            CancelButton = cancel;
            // Cancel gives the settings back the values they had, raising their changes.
            var before = (obj as SettingsBase)?.ToJson();
            FormClosed += (s, e) =>
            {
                if (before == null || DialogResult == DialogResult.OK)
                    return;
                var now = ((SettingsBase)obj).ToJson();
                foreach (var p in ((SettingsBase)obj).Properties)
                    if (!JToken.DeepEquals(before[p.Name].Token, now[p.Name].Token))
                        p.Value = before[p.Name].Token.ToObject(p.Type);
            };
        }
    }

    public class FormWorkingProgress : Form
    {
        private FormWorkingProgress(string text)
        {
            Text = text;
            ClientSize = new Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill });
        }

        /// <summary>Runs the work on a worker thread behind a modal progress window; returns when it is done.</summary>
        public static void DoWork(string text, Action work)
        {
            using (var f = new FormWorkingProgress(text))
            {
                f.Shown += async (s, e) =>
                {
                    try
                    {
                        await Task.Run(work);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message);
                    }
                    f.Close();
                };
                f.ShowDialog();
            }
        }
    }
}
