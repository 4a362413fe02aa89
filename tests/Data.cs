/*
 * Makes a fresh folder under the temp directory and writes each named image into it: an 80 by 60
 * black bitmap with a 20 by 20 white square at (20, 20). With no names, it gives an empty folder.
 */
using System;
using System.Drawing;
using System.IO;

namespace VelleRo.Tests
{
    /// <summary>Folders of images made for a test.</summary>
    public static class Data
    {
        public static string Folder(params string[] images)
        {
            var dir = Path.Combine(Path.GetTempPath(), "vellero-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            foreach (var name in images)
                using (var b = new Bitmap(80, 60))
                {
                    using (var g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.Black);
                        g.FillRectangle(Brushes.White, 20, 20, 20, 20);
                    }
                    b.Save(Path.Combine(dir, name));
                }
            return dir;
        }
    }
}
