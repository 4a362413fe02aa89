// Stand-in for the machine-vision part of LotusAPI, the vendor's vision library (not served by any
// registry): images on System.Drawing, point-cloud scans and polygon utilities.
//
// ASD scans: the vendor's format belongs to its 3D cameras and is not available, so this stand-in
// reads a plain layout of its own: width and height as 32-bit little-endian integers, then
// width*height 32-bit little-endian floats of depth, row by row. The normal of each point comes
// from its neighbours' depths (one pixel apart); the shade image is that normal lit from the
// viewing direction.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using static System.Math;

namespace LotusAPI.MV
{
    /// <summary>A 24-bit BGR image.</summary>
    public class Image
    {
        public Bitmap Bitmap { get; }

        public Image(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }
        public static Image FromFile(string path)
        {
            using (var src = new Bitmap(path))
                return new Image(To24bpp(src));
        }
        public bool IsEmpty => Bitmap == null || Bitmap.Width == 0 || Bitmap.Height == 0;
        public Size2i Resolution => new Size2i(Bitmap.Width, Bitmap.Height);

        /// <summary>A copy whose every channel is spread over 0..255 by histogram equalisation.</summary>
        public Image Equalize()
        {
            var px = GetBytes(out int stride);
            int w = Bitmap.Width, h = Bitmap.Height;
            for (int ch = 0; ch < 3; ch++)
            {
                var hist = new int[256];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        hist[px[y * stride + x * 3 + ch]]++;
                var lut = new byte[256];
                int cdf = 0, cdfMin = -1, total = w * h;
                for (int v = 0; v < 256; v++)
                {
                    cdf += hist[v];
                    if (cdfMin < 0 && cdf > 0)
                        cdfMin = cdf;
                    lut[v] = total == cdfMin ? (byte)v : (byte)Round(255.0 * (cdf - cdfMin) / (total - cdfMin));
                }
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        px[y * stride + x * 3 + ch] = lut[px[y * stride + x * 3 + ch]];
            }
            return FromBytes(w, h, px, stride);
        }

        /// <summary>Saves in the format of the path's extension (PNG, BMP or JPG; PNG otherwise).</summary>
        public void Save(string path)
        {
            var ext = Path.GetExtension(path).ToLower();
            var fmt = ext == ".bmp" ? ImageFormat.Bmp : ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ImageFormat.Png;
            Bitmap.Save(path, fmt);
        }

        /// <summary>The pixels as BGR bytes, rows stride bytes apart.</summary>
        public byte[] GetBytes(out int stride)
        {
            var data = Bitmap.LockBits(new Rectangle(0, 0, Bitmap.Width, Bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            stride = data.Stride;
            var px = new byte[stride * Bitmap.Height];
            Marshal.Copy(data.Scan0, px, 0, px.Length);
            Bitmap.UnlockBits(data);
            return px;
        }
        public static Image FromBytes(int width, int height, byte[] px, int stride)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            var data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(px, y * stride, data.Scan0 + y * data.Stride, width * 3);
            bmp.UnlockBits(data);
            return new Image(bmp);
        }
        private static Bitmap To24bpp(Bitmap src)
        {
            var bmp = new Bitmap(src.Width, src.Height, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(bmp))
                g.DrawImage(src, new Rectangle(0, 0, src.Width, src.Height));
            return bmp;
        }
    }

    /// <summary>A matrix of 3-channel floats, row by row.</summary>
    public class Mat
    {
        public int Width { get; }
        public int Height { get; }
        public float[] Data { get; }

        public Mat(int width, int height)
        {
            Width = width;
            Height = height;
            Data = new float[width * height * 3];
        }
        /// <summary>Maps each channel from -1..1 to 0..255, channel 0 to blue.</summary>
        public Image ToBGR()
        {
            int stride = Width * 3;
            var px = new byte[stride * Height];
            for (int i = 0; i < px.Length; i++)
                px[i] = (byte)(float.IsNaN(Data[i]) ? 0 : Max(0, Min(255, Round((Data[i] + 1) * 127.5))));
            return Image.FromBytes(Width, Height, px, stride);
        }
    }

    public class Pointcloud
    {
        public Mat NormalMat { get; private set; }
        public Image ShadeImage { get; private set; }

