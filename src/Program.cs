using Abeo.Controls.Common;
using System;
using System.Windows.Forms;

namespace VelleRo
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm());
        }

        public static FormMain CreateMainForm()
        {
            var form = new FormMain();
            // Mono's professional renderer keeps its own colours whatever table it is given, and a
            // menu's drop-downs keep the renderer they were made with, so the menus are given one
            // that paints with the dark table.
            var renderer = new ColorTableRenderer(new MyColorTable());
            form.MainMenuStrip.Renderer = renderer;
            foreach (ToolStripMenuItem item in form.MainMenuStrip.Items)
                item.DropDown.Renderer = renderer;
            return form;
        }
    }
}
