using LotusAPI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Image = LotusAPI.MV.Image;

namespace VelleRo
{
    public static class Utils
    {
        /// <summary>The label file beside an image: the same name with .json ("" for no image).</summary>
        public static string JsonAnnotationPath(string imgPath) => imgPath == "" ? "" : Path.ChangeExtension(imgPath, ".json");

        /// <summary>The YOLO label file of an image: the same name with .txt.</summary>
        public static string YOLOAnnotationPath(string imgPath) => Path.ChangeExtension(imgPath, ".txt");

        /// <summary>
        /// Writes the labels beside the image as fractions of its size, so that the export, which
        /// has no image size, can write them as they are.
        /// </summary>
        public static void SaveAnnotation(string imgPath, Image img, List<ObjectROI> rois)
        {
            if (img == null || img.IsEmpty)
                return;
            var size = img.Resolution;
            Json.WriteToFile(JsonAnnotationPath(imgPath), Json.FromObject(new
            {
                ROIFormat = ROIFormat.Relative.ToString(),
                ImageSize = size,
                ROIs = rois.Select(r => r.Scale(1f / size.Width, 1f / size.Height)),
            }));
        }

        /// <summary>
        /// Writes a YOLO label file from relative labels: one line per object of a configured
        /// class, its class index then the values of the export format.
        /// </summary>
        public static void ExportAnnotation(string labelPath, List<ObjectROI> rois)
        {
            var classes = (List<ObjectClass>)Global.Settings.ObjectClasses;
            var format = (ExportFormatEnum)Global.Settings.ExportFormat;
            var sb = new StringBuilder();
            foreach (var o in rois ?? new List<ObjectROI>())
            {
                var id = classes.FindIndex(c => c.Name == o.ClassName);
                if (id < 0)
                    continue;
                IEnumerable<Point2f> pts;
                if (format == ExportFormatEnum.YOLO_OBB)
                    pts = o.ContourLength >= 4 ? o.Contour.Take(4) : o.OBB.GetCorners();
                else if (format == ExportFormatEnum.YOLO_SEG)
                    pts = o.ContourLength > 0 ? o.Contour : o.OBB.GetCorners();
                else
                {
                    o.CalcROI();
                    var box = new[] { new Point2f(o.ROI.X + o.ROI.Width / 2, o.ROI.Y + o.ROI.Height / 2), new Point2f(o.ROI.Width, o.ROI.Height) };
                    pts = format == ExportFormatEnum.YOLO ? box : box.Concat(o.KeyPoints);
                }
                sb.Append(id);
                foreach (var p in pts)
                    sb.Append(' ').Append(Fraction(p.X)).Append(' ').Append(Fraction(p.Y));
                sb.AppendLine();
            }
            File.WriteAllText(labelPath, sb.ToString());
        }

        private static string Fraction(float v) => Math.Max(0, Math.Min(1, v)).ToString("0.######", CultureInfo.InvariantCulture);
    }
}
