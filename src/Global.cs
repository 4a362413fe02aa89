using LotusAPI.Settings;

namespace VelleRo
{
    public static class Global
    {
        public static AppSettings Settings { get; set; } = new AppSettings();

        private static ExportFormatEnum Format => (ExportFormatEnum)Settings.ExportFormat;
        public static bool IsYoloSeg => Format == ExportFormatEnum.YOLO_SEG;
        /// <summary>Both pose formats label polygons with keypoints.</summary>
        public static bool IsYoloSegPose => Format == ExportFormatEnum.YOLO_POSE || Format == ExportFormatEnum.YOLO_SEG_POSE;
        public static bool IsYoloOBB => Format == ExportFormatEnum.YOLO_OBB;
        public static bool IsASD => (SourceExtEnum)Settings.SourceExt == SourceExtEnum.ASD;
        public static bool ASDUseNormal => (bool)Settings.ASDUseNormal;

        /// <summary>The file pattern of a source extension, e.g. "*.png".</summary>
        public static string GetExt(Property<SourceExtEnum> ext) => "*." + ((SourceExtEnum)ext).ToString().ToLower();
    }
}
