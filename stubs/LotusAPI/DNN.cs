// Stand-in for YoloV8SegClient of LotusAPI, the vendor's vision library (not served by any
// registry), a client of the vendor's YOLOv8 segmentation model server, which runs a trained
// network that cannot be had here. This stand-in is no network: like a segmentation head it works
// at a quarter of the input size, takes the pixels brighter than the image's mean grey, and gives
// one mask per bright region (of at least 4 pixels there), outlined by its convex hull, class 0.
// It has no scores, so the confidence threshold lets every region pass.
using LotusAPI.MV;
using System.Collections.Generic;
using System.Linq;

namespace LotusAPI.DNN
{
    public class YoloV8SegClient
    {
        public class Mask
        {
            public List<Point2f> Contour { get; set; }
            public int Class { get; set; }
        }

        public class Result
        {
            public Size2i InputShape { get; set; }
            public Size2i OutputShape { get; set; }
            public List<Mask> Masks { get; } = new List<Mask>();
        }

        public string Name { get; }

        public YoloV8SegClient(string name)
        {
            Name = name;
        }

        public Result Predict(Image img, double confidence)
        {
            int w = img.Resolution.Width, h = img.Resolution.Height;
            int ow = System.Math.Max(1, w / 4), oh = System.Math.Max(1, h / 4);
            var res = new Result { InputShape = img.Resolution, OutputShape = new Size2i(ow, oh) };

            // Grey level of each output cell: the mean of the input pixels it covers.
            var px = img.GetBytes(out int stride);
            var grey = new double[ow * oh];
            var count = new int[ow * oh];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int i = System.Math.Min(y * oh / h, oh - 1) * ow + System.Math.Min(x * ow / w, ow - 1), p = y * stride + x * 3;
                    grey[i] += (px[p] + px[p + 1] + px[p + 2]) / 3.0;
                    count[i]++;
                }
            for (int i = 0; i < grey.Length; i++)
                grey[i] /= count[i];
            var mean = grey.Average();

            // Regions of 4-connected bright cells.
            var seen = new bool[grey.Length];
            for (int start = 0; start < grey.Length; start++)
            {
                if (seen[start] || grey[start] <= mean)
                    continue;
                var corners = new List<Point2f>();
                var stack = new Stack<int>();
                stack.Push(start);
                seen[start] = true;
                while (stack.Count > 0)
                {
                    int i = stack.Pop(), x = i % ow, y = i / ow;
                    corners.AddRange(new[] { new Point2f(x, y), new Point2f(x + 1, y), new Point2f(x, y + 1), new Point2f(x + 1, y + 1) });
                    foreach (var n in new[] { x > 0 ? i - 1 : -1, x < ow - 1 ? i + 1 : -1, y > 0 ? i - ow : -1, y < oh - 1 ? i + ow : -1 })
                        if (n >= 0 && !seen[n] && grey[n] > mean)
                        {
                            seen[n] = true;
                            stack.Push(n);
                        }
                }
                if (corners.Count >= 16)
                    res.Masks.Add(new Mask { Contour = ConvexHull(corners), Class = 0 });
            }
            return res;
        }

        // Andrew's monotone chain.
        private static List<Point2f> ConvexHull(List<Point2f> pts)
        {
            var p = pts.Distinct().OrderBy(a => a.X).ThenBy(a => a.Y).ToList();
            var hull = new List<Point2f>();
            for (int pass = 0; pass < 2; pass++)
            {
                int start = hull.Count;
                foreach (var q in p)
                {
                    while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], q) <= 0)
                        hull.RemoveAt(hull.Count - 1);
                    hull.Add(q);
                }
                hull.RemoveAt(hull.Count - 1);
                p.Reverse();
            }
            return hull;
        }
        private static float Cross(Point2f o, Point2f a, Point2f b) => (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
    }
}
