// Stand-in for the geometry types of LotusAPI, the vendor's vision library (not served by any
// registry): points, vectors, integer rectangles and sizes, and rotated rectangles.
using System.Drawing;
using static System.Math;

namespace LotusAPI
{
    public struct Point2f
    {
        public float X;
        public float Y;

        public Point2f(float x, float y)
        {
            X = x;
            Y = y;
        }
        public static Point2f operator +(Point2f a, Point2f b) => new Point2f(a.X + b.X, a.Y + b.Y);
        public static Point2f operator -(Point2f a, Point2f b) => new Point2f(a.X - b.X, a.Y - b.Y);
        public static Point2f operator *(Point2f a, float k) => new Point2f(a.X * k, a.Y * k);
        public static Point2f operator /(Point2f a, float k) => new Point2f(a.X / k, a.Y / k);
        public static implicit operator Point2f(PointF p) => new Point2f(p.X, p.Y);
        public static implicit operator Point2f(Point p) => new Point2f(p.X, p.Y);
        public static implicit operator PointF(Point2f p) => new PointF(p.X, p.Y);

        public float Norm() => (float)Sqrt(X * X + Y * Y);
        public float Distance(Point2f p) => (this - p).Norm();
        public Point2d ToPoint2d() => new Point2d(X, Y);
        public Vector2d ToVector2d() => new Vector2d(X, Y);
        public override string ToString() => $"({X}, {Y})";
    }

    public struct Point2d
    {
        public double X;
        public double Y;

        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public struct Vector2d
    {
        public double X;
        public double Y;

        public Vector2d(double x, double y)
        {
            X = x;
            Y = y;
        }
        /// <summary>The vector scaled to length 1 (unchanged when it has no length).</summary>
        public Vector2d Unit
        {
            get
            {
                var n = Sqrt(X * X + Y * Y);
                return n > 0 ? new Vector2d(X / n, Y / n) : this;
            }
        }
    }

    public struct Size2i
    {
        public int Width;
        public int Height;

        public Size2i(int width, int height)
        {
            Width = width;
            Height = height;
        }
        public override string ToString() => $"{Width}x{Height}";
    }

    public struct Rect2i
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public int Area => Width * Height;
        public static explicit operator Rect2i(RectangleF r) => new Rect2i { X = (int)r.X, Y = (int)r.Y, Width = (int)r.Width, Height = (int)r.Height };
        public static implicit operator RectangleF(Rect2i r) => new RectangleF(r.X, r.Y, r.Width, r.Height);
    }

    /// <summary>
    /// A rectangle turned by Angle degrees about its Center. Width runs along the angle's
    /// direction, Height across it.
    /// </summary>
    public class RotatedRect
    {
        public Point2f Center { get; }
        public SizeF Size { get; }
        public float Angle { get; }
        public float Width => Size.Width;
        public float Height => Size.Height;
        public float Area => Width * Height;

        public RotatedRect(Point2f center, SizeF size, float angle)
        {
            Center = center;
            Size = size;
            Angle = angle;
        }
        /// <summary>The box whose axis runs from p1 to p2, reaching radius to each side of it.</summary>
        public RotatedRect(PointF p1, PointF p2, float radius)
            : this(((Point2f)p1 + p2) / 2,
                   new SizeF(((Point2f)p2).Distance(p1), 2 * radius),
                   (float)(Atan2(p2.Y - p1.Y, p2.X - p1.X) * 180 / PI))
        {
        }

        /// <summary>
        /// The corners in order: 0 and 3 at the start of the axis, 1 and 2 at its end, so the
        /// midpoint of 0-3 is the axis start and that of 1-2 the axis end.
        /// </summary>
        public Point2f[] GetCorners()
        {
            var a = Angle * PI / 180;
            var u = new Point2f((float)Cos(a), (float)Sin(a)) * (Width / 2);
            var n = new Point2f((float)-Sin(a), (float)Cos(a)) * (Height / 2);
            return new[] { Center - u - n, Center + u - n, Center + u + n, Center - u + n };
        }
        public bool Contains(Point2f p)
        {
            var a = Angle * PI / 180;
            var d = p - Center;
            var along = d.X * Cos(a) + d.Y * Sin(a);
            var across = -d.X * Sin(a) + d.Y * Cos(a);
            return Abs(along) <= Width / 2 && Abs(across) <= Height / 2;
        }
    }
}

namespace LotusAPI.Math
{
    public static class Utils
    {
        /// <summary>
        /// The rotation and translation (a 2x3 matrix) that carries point p0 onto p1 and turns
        /// the unit direction u0 onto u1.
        /// </summary>
        public static double[,] GetTransform(Point2d p0, Vector2d u0, Point2d p1, Vector2d u1)
        {
            var a = Atan2(u1.Y, u1.X) - Atan2(u0.Y, u0.X);
            double c = Cos(a), s = Sin(a);
            return new double[,]
            {
                { c, -s, p1.X - (c * p0.X - s * p0.Y) },
                { s, c, p1.Y - (s * p0.X + c * p0.Y) },
            };
        }
        public static Point2f[] TransformPoints(Point2f[] points, double[,] t)
        {
            var res = new Point2f[points.Length];
            for (int i = 0; i < points.Length; i++)
                res[i] = new Point2f(
                    (float)(t[0, 0] * points[i].X + t[0, 1] * points[i].Y + t[0, 2]),
                    (float)(t[1, 0] * points[i].X + t[1, 1] * points[i].Y + t[1, 2]));
            return res;
        }
    }
}
