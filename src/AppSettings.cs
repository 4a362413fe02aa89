/*
 * Defines the option enums, the class entry type and the settings object that the forms read. Each
 * setting is a Property wrapping a typed value with its default. ObjectClass pairs a class name
 * with the color its objects are drawn in.
 */
using LotusAPI.Settings;
using System.Collections.Generic;
using System.Drawing;

namespace VelleRo
{
    /// <summary>The order follows FormMain's export tables.</summary>
    public enum ExportFormatEnum { YOLO, YOLO_OBB, YOLO_SEG, YOLO_POSE, YOLO_SEG_POSE }

    /// <summary>YOLO model sizes n, s, m, l, x.</summary>
    public enum YOLOModelSizeEnum { NANO, SMALL, MEDIUM, LARGE, XLARGE }

    /// <summary>
    /// Its names fill the image converter's source list, and ASD files are read as point clouds
    /// whose shade image is written.
    /// </summary>
    public enum SourceExtEnum { PNG, BMP, JPG, ASD }

    public class ObjectClass
    {
        /// <summary>
        /// The name is also how the inference test matches a found object to its color.
        /// </summary>
        public string Name { get; set; } = "object";
        public Color Color { get; set; } = Color.Red;

        /// <summary>
        /// Returning the name makes any control that shows the object as text show its name.
        /// </summary>
        public override string ToString() => Name;
    }

    /// <summary>The program's settings; a folder keeps them in its config.json.</summary>
    public class AppSettings : SettingsBase
    {
        /// <summary>
        /// The list position is the model class number: the inference test names mask class 2 after
        /// the third entry. Colors are matched by name, so with duplicate names the first entry's
        /// color wins.
        /// </summary>
        public Property<List<ObjectClass>> ObjectClasses { get; } = new Property<List<ObjectClass>>(new List<ObjectClass>());
        public Property<ExportFormatEnum> ExportFormat { get; } = new Property<ExportFormatEnum>(ExportFormatEnum.YOLO);
        public Property<SourceExtEnum> SourceExt { get; } = new Property<SourceExtEnum>(SourceExtEnum.PNG);
        /// <summary>Shows scans by their normal map instead of their shade image.</summary>
        public Property<bool> ASDUseNormal { get; } = new Property<bool>(false);
        /// <summary>Polygon simplification tolerance in pixels.</summary>
        public Property<double> PolyEps { get; } = new Property<double>(1.5);
        public Property<double> TrainRatio { get; } = new Property<double>(0.8);
        public Property<YOLOModelSizeEnum> ModelSize { get; } = new Property<YOLOModelSizeEnum>(YOLOModelSizeEnum.NANO);
        public Property<int> Epoch { get; } = new Property<int>(100);
        public Property<bool> DataAugmentation { get; } = new Property<bool>(true);
        public Property<double> Scale { get; } = new Property<double>(0.5);
        public Property<double> Translate { get; } = new Property<double>(0.1);
        public Property<double> Degrees { get; } = new Property<double>(0.0);
        public Property<double> FlipUD { get; } = new Property<double>(0.0);
        public Property<double> FlipLR { get; } = new Property<double>(0.5);
        public Property<double> Mosaic { get; } = new Property<double>(1.0);
        public Property<double> Erasing { get; } = new Property<double>(0.4);
        public Property<double> HSV_H { get; } = new Property<double>(0.015);
        public Property<double> HSV_S { get; } = new Property<double>(0.7);
        public Property<double> HSV_V { get; } = new Property<double>(0.4);
        public Property<int> ServerPort { get; } = new Property<int>(8080);
    }
}
