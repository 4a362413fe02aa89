/*
 * Runs one image through the segmentation client and turns each returned mask into a named contour
 * stored in _found. The view's post-render handler then draws those contours every time the view
 * repaints. Names and colors come from the shared class list, so its order must follow the model's
 * class numbers.
 */
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.DNN;
using LotusAPI.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Image = LotusAPI.MV.Image;

namespace VelleRo
{
    /// <summary>Runs the segmentation model on an image and draws the objects it finds.</summary>
    public partial class FormInferenceTest : Form
    {
        private readonly List<ObjectClass> _classes;
        private readonly YoloV8SegClient _segClient = new YoloV8SegClient("YoloV8SegClient");
        /// <summary>
        /// It starts empty so nothing is drawn before the first run, and each successful run
        /// replaces it whole; a failed run keeps the previous results.
        /// </summary>
        private List<ObjectROI> _found = new List<ObjectROI>();

        public FormInferenceTest(Property<List<ObjectClass>> classes)
        {
            InitializeComponent();
            _classes = (List<ObjectClass>)classes;
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Images|*.png;*.bmp;*.jpg;*.jpeg|All files|*.*" })
                if (dlg.ShowDialog() == DialogResult.OK)
                    tb_Path.Text = dlg.FileName;
        }

        private void bt_Run_Click(object sender, EventArgs e)
        {
            try
            {
                var img = Image.FromFile(tb_Path.Text.Trim());
                var r = _segClient.Predict(img, 0.6);
                // Mask contours come in the model's output resolution and are scaled back to
                // input pixels, as the Assist button does.
                var sclx = (float)r.InputShape.Width / r.OutputShape.Width;
                // For example, a 640x480 input with a 160x120 output gives a scale of 4, so the
                // point (10, 20) becomes (40, 80).
                var scly = (float)r.InputShape.Height / r.OutputShape.Height;
                // A class number beyond the list gives a name such as "3", and that object is then
                // drawn in white.
                _found = r.Masks.Select(mask => new ObjectROI
                {
                    Contour = mask.Contour.Select(p => new Point2f(p.X * sclx, p.Y * scly)).ToList(),
                    ClassName = _classes.ElementAtOrDefault(mask.Class)?.Name ?? mask.Class.ToString(),
                }).ToList();
                lbl_Result.Text = _found.Count + " object(s)";
                Logger.Info($"Inference test: {_found.Count} object(s) in {tb_Path.Text}");
                // The image is set after _found, so the repaint uses the new contours.
                iv.SetImage(img);
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
        }

        private void iv_PostRenderDrawEvent(FastImageView c)
        {
            // The label is placed at Contour[0], and the filter drops objects whose ContourLength
            // is zero.
            foreach (var o in _found.Where(x => x.ContourLength > 0))
            {
                var color = _classes.Find(x => x.Name == o.ClassName)?.Color ?? Color.White;
                c.DrawPolygon(o.Contour.ToArray(), color, 2);
                c.DrawShadowText(o.ClassName, o.Contour[0].X, o.Contour[0].Y, color, "Consolas", 12);
            }
        }
    }
}