        public static Pointcloud ReadASD(string path)
        {
            using (var r = new BinaryReader(File.OpenRead(path)))
            {
                int w = r.ReadInt32(), h = r.ReadInt32();
                if (w <= 0 || h <= 0)
                    throw new InvalidDataException("Bad ASD size: " + path);
                var z = new float[w * h];
                for (int i = 0; i < z.Length; i++)
                    z[i] = r.ReadSingle();

                var normals = new Mat(w, h);
                var shade = new byte[w * h * 3];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        // Central differences (one-sided at the borders) give the slope in x and y.
                        int x0 = Max(x - 1, 0), x1 = Min(x + 1, w - 1), y0 = Max(y - 1, 0), y1 = Min(y + 1, h - 1);
                        double dx = x1 > x0 ? (z[y * w + x1] - z[y * w + x0]) / (x1 - x0) : 0;
                        double dy = y1 > y0 ? (z[y1 * w + x] - z[y0 * w + x]) / (y1 - y0) : 0;
                        double len = Sqrt(dx * dx + dy * dy + 1);
                        int i = (y * w + x) * 3;
                        normals.Data[i] = (float)(-dx / len);
                        normals.Data[i + 1] = (float)(-dy / len);
                        normals.Data[i + 2] = (float)(1 / len);
                        var grey = double.IsNaN(len) ? (byte)0 : (byte)Round(255 / len);
                        shade[i] = shade[i + 1] = shade[i + 2] = grey;
                    }
                return new Pointcloud { NormalMat = normals, ShadeImage = Image.FromBytes(w, h, shade, w * 3) };
            }
        }
    }

    public static class Utils
    {
        /// <summary>Douglas-Peucker: drops the vertices that lie within eps of the simplified outline.</summary>
        public static Point2f[] ApproxPolyDP(Point2f[] points, double eps, bool closed)
        {
            int n = points.Length;
            if (n < 3)
                return (Point2f[])points.Clone();
            var res = new List<Point2f>();
            if (!closed)
            {
                Simplify(points, 0, n - 1, eps, res);
                res.Add(points[n - 1]);
                return res.ToArray();
            }
            // A closed outline is cut at vertex 0 and at the vertex farthest from it; both halves
            // are simplified as open chains.
            int far = 0;
            for (int i = 1; i < n; i++)
                if (points[i].Distance(points[0]) > points[far].Distance(points[0]))
                    far = i;
            var ring = new Point2f[n + 1];
            points.CopyTo(ring, 0);
            ring[n] = points[0];
            Simplify(ring, 0, far, eps, res);
            Simplify(ring, far, n, eps, res);
            return res.ToArray();
        }

        // Adds the kept vertices of points[a..b), a included and b left out.
        private static void Simplify(Point2f[] p, int a, int b, double eps, List<Point2f> res)
        {
            int idx = -1;
            double dmax = 0;
            for (int i = a + 1; i < b; i++)
            {
                var d = SegmentDistance(p[i], p[a], p[b]);
                if (d > dmax)
                {
                    dmax = d;
                    idx = i;
                }
            }
            if (idx >= 0 && dmax > eps)
            {
                Simplify(p, a, idx, eps, res);
                Simplify(p, idx, b, eps, res);
            }
            else
                res.Add(p[a]);
        }

        /// <summary>Signed distance from p to the polygon's outline: positive inside, negative outside.</summary>
        public static double PointPolygonTest(Point2f[] points, Point2f p)
        {
            if (points.Length == 0)
                return double.MinValue;
            double dmin = double.MaxValue;
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                dmin = Min(dmin, SegmentDistance(p, points[j], points[i]));
                if ((points[i].Y > p.Y) != (points[j].Y > p.Y) &&
                    p.X < (points[j].X - points[i].X) * (p.Y - points[i].Y) / (points[j].Y - points[i].Y) + points[i].X)
                    inside = !inside;
            }
            return inside ? dmin : -dmin;
        }

        private static double SegmentDistance(Point2f p, Point2f a, Point2f b)
        {
            var ab = b - a;
            double len2 = ab.X * ab.X + ab.Y * ab.Y;
            double t = len2 == 0 ? 0 : Max(0, Min(1, ((p.X - a.X) * ab.X + (p.Y - a.Y) * ab.Y) / len2));
            return p.Distance(a + ab * (float)t);
        }
    }
}
