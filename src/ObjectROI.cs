using LotusAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VelleRo
{
    /// <summary>How a label file stores its coordinates: in pixels, or as fractions of the image size.</summary>
    public enum ROIFormat { Absolute, Relative }

    /// <summary>
    /// One labelled object: its class, its box, and for the polygon formats its outline and
    /// keypoints. A rotated box keeps its four corners as the outline.
    /// </summary>
    public class ObjectROI
    {
        private List<Point2f> _keyPoints = new List<Point2f>();

        public string ClassName { get; set; } = "";
        [JsonConverter(typeof(BoxConverter))]
        public RectangleF ROI { get; set; }
        public List<Point2f> Contour { get; set; } = new List<Point2f>();
        public List<Point2f> KeyPoints
        {
            get => _keyPoints;
            set => _keyPoints = value ?? new List<Point2f>();
        }

        [JsonIgnore]
        public int ContourLength => Contour?.Count ?? 0;

        /// <summary>
        /// The rotated box of the four outline corners, its axis from the midpoint of corners 0-3
        /// to that of 1-2; an object without them gives its upright box.
        /// </summary>
        [JsonIgnore]
        public RotatedRect OBB => ContourLength < 4
            ? new RotatedRect(new Point2f(ROI.X + ROI.Width / 2, ROI.Y + ROI.Height / 2), ROI.Size, 0)
            : new RotatedRect((Contour[0] + Contour[3]) / 2, (Contour[1] + Contour[2]) / 2, Contour[3].Distance(Contour[0]) / 2);

        /// <summary>A thin box around the rotated box's axis, as the LINE and HEAD views draw it.</summary>
        [JsonIgnore]
        public RotatedRect LineOBB
        {
            get
            {
                var pts = OBB.GetCorners();
                return new RotatedRect((pts[0] + pts[3]) / 2, (pts[1] + pts[2]) / 2, 5);
            }
        }

        /// <summary>Sets the box to the bounds of the outline.</summary>
        public void CalcROI()
        {
            if (ContourLength == 0)
                return;
            ROI = RectangleF.FromLTRB(Contour.Min(p => p.X), Contour.Min(p => p.Y), Contour.Max(p => p.X), Contour.Max(p => p.Y));
        }

        public ObjectROI ToAbsolute(Size2i imageSize) => Scale(imageSize.Width, imageSize.Height);

        /// <summary>A copy with every coordinate multiplied by sx in x and sy in y.</summary>
        public ObjectROI Scale(float sx, float sy) => new ObjectROI
        {
            ClassName = ClassName,
            ROI = new RectangleF(ROI.X * sx, ROI.Y * sy, ROI.Width * sx, ROI.Height * sy),
            Contour = Contour?.Select(p => new Point2f(p.X * sx, p.Y * sy)).ToList(),
            KeyPoints = KeyPoints.Select(p => new Point2f(p.X * sx, p.Y * sy)).ToList(),
        };
    }

    /// <summary>Writes a box as its X, Y, Width and Height only.</summary>
    public class BoxConverter : JsonConverter<RectangleF>
    {
        public override void WriteJson(JsonWriter writer, RectangleF r, JsonSerializer serializer) =>
            serializer.Serialize(writer, new { r.X, r.Y, r.Width, r.Height });

        public override RectangleF ReadJson(JsonReader reader, Type objectType, RectangleF existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var o = JObject.Load(reader);
            return new RectangleF((float)o["X"], (float)o["Y"], (float)o["Width"], (float)o["Height"]);
        }
    }
}
