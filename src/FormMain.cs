/*
 * Lists the images of a chosen folder, shows one at a time, and lets the user mark objects as
 * plain boxes, rotated boxes, or polygon contours with keypoints, depending on the export format
 * in Global.Settings. The image-view mouse handlers and the key handler build the shape in
 * progress in _crrROI, _crrRRect, _crrContour and _crrKeyPoints. The A key turns that shape into
 * an ObjectROI in _objROIs, and iv_PostRenderDrawEvent redraws both on every frame. Changing the
 * selection in the file list calls Save first, so the outgoing image's list is written under
 * _crrPath before the next image and its JSON are loaded. The export menu writes a YOLO dataset
 * folder with train/val splits, a dataset YAML and two Python scripts built from the current
 * settings.
 */
using Abeo.Controls;
using Abeo.Controls.Common;
using Abeo.Controls.Dialogs;
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Controls.Dialogs;
using LotusAPI.DNN;
using LotusAPI.Math;
using LotusAPI.MV;
using LotusAPI.Settings;
using LotusAPI.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Image = LotusAPI.MV.Image;

namespace VelleRo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Image on screen and handed to Save; it holds the equalized copy when the processing
        /// combo is set to EQUALIZE.
        /// </summary>
        private Image _img = null;

        private enum MouseState
        {
            None,
            ROISelect,
            PathSelect
        };

        /// <summary>
        /// Drag state for the contour editor. The DRAG_* values are set on a Ctrl+left press near a
        /// point and cleared on mouse-up. MERGED_POINT stops a drag after its point has been merged
        /// away. REF_VECTOR and MODEL_CLONE carry the clone workflow across mouse-up.
        /// </summary>
        private enum MouseMode
        {
            NONE,
            DRAG_SELECTED_CONTOUR_POINT,
            DRAG_SELECTED_KEYPOINT,
            DRAG_NEW_CONTOUR_POINT,
            DRAG_NEW_KEYPOINT,
            MERGED_POINT,
            REF_VECTOR,
            MODEL_CLONE,
        }


        /// <summary>
        /// Box being drawn in plain-box mode; a default Rect2i (zero area) means none, and the
        /// render skips it below 256 pixels of area.
        /// </summary>
        private Rect2i _crrROI;
        /// <summary>
        /// Rotated box being drawn in OBB mode; null means none, which is what ClearROISelection
        /// sets.
        /// </summary>
        private RotatedRect _crrRRect;


        /// <summary>
        /// Mouse position at the previous move (or at the press), so each MouseMove adds only the
        /// delta since the last event to the dragged point.
        /// </summary>
        Point2f _p0 = new Point2f();
        /// <summary>
        /// Start and end of the clone vector dragged in MODEL_CLONE mode; both reset to the origin
        /// when the selection is cleared.
        /// </summary>
        Point2f _mp0 = new Point2f();
        Point2f _mp1 = new Point2f();

        List<Point2f> _p1s = new List<Point2f>();

        private readonly object _roi_lock = new object();
        /// <summary>
        /// Contour vertices placed by left clicks in seg modes, in click order; the A key
        /// simplifies them into a new ObjectROI.
        /// </summary>
        private List<Point2f> _crrContour = new List<Point2f>();
        /// <summary>
        /// Keypoints placed by Shift+click in seg-pose mode when no ROI is selected; their order is
        /// their index, drawn next to each point.
        /// </summary>
        private List<Point2f> _crrKeyPoints = new List<Point2f>();
        /// <summary>
        /// Full paths of the listed files, kept index-aligned with lbFiles.Items so SelectedIndex
        /// can index both. Null until a folder is opened.
        /// </summary>
        private string[] _paths = null;
        private string _dir = "";
        /// <summary>
        /// Path whose annotations Save writes. Empty means nothing is loaded, and Save does
        /// nothing.
        /// </summary>
        private string _crrPath = "";
        /// <summary>
        /// ROI chosen as the clone template by SelectCloneModel; null outside clone mode.
        /// </summary>
        private ObjectROI _modelROI = null;
        /// <summary>
        /// Stack of ROIs removed with D/Delete; U pops the most recent one. It is cleared on E/Q
        /// navigation, so an undo only restores into the image it came from.
        /// </summary>
        private List<ObjectROI> _undoDelete = new List<ObjectROI>();

        /// <summary>
        /// Annotations of the current image. LoadAnnotation replaces the list instance and Save
        /// writes it out.
        /// </summary>
        private List<ObjectROI> _objROIs = new List<ObjectROI>();
        /// <summary>
        /// ROI picked with a middle click, which edits and hotkeys act on; null means nothing is
        /// selected.
        /// </summary>
        private ObjectROI _crrObjROI = new ObjectROI();

        
        private YoloV8SegClient _segClient = new YoloV8SegClient("YoloV8SegClient");

        /// <summary>
        /// Radius-free state value set to None here.
        /// </summary>
        private MouseState _ms = MouseState.None;
        private Point2f _modelP0;
        private Point2f _modelP1;

        /// <summary>
        /// Index of the point being dragged in the list chosen by _mouse_mode; -1 when no drag is
        /// active.
        /// </summary>
        private int _point_id = -1;
        private MouseMode _mouse_mode = MouseMode.NONE;
        /// <summary>
        /// Order matters here: the designer controls must exist before the renderer, logger and
        /// combo defaults are applied, and Library.Initialize runs before any LotusAPI image work.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            menuStrip1.Renderer = new ToolStripProfessionalRenderer(new MyColorTable());
            Logger.Add(new LogViewLogger(logView1));
            Library.Initialize();

            // Defaults: EQUALIZE processing, ALL classes shown, RECT drawing for rotated boxes.
            cbb_Processing.SelectedIndex = 1;
            cbb_ViewMode.SelectedIndex = 0;
            cbb_RectMode.SelectedIndex = 0;

            // The post-render handler reads these combos on every draw, so a redraw is all that a
            // change of selection needs.
            cbb_RectMode.SelectedIndexChanged += (s, e) =>
            {
                iv.Refresh();
            };
            cbb_ViewMode.SelectedIndexChanged += (s, e) =>
            {
                iv.Refresh();
            };
            cbb_CrrClass.SelectedIndexChanged += (s, e) =>
            {
                iv.Refresh();
            };

            Global.Settings.PropertyChangedEvent += Settings_PropertyChangedEvent;

            // Owner-draws each class entry as a colour swatch plus its name. The items are
            // ObjectClass objects, so any other item type draws nothing.
            cbb_CrrClass.DrawItemEvent += delegate (object s, DrawItemEventArgs e)
            {
                var g = e.Graphics;
                var o = s as FlatComboBox;
                if (o == null) return;

                // A negative Index is the closed box's own area, which shows the current selection
                // and gets no item background.
                var index = e.Index < 0 ? o.SelectedIndex : e.Index;
                if (index < 0)
                    return;
                var c = o.Items[index] as ObjectClass;
                if (c == null)
                    return;

                using (StringFormat fmt = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
                {
                    using (SolidBrush br = new SolidBrush(c.Color))
                    {
                        // The swatch is a square inset 3 px from the item's top-left corner. For a
                        // 26 px high item it is 20x20 at (3,3), and the name starts at x = 26.
                        Rectangle brect = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 3, e.Bounds.Height - 6, e.Bounds.Height - 6);
                        if (e.Index >= 0)
                            e.DrawBackground();
                        g.FillRectangle(br, brect);
                        g.DrawRectangle(Pens.Black, brect);
                        g.DrawString(c.Name, e.Font, Brushes.White, new Rectangle(e.Bounds.X + e.Bounds.Height, e.Bounds.Y, e.Bounds.Width - e.Bounds.Height, e.Bounds.Height), fmt);
                    }
                }


                e.DrawFocusRectangle();
            };
        }
        /// <summary>
        /// Refills the class combo from the settings list in the same order, so combo index i is
        /// settings class i; SelectedClass and SetClass rely on this.
        /// </summary>
        void SetupObjClassList() {
            // setup current class list
            cbb_CrrClass.Items.Clear();
            // The combo holds the ObjectClass instances themselves, which is what the DrawItem
            // handler casts back to.
            var classes = Global.Settings.ObjectClasses.Value as List<ObjectClass>;
            cbb_CrrClass.Items.AddRange(classes.ToArray());
            if (cbb_CrrClass.Items.Count > 0)
                cbb_CrrClass.SelectedIndex = 0;

            // setup export data format
            lbl_Output.Text = Global.Settings.ExportFormat.Value.ToString();
        }
        /// <summary>
        /// The class list is rebuilt only when ObjectClasses itself changes, so other setting edits
        /// keep the chosen class. The view setup is reapplied for every change, since the export
        /// format drives the selection tool.
        /// </summary>
        void Settings_PropertyChangedEvent(object sender, Property e)
        {
            if (e.Name == Global.Settings.ObjectClasses.Name)
            {
                SetupObjClassList();
            }
            SetupImageView();
        }


        /// <summary>
        /// Chooses how the image view takes input from the export format. YOLO uses the view's
        /// rectangle selection (ROISelectedEvent). YOLO_OBB uses its rect-region selection
        /// (RectRegionSelectedEvent) and shows the rect-mode combo. Other formats turn the built-in
        /// selection off and set UseCustomMouseEvent to true, leaving the iv_Mouse* handlers to
        /// build contours.
        /// </summary>
        private void SetupImageView() {
            iv.SelectionType = FastImageView.SelectionMode.NONE;
            iv.UseCustomMouseEvent = true;
            lbl_Output.Text = Global.Settings.ExportFormat.Value.ToString();
            cbb_RectMode.Visible = false;
            if ((ExportFormatEnum)Global.Settings.ExportFormat == ExportFormatEnum.YOLO)
            {
                iv.UseCustomMouseEvent = false;
                iv.SelectionType = FastImageView.SelectionMode.RECTANGLE;
            }
            else if ((ExportFormatEnum)Global.Settings.ExportFormat == ExportFormatEnum.YOLO_OBB)
            {
                iv.UseCustomMouseEvent = false;
                iv.SelectionType = FastImageView.SelectionMode.RECTREGION;
                cbb_RectMode.Visible = true;
            }
            else
                iv.SelectionType = FastImageView.SelectionMode.NONE;
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            SetupImageView();
        }
        /// <summary>
        /// Redraws when a ROI's class is edited, because the drawing colour comes from its class.
        /// </summary>
        private void ObjList_ROIs_ObjectPropertyValueChangedEvent(object obj, PropertyValueChangedEventArgs e)
        {
            if (e.ChangedItem.Label == "ClassName")
            {
                iv.Refresh();
            }
        }
        /// <summary>
        /// Fills a ROI added through an object list. In seg modes with a drawn contour it takes the
        /// simplified contour, its computed box and the keypoints; otherwise it takes the drawn
        /// box. The in-progress shape is then cleared.
        /// </summary>
        private void ObjList_ROIs_ItemAddedEvent(ObjectListControl sender, object obj)
        {
            var roi = obj as ObjectROI;
            roi.ClassName = cbb_CrrClass.Text;
            if ((Global.IsYoloSeg || Global.IsYoloSegPose) && _crrContour.Count > 0)
            {
                roi.Contour = LotusAPI.MV.Utils.ApproxPolyDP(_crrContour.ToArray(), (double)Global.Settings.PolyEps, true).ToList();
                roi.CalcROI();
                roi.KeyPoints = _crrKeyPoints;
            }
            else
                roi.ROI = _crrROI;
            ClearROISelection();
        }
        /// <summary>
        /// Makes the ROI picked in an object list the selected one and redraws so it shows in
        /// magenta.
        /// </summary>
        private void ObjList_ROIs_ItemSelectedEvent(ObjectListControl sender, object obj)
        {
            _crrObjROI = obj as ObjectROI;
            iv.Refresh();
        }
        /// <summary>
        /// The settings dialog edits Global.Settings directly; the view is re-set only when it
        /// closes with OK.
        /// </summary>
        private void btSetting_Click(object sender, EventArgs e)
        {
            var frm = new FormObjectEditor(Global.Settings);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SetupImageView();
            }
        }
        /// <summary>
        /// Counts ROIs per class name in one image's JSON annotation. For ROIs of classes cat, dog,
        /// cat it returns {cat: 2, dog: 1}. A missing file gives an empty dictionary. A read error
        /// is logged and returns what was counted before it.
        /// </summary>
        private Dictionary<string, int> GetStat(string img_path)
        {
            var res = new Dictionary<string, int>();
            try
            {
                var json_path = Utils.JsonAnnotationPath(img_path);
                if (json_path != "")
                {
                    if (File.Exists(json_path))
                    {
                        var doc = Json.ReadFromFile(json_path);

                        // A missing ROIs array is read as an empty list, not as an error.
                        var rois = JsonUtils.Read<List<ObjectROI>>(doc["ROIs"], BindingFlags.Instance | BindingFlags.Public) ?? new List<ObjectROI>();

                        foreach (var roi in rois)
                        {
                            if (!res.ContainsKey(roi.ClassName))
                                res.Add(roi.ClassName, 0);
                            res[roi.ClassName]++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return res;
        }
        /// <summary>
        /// Loads the image's JSON ROIs into _objROIs, converting them to pixel coordinates when the
        /// file says ROIFormat is Relative. Without a JSON file the list is left as the caller set
        /// it, which lbFiles_SelectedIndexChanged clears first.
        /// </summary>
        private void LoadAnnotation(string img_path)
        {
            var json_path = Utils.JsonAnnotationPath(img_path);
            if (json_path != "")
            {
                if (File.Exists(json_path))
                {
                    var doc = Json.ReadFromFile(json_path);

                    var rois = JsonUtils.Read<List<ObjectROI>>(doc["ROIs"], BindingFlags.Instance | BindingFlags.Public) ?? new List<ObjectROI>();


                    if (doc.Contains("ROIFormat") && doc["ROIFormat"].GetString("") == ROIFormat.Relative.ToString())
                    {
                        // Relative coordinates are scaled by the image size stored in the same
                        // file, not by the size of the loaded image.
                        Size2i imgsz = JsonUtils.Read<Size2i>(doc["ImageSize"], BindingFlags.Instance | BindingFlags.Public);
                        rois = rois.ConvertAll(x => x.ToAbsolute(imgsz));
                    }
                    _objROIs = rois;
                }
            }
        }
        /// <summary>
        /// Totals ROI counts over all listed files and shows them in the table and both charts.
        /// async void lets the button and OpenDir fire it without waiting; errors are logged here
        /// because no caller can catch them.
        /// </summary>
        private async void UpdateROIStat()
        {
            try
            {
                // File reading runs on a worker thread. The await resumes on the UI thread, where
                // the grid and charts are then bound.
                var obj_stat = await Task.Run(() =>
                {
                    var totalStat = new Dictionary<string, int>();
                    foreach (var p in _paths)
                    {
                        var objstat = GetStat(p);

                        foreach (var kv in objstat)
                        {
                            if (!totalStat.ContainsKey(kv.Key))
                                totalStat.Add(kv.Key, 0);
                            totalStat[kv.Key] += kv.Value;
                        }
                    }
                    return totalStat;
                });

                DataTable dt = new DataTable();
                dt.Columns.Add("CLASS", typeof(string));
                dt.Columns.Add("COUNT", typeof(int));
                // Rows follow the settings class order. A configured class that has no annotations
                // gets a 0 row. Class names found in files but not configured get no row.
                foreach (var obj_class in (List<ObjectClass>)Global.Settings.ObjectClasses)
                {
                    if (!obj_stat.ContainsKey(obj_class.Name))
                        obj_stat.Add(obj_class.Name, 0);
                    var cnt = obj_stat[obj_class.Name];
                    dt.Rows.Add(obj_class.Name, cnt);
                }
                dgv_Stat.DataSource = dt;
                barChart1.BindData(dt, "CLASS");
                pieChart1.BindData(dt, "CLASS", true);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }
        /// <summary>
        /// Runs whenever the list selection changes, including through Next/Prev and OpenDir. It
        /// saves the previous image under the old _crrPath before switching, then loads the image,
        /// applies equalization if chosen, and loads that image's annotations.
        /// </summary>
        private void lbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Save();
                var path = _paths[lbFiles.SelectedIndex];
                _crrPath = path;
                // No image until this one loads, so a failed load saves nothing under its name.
                _img = null;
                if (path == "")
                    return;
                lblCrrFile.Text = path;

                // Point-cloud files are shown either as their normal map converted to BGR or as
                // their shade image, chosen by Global.ASDUseNormal.
                if (Global.IsASD)
                {
                    var pc = Pointcloud.ReadASD(path);

                    _img = Global.ASDUseNormal ? pc.NormalMat.ToBGR() : pc.ShadeImage;
                }
                else
                    _img = Image.FromFile(path);

                // An empty image is turned into an exception, so the catch logs it and nothing
                // else about the new file is set up.
                if (_img == null || _img.IsEmpty)
                    throw new Exception("No image!");

                if (cbb_Processing.SelectedIndex == 1)
                {
                    _img = _img.Equalize();
                }

                Logger.Debug("Image loaded! Resolution = " + _img.Resolution.ToString());
                iv.SetImage(_img);


                // Cleared first so an image without a JSON file starts with no ROIs, not with the
                // previous image's list.
                _objROIs.Clear();
                LoadAnnotation(path);

                // The drawn box and the selection belong to the previous image, so both are reset.
                _crrROI = new Rect2i();
                _crrObjROI = null;
                iv.Refresh();
            }
            catch (Exception e1)
            {
                Logger.Error(e1.Message);
            }
        }

        /// <summary>
        /// Binds the app to a folder: creates config.json from the current settings if it is
        /// missing, points the settings serializer at it, then lists the matching files. Selecting
        /// the first entry loads it through SelectedIndexChanged before the statistics are
        /// refreshed.
        /// </summary>
        private void OpenDir()
        {
            try
            {
                var dir = DialogUtils.ShowFolderBrowserDialog("Folder browser");
                if (dir == "")
                    return;
                lbFiles.Items.Clear();

                if (!File.Exists(dir + "/config.json"))
                {
                    Json.WriteToFile(dir + "/config.json", Global.Settings.ToJson());
                }

                Global.Settings.Serializer = new JsonSerializer(dir + "/config.json");
                SetupObjClassList();
                // Only files matching the extension pattern derived from SourceExt are listed.
                _paths = Directory.GetFiles(dir, Global.GetExt(Global.Settings.SourceExt));
                // Purely numeric file names sort by a key padded to at least four digits, so 7.png
                // ("0007") comes before 12.png ("0012"). Other names sort by their full path as
                // text.
                _paths = _paths.OrderBy(x => int.TryParse(Path.GetFileNameWithoutExtension(x), out int id) ?  id.ToString("0000") : x).ToArray();
                lbFiles.Items.AddRange(_paths.Select(x => Path.GetFileName(x)).ToArray());
                if (lbFiles.Items.Count > 0)
                    lbFiles.SelectedIndex = 0;

                UpdateROIStat();

                SetupImageView();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Read live on every draw and hit test. The indices match the item order set in the
        /// designer: ViewMode 1 = SELECTED CLASS, RectMode 0/1/2 = RECT/LINE/HEAD.
        /// </summary>
        private bool DisplaySelectedClassOnly => cbb_ViewMode.SelectedIndex == 1;
        private bool DisplayRR_Rect => cbb_RectMode.SelectedIndex == 0;
        private bool DisplayRR_Line => cbb_RectMode.SelectedIndex == 1;
        private bool DisplayRR_Head => cbb_RectMode.SelectedIndex == 2;
        /// <summary>
        /// Looks the class up in the settings list by combo index, and gets null when nothing is
        /// selected or the index is out of range.
        /// </summary>
        private ObjectClass SelectedClass => (Global.Settings.ObjectClasses.Value as List<ObjectClass>)?.ElementAtOrDefault(cbb_CrrClass.SelectedIndex);

        /// <summary>
        /// Draws all overlays after each frame. Seg modes draw contours and keypoints; other modes
        /// draw boxes or rotated boxes. Both then draw the in-progress shape and the selected ROI
        /// in magenta on top. In clone mode this handler also recomputes the cloned contour, so the
        /// preview follows the drag.
        /// </summary>
        private void iv_PostRenderDrawEvent(FastImageView c)
        {
            if (Global.IsYoloSeg || Global.IsYoloSegPose)
            {
                foreach (var o in _objROIs)
                {
                    // ROIs whose class name is not among the configured classes are skipped
                    // entirely.
                    var cls = (Global.Settings.ObjectClasses.Value as List<ObjectClass>).Find(x => x.Name == o.ClassName);
                    if (DisplaySelectedClassOnly && cls != SelectedClass)
                        continue;
                    if (cls != null)
                    {
                        if (o.ContourLength > 0)
                        {
                            var outline = o.Contour.ToArray();
                            // A thin, low-alpha polygon followed by a 2 px outline in the class
                            // colour; the label sits at the mean of the vertices.
                            c.DrawPolygon(outline, Color.FromArgb(30, cls.Color), 1);
                            c.DrawPolygon(outline, cls.Color, 2);
                            c.DrawShadowText(
                                o.ClassName,
                                o.Contour.Average(p => p.X),
                                o.Contour.Average(p => p.Y),
                                cls.Color,
                                "Consolas", 12);
                        }

                        var cnt = 0;
                        foreach (var p in o.KeyPoints)
                        {
                            c.DrawRectangle(p + new Point2f(-3, -3), p + new Point2f(3, 3), cls.Color, 3);
                            c.DrawShadowText(cnt++ + "", p.X, p.Y, Color.White, "Consolas", 12);
                        }
                    }
                }
                if (_crrContour != null)
                {
                    // In clone mode the preview is a thin outline without vertex markers, so it
                    // can be told apart from hand-drawn points.
                    if (_mouse_mode == MouseMode.MODEL_CLONE)
                        c.DrawPolygon(_crrContour.ToArray(), Color.Magenta, 1);
                    else {
                        c.DrawPolygon(_crrContour.ToArray(), Color.Magenta, 3);
                        foreach (var p in _crrContour)
                            c.DrawCircle(p, 3, Color.Magenta, -1);
                    }
                }
                if (_crrKeyPoints != null)
                {
                    c.DrawPolygon(_crrKeyPoints.ToArray(), Color.Magenta, 1);
                    var cnt = 0;
                    foreach (var p in _crrKeyPoints)
                    {
                        c.DrawRectangle(p + new Point2f(-3, -3), p + new Point2f(3, 3), Color.Magenta, 3);
                        c.DrawShadowText(cnt++ + "", p.X, p.Y, Color.White, "Consolas", 12);
                    }
                }
                if (_crrObjROI != null)
                {
                    c.DrawPolygon(_crrObjROI.Contour.ToArray(), Color.Magenta, 3);
                    foreach (var p in _crrObjROI.Contour)
                        c.DrawCircle(p, 3, Color.Magenta, -1);

                    var cnt = 0;
                    foreach (var p in _crrObjROI.KeyPoints)
                    {
                        c.DrawRectangle(p + new Point2f(-3, -3), p + new Point2f(3, 3), Color.Magenta, -1);
                        c.DrawShadowText(cnt++ + "", p.X, p.Y, Color.White, "Consolas", 12);
                    }
                }
                if (_modelROI != null)
                {
                    if (_mouse_mode == MouseMode.REF_VECTOR)
                    {
                        c.DrawPolygon(_modelROI.Contour.ToArray(), Color.Lime, 2);
                        c.DrawArrowedLine(_modelP0, _modelP1, Color.Lime, 2, 15, true, 1);
                    }
                    else if (_mouse_mode == MouseMode.MODEL_CLONE)
                    {
                        // The clone is recomputed only once the drag is longer than 10 px, so a
                        // click without a drag keeps the last preview.
                        if (_mp1.Distance(_mp0) > 10)
                        {
                            // Maps the model's reference start point and direction onto the drag's
                            // start point and direction. Only unit directions are passed, so the
                            // lengths of the two vectors do not scale the shape.
                            var transform = LotusAPI.Math.Utils.GetTransform(
                                _modelP0.ToPoint2d(),
                                (_modelP1 - _modelP0).ToVector2d().Unit,
                                _mp0.ToPoint2d(),
                                (_mp1 - _mp0).ToVector2d().Unit);

                            // The transformed model becomes the in-progress contour and keypoints,
                            // so the A key adds the clone like any hand-drawn shape.
                            _crrContour = LotusAPI.Math.Utils.TransformPoints(_modelROI.Contour.ToArray(), transform).ToList();
                            _crrKeyPoints = LotusAPI.Math.Utils.TransformPoints(_modelROI.KeyPoints.ToArray(), transform).ToList();
                        }
                        c.DrawArrowedLine(_mp0, _mp1, Color.Magenta, 1, 15, true, 1);
                    }
                }
            }
            else
            {
                foreach (var o in _objROIs)
                {
                    var cls = (Global.Settings.ObjectClasses.Value as List<ObjectClass>).Find(x => x.Name == o.ClassName);
                    if (DisplaySelectedClassOnly && cls != SelectedClass)
                        continue;
                    if (cls != null)
                    {
                        if (Global.IsYoloOBB)
                        {
                            // Corner order decides how the box is shown: edge 0–3 is the tail and
                            // edge 1–2 the head in the LINE and HEAD views.
                            var pts = o.OBB.GetCorners();
                            if (DisplayRR_Rect)
                            {
                                c.FillPolygon(pts, Color.FromArgb(30, cls.Color));
                                c.DrawPolygon(pts, cls.Color, 2);
                                c.DrawShadowText(o.ClassName, pts[0].X, pts[0].Y - 1, cls.Color, "Consolas", 12);
                                for (int i = 0; i < 4; i++)
                                {
                                    c.DrawShadowText(i + "", pts[i].X, pts[i].Y - 1, Color.White, "Consolas", 9);
                                }
                            }
                            else
                            {
                                // Midpoints of the two short ends. For corners (0,0), (200,0),
                                // (200,40), (0,40), m0 = (0,20) and m1 = (200,20).
                                var m0 = (pts[0] + pts[3]) / 2;
                                var m1 = (pts[1] + pts[2]) / 2;
                                if (DisplayRR_Line)
                                {
                                    c.DrawArrowedLine(m0, m1, cls.Color, 2, 15, true, 1);
                                    c.DrawCircle(m0, 2, cls.Color, 2);
                                    c.DrawCircle(m1, 2, cls.Color, 2);
                                }
                                else if (DisplayRR_Head)
                                {
                                    var dir = m1 - m0;
                                    // Normalised only when its length is not near zero, so a
                                    // degenerate box does not divide by zero. The arrow is then a
                                    // fixed 50 px; in the example above it runs from (0,20) to
                                    // (50,20).
                                    if (dir.Norm() > 1e-6)
                                        dir /= dir.Norm();

                                    c.DrawCircle(m0, 4, cls.Color, 2);
                                    c.DrawArrowedLine(m0, m0 + dir * 50, cls.Color, 2, 15, true, 1);
                                }

                                c.DrawShadowText(o.ClassName, m0.X, m0.Y - 1, cls.Color, "Consolas", 14);
                            }
                        }
                        else
                        {
                            c.FillRectangle(o.ROI, Color.FromArgb(30, cls.Color));
                            c.DrawRectangle(o.ROI, cls.Color, 2);
                            c.DrawShadowText(o.ClassName, o.ROI.X, o.ROI.Y - 1, cls.Color, "Consolas", 12);
                        }
                    }
                }

                if (Global.IsYoloOBB)
                {
                    if (_crrRRect != null)
                    {
                        var pts = _crrRRect.GetCorners();
                        c.DrawPolygon(pts, Color.Magenta, 1);
                        for(int i=0;i<4;i++)
                        {
                            c.DrawShadowText(i + "", pts[i].X, pts[i].Y - 1, Color.White, "Consolas", 9);
                        }
                    }
                }
                else
                {
                    // Uses the same 256-pixel area floor as iv_ROISelectedEvent, so a reset box
                    // (zero area) is not drawn.
                    if (_crrROI.Width * _crrROI.Height >= 256)
                    {
                        c.DrawRectangle(_crrROI, Color.Magenta, 1);
                    }
                }

                if (_crrObjROI != null)
                {
                    if (Global.IsYoloOBB)
                    {
                        c.DrawPolygon(_crrObjROI.OBB.GetCorners(), Color.Magenta, 3);
                    }else
                        c.DrawRectangle(_crrObjROI.ROI, Color.Magenta, 3);
                }
            }
        }
        /// <summary>
        /// Takes a finished rectangle drag in plain-box mode. Boxes under 256 px² are ignored.
        /// Width and height are cut down to multiples of 4, so a 103x50 drag becomes 100x48. If a
        /// ROI is selected, the box replaces its ROI and the selection is cleared.
        /// </summary>
        private void iv_ROISelectedEvent(RectangleF roi)
        {
            if (roi.Width * roi.Height < 256)//minimum 16x16
                return;
            _crrROI = (Rect2i)roi;
            _crrROI.Width -= _crrROI.Width % 4;
            _crrROI.Height -= _crrROI.Height % 4;
            if (_crrObjROI != null)
            {
                _crrObjROI.ROI = _crrROI;
                ClearROISelection();
            }
        }
        /// <summary>
        /// Takes a finished rotated-box drag in OBB mode, with the same 256 px² floor. With a ROI
        /// selected, the box's four corners become that ROI's contour and the selection is cleared;
        /// otherwise the box stays pending for the A key.
        /// </summary>
        private void iv_RectRegionSelectedEvent(PointF p1, PointF p2, float radius)
        {
            var rr = new RotatedRect(p1, p2, radius);
            if (rr.Width * rr.Height < 256)//minimum 16x16
                return;
            _crrRRect = rr;
            if (_crrObjROI != null)
            {
                _crrObjROI.Contour = _crrRRect.GetCorners().ToList();
                ClearROISelection();
            }
        }
        private void btCrop_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Writes the current image's annotations; with no image loaded yet it does nothing.
        /// </summary>
        private void Save()
        {
            if (_crrPath == "")
                return;
            Utils.SaveAnnotation(_crrPath, _img, _objROIs);
        }
        private void iv_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Drops the selection and every in-progress shape. New lists are allocated, not cleared,
        /// because an ROI just added with the A key keeps a reference to the old keypoint list.
        /// </summary>
        private void ClearROISelection()
        {
            _crrObjROI = null;
            _crrContour = new List<Point2f>();
            _crrKeyPoints = new List<Point2f>();
            _mp0 = _mp1 = new Point2f();
            _crrROI = new Rect2i();
            _crrRRect = null;
            iv.Render();
        }
        /// <summary>
        /// Form-wide hotkeys; KeyPreview lets them fire while other controls have focus. An
        /// exception from any case, such as the validation throws for A, is logged, and the view is
        /// re-rendered either way.
        /// </summary>
        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        ClearROISelection();
                        break;
                    // Navigation clears the undo stack, so deleted ROIs are never restored into a
                    // different image.
                    case Keys.E:
                        Next();
                        _undoDelete.Clear();
                        break;
                    case Keys.Q:
                        Prev();
                        _undoDelete.Clear();
                        break;
                    case Keys.P:
                        btSetting_Click(null, null);
                        break;
                    case Keys.F:
                        // Ctrl+F in OBB mode turns the pending rotated box, or else the selected
                        // ROI, by 180°, which swaps its head and tail in the LINE/HEAD views. An
                        // angle of 270 becomes 90 and 90 becomes 270. The check is exact, so
                        // Ctrl+Shift+F does nothing.
                        if (Global.IsYoloOBB)
                        {
                            if (ModifierKeys == Keys.Control)
                            {
                                if (_crrRRect != null)
                                {
                                    _crrRRect = new RotatedRect(_crrRRect.Center, _crrRRect.Size, (_crrRRect.Angle + 180) % 360);
                                }
                                else if (_crrObjROI != null) {
                                    _crrObjROI.Contour = new RotatedRect(_crrObjROI.OBB.Center, _crrObjROI.OBB.Size, (_crrObjROI.OBB.Angle + 180) % 360).GetCorners().ToList();
                                }
                            }
                        }
                        break;
                    // Validates the in-progress shape for the current mode, then builds an
                    // ObjectROI with the combo's class. Seg contours are simplified with PolyEps;
                    // OBB corners become the contour; a plain box is copied as is.
                    case Keys.A:
                        if (Global.IsYoloSeg || (Global.IsYoloSegPose && _crrContour.Count < 3))
                        {
                            // Both modes need a contour; a valid one in seg-pose mode goes on to
                            // the keypoint check below.
                            if (_crrContour.Count < 3)
                                throw new Exception("Invalid contour");
                        }
                        else if (Global.IsYoloSegPose)
                        {
                            if (_crrKeyPoints.Count < 1)
                                throw new Exception("Invalid keypoints");
                        }
                        else if (Global.IsYoloOBB)
                        {
                            if (_crrRRect == null || _crrRRect.Area < 256)
                                throw new Exception("No ROI!");
                        }
                        else
                        {
                            if (_crrROI.Area < 256)
                                throw new Exception("No ROI!");
                        }
                        var o = new ObjectROI();
                        o.ClassName = cbb_CrrClass.Text;
                        if ((Global.IsYoloSeg || Global.IsYoloSegPose) && _crrContour.Count > 0)
                        {
                            o.Contour = LotusAPI.MV.Utils.ApproxPolyDP(_crrContour.ToArray(), (double)Global.Settings.PolyEps, true).ToList();
                            o.CalcROI();
                            // The ROI takes the keypoint list itself. ClearROISelection below then
                            // gives _crrKeyPoints a fresh list, so later clicks do not reach this
                            // ROI.
                            o.KeyPoints = _crrKeyPoints;
                        }
                        else if (Global.IsYoloOBB)
                        {
                            o.Contour = _crrRRect.GetCorners().ToList();
                            o.CalcROI();
                        }
                        else
                            o.ROI = _crrROI;
                        _objROIs.Add(o);
                        ClearROISelection();
                        break;
                    // Ctrl+N leaves clone mode by dropping the model and the mouse mode together.
                    case Keys.N:
                        if (ModifierKeys == Keys.Control)
                        {
                            _modelROI = null;//clear model mode
                            _mouse_mode = MouseMode.NONE;
                            Logger.Warn("Normal mode");
                        }
                        break;
                    case Keys.M:
                        if (ModifierKeys == Keys.Control)
                        {
                            SelectCloneModel();
                        }
                        break;
                    case Keys.Delete:
                    // D and Delete remove the selected ROI and push it on the undo stack. With
                    // nothing selected the key only clears the selection.
                    case Keys.D:
                        if (_crrObjROI != null)
                        {
                            _objROIs.Remove(_crrObjROI);
                            _undoDelete.Add(_crrObjROI);
                        }
                        _crrObjROI = null;
                        break;
                    // Undo is last-in-first-out, and a restored ROI goes to the end of _objROIs.
                    case Keys.U:
                        if (_undoDelete.Count > 0)
                        {
                            var roi = _undoDelete.Last();
                            _undoDelete.RemoveAt(_undoDelete.Count - 1);
                            _objROIs.Add(roi);
                        }
                        break;
                    // S simplifies the contour in progress when it has more than 3 points;
                    // otherwise it simplifies the selected ROI's contour. The tolerance is PolyEps
                    // in both cases.
                    case Keys.S:

                        if (Global.IsYoloSeg || Global.IsYoloSegPose)
                        {
                            if (_crrContour.Count > 3)
                            {
                                _crrContour = LotusAPI.MV.Utils.ApproxPolyDP(_crrContour.ToArray(), (double)Global.Settings.PolyEps, true).ToList();
                            }
                            else if (_crrObjROI != null)
                            {
                                _crrObjROI.Contour = LotusAPI.MV.Utils.ApproxPolyDP(_crrObjROI.Contour.ToArray(), (double)Global.Settings.PolyEps, true).ToList();
                            }
                        }
                        break;
                    // Ctrl+R empties the image's ROI list without filling the undo stack, so U
                    // cannot bring those back.
                    case Keys.R:
                        if (ModifierKeys == Keys.Control)
                        {
                            _objROIs.Clear();
                        }
                        break;
                    // Minus removes the last-clicked contour vertex.
                    case Keys.OemMinus:
                        if ((Global.IsYoloSeg || Global.IsYoloSegPose) && _crrContour != null && _crrContour.Count > 0)
                        {
                            _crrContour = _crrContour.Take(_crrContour.Count - 1).ToList();
                        }
                        break;
                    // Digits 1–9 map to class indices 0–8. Marking the key handled goes with the
                    // list box handlers below, which also swallow digits.
                    case Keys.D1:
                        SetClass(0);
                        e.Handled = true;
                        break;
                    case Keys.D2:
                        SetClass(1);
                        e.Handled = true;
                        break;
                    case Keys.D3:
                        SetClass(2);
                        e.Handled = true;
                        break;
                    case Keys.D4:
                        SetClass(3);
                        e.Handled = true;
                        break;
                    case Keys.D5:
                        SetClass(4);
                        e.Handled = true;
                        break;
                    case Keys.D6:
                        SetClass(5);
                        e.Handled = true;
                        break;
                    case Keys.D7:
                        SetClass(6);
                        e.Handled = true;
                        break;
                    case Keys.D8:
                        SetClass(7);
                        e.Handled = true;
                        break;
                    case Keys.D9:
                        SetClass(8);
                        e.Handled = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
            iv.Render();
        }
        /// <summary>
        /// Makes the selected ROI the clone template; with nothing selected the template ends up
        /// null and clone mode cannot start. The next step is an Alt+left drag on the image to set
        /// the reference vector.
        /// </summary>
        private void SelectCloneModel()
        {
            _modelROI = null;//clear model mode
            _mouse_mode = MouseMode.NONE;
            Logger.Warn("Model removed");
            _modelROI = _crrObjROI;
            Logger.Info("ModelClone: Model selected => Alt+Left_Drag to define clone vector");
        }
        private void cloneModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectCloneModel();
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Without Ctrl this changes the current class for new ROIs. With Ctrl it renames the
        /// selected ROI to settings class idx, which matches combo index idx because
        /// SetupObjClassList fills both in the same order. Out-of-range indices are ignored.
        /// </summary>
        private void SetClass(int idx) {
            try {
                if (idx < 0 || idx >= cbb_CrrClass.Items.Count)return;
                if (ModifierKeys == Keys.Control)
                {
                    if (_crrObjROI == null) return;
                    _crrObjROI.ClassName = ((List<ObjectClass>)Global.Settings.ObjectClasses)[idx].Name;
                    iv.Invalidate();
                }
                else
                    cbb_CrrClass.SelectedIndex = idx;
            }catch(Exception)
            {
            }
        }
        /// <summary>
        /// A left click adds a contour vertex (no modifier) or a keypoint (Shift, seg-pose only) to
        /// the selected ROI or to the shape in progress. A middle click selects the first ROI whose
        /// shape is under the cursor. In clone mode left clicks add nothing, so the clone drag does
        /// not leave stray vertices.
        /// </summary>
        private void iv_MouseClick(FastImageView sender, FastImageView.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (Global.IsYoloSeg || Global.IsYoloSegPose)
                    {
                        if (_mouse_mode == MouseMode.MODEL_CLONE)
                        {
                            return;
                        }
                        else if (_mouse_mode == MouseMode.NONE)
                        {
                            if (ModifierKeys == Keys.Shift && Global.IsYoloSegPose)
                            {
                                if (_crrObjROI != null)
                                {
                                    _crrObjROI.KeyPoints.Add(e.Location);
                                }
                                else
                                {
                                    _crrKeyPoints.Add(e.Location);
                                }
                            }
                            else if (ModifierKeys == Keys.None)
                            {
                                _crrContour.Add(e.LocationF);
                            }
                            iv.Render();
                        }
                    }
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    if (Global.IsYoloSeg || Global.IsYoloSegPose)
                    {
                        // Picks the first ROI, in list order, whose point-in-polygon test at the
                        // cursor gives a value above -5.
                        _crrObjROI = _objROIs.FirstOrDefault(x => LotusAPI.MV.Utils.PointPolygonTest(x.Contour.ToArray(), e.LocationF) > -5);
                    }
                    else if (Global.IsYoloOBB)
                    {
                        // The hit area follows what is drawn: the whole rotated box in RECT view,
                        // or LineOBB in the LINE and HEAD views.
                        if (DisplayRR_Rect)
                        {
                            _crrObjROI = _objROIs.FirstOrDefault(x => x.OBB.Contains(e.LocationF));
                        }
                        else if (DisplayRR_Line || DisplayRR_Head)
                        {
                            _crrObjROI = _objROIs.FirstOrDefault(x => x.LineOBB.Contains(e.LocationF));
                        }
                    }
                    else
                    {
                        _crrObjROI = _objROIs.FirstOrDefault(x => x.ROI.Contains(e.LocationF));
                    }
                    iv.Render();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Seg-mode left press. With Ctrl it looks for a point within 6 px to drag, checking the
        /// selected ROI's contour, then its keypoints, then the in-progress contour and keypoints,
        /// and the first hit wins. Alt with a clone model starts the reference vector. A plain
        /// press in clone mode starts the clone vector.
        /// </summary>
        private void iv_MouseDown(FastImageView sender, FastImageView.MouseEventArgs e)
        {
            try
            {
                if (Global.IsYoloSeg || Global.IsYoloSegPose)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // Saved before the branches, so the first MouseMove delta is measured from
                        // the press.
                        _p0 = e.LocationF;
                        if (ModifierKeys == Keys.Control)
                        {
                            if (_crrObjROI != null)
                            {
                                for (int i = 0; i < _crrObjROI.Contour.Count; i++)
                                {
                                    if (_crrObjROI.Contour[i].Distance(e.LocationF) < 6)
                                    {
                                        _point_id = i;
                                        _mouse_mode = MouseMode.DRAG_SELECTED_CONTOUR_POINT;
                                        return;
                                    }
                                }
                                for (int i = 0; i < _crrObjROI.KeyPoints.Count; i++)
                                {
                                    if (_crrObjROI.KeyPoints[i].Distance(e.LocationF) < 6)
                                    {

                                        _point_id = i;
                                        _mouse_mode = MouseMode.DRAG_SELECTED_KEYPOINT;
                                        return;
                                    }
                                }
                            }

                            if (_crrContour != null)
                                for (int i = 0; i < _crrContour.Count; i++)
                                {
                                    if (_crrContour[i].Distance(e.LocationF) < 6)
                                    {
                                        _point_id = i;
                                        _mouse_mode = MouseMode.DRAG_NEW_CONTOUR_POINT;
                                        return;
                                    }
                                }
                            if (_crrKeyPoints != null)
                                for (int i = 0; i < _crrKeyPoints.Count; i++)
                                {
                                    if (_crrKeyPoints[i].Distance(e.LocationF) < 6)
                                    {

                                        _point_id = i;
                                        _mouse_mode = MouseMode.DRAG_NEW_KEYPOINT;
                                        return;
                                    }
                                }
                        }
                        else if (_modelROI != null && ModifierKeys == Keys.Alt)
                        {
                            // The reference vector's start on the model; MouseMove sets its end,
                            // and MouseUp then switches to MODEL_CLONE.
                            _modelP0 = e.LocationF;
                            _mouse_mode = MouseMode.REF_VECTOR;
                        }
                        else if (_mouse_mode == MouseMode.MODEL_CLONE && ModifierKeys == Keys.None)
                        {
                            _mp0 = e.LocationF;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
                Logger.Trace(err.StackTrace);
            }

        }

        private void iv_MouseWheel(FastImageView sender, FastImageView.MouseEventArgs e)
        {
        }

        /// <summary>
        /// While the left button is held, moves the point chosen on MouseDown by the delta since
        /// the last event. A point that ends up within 6 px of its previous or next neighbour in
        /// the list is removed, and the drag stops with MERGED_POINT. The first and last points are
        /// not compared with each other. The view re-renders on every move.
        /// </summary>
        private void iv_MouseMove(FastImageView sender, FastImageView.MouseEventArgs e)
        {
            try
            {
                if (Global.IsYoloSeg || Global.IsYoloSegPose)
                {
                    float dx = e.LocationF.X - _p0.X;
                    float dy = e.LocationF.Y - _p0.Y;
                    if (e.Button == MouseButtons.Left)
                    {
                        if (_mouse_mode == MouseMode.DRAG_SELECTED_CONTOUR_POINT)
                        {
                            // Contour points are edited in place, so the selected ROI in _objROIs
                            // changes immediately and is saved with it.
                            _crrObjROI.Contour[_point_id] += new Point2f(dx, dy);
                            if (
                                (_point_id > 0 && _crrObjROI.Contour[_point_id].Distance(_crrObjROI.Contour[_point_id - 1]) < 6) ||
                                (_point_id < _crrObjROI.Contour.Count - 1 && _crrObjROI.Contour[_point_id].Distance(_crrObjROI.Contour[_point_id + 1]) < 6))
                            {
                                _crrObjROI.Contour.RemoveAt(_point_id);
                                _mouse_mode = MouseMode.MERGED_POINT;
                            }
                        }
                        else if (_mouse_mode == MouseMode.DRAG_NEW_CONTOUR_POINT)
                        {
                            _crrContour[_point_id] += new Point2f(dx, dy);
                            if (
                                (_point_id > 0 && _crrContour[_point_id].Distance(_crrContour[_point_id - 1]) < 6) ||
                                (_point_id < _crrContour.Count - 1 && _crrContour[_point_id].Distance(_crrContour[_point_id + 1]) < 6))
                            {
                                _crrContour.RemoveAt(_point_id);
                                _mouse_mode = MouseMode.MERGED_POINT;
                            }
                        }

                        if (_mouse_mode == MouseMode.DRAG_SELECTED_KEYPOINT)
                        {
                            _crrObjROI.KeyPoints[_point_id] += new Point2f(dx, dy);
                            if (
                                (_point_id > 0 && _crrObjROI.KeyPoints[_point_id].Distance(_crrObjROI.KeyPoints[_point_id - 1]) < 6) ||
                                (_point_id < _crrObjROI.KeyPoints.Count - 1 && _crrObjROI.KeyPoints[_point_id].Distance(_crrObjROI.KeyPoints[_point_id + 1]) < 6))
                            {
                                _crrObjROI.KeyPoints.RemoveAt(_point_id);
                                _mouse_mode = MouseMode.MERGED_POINT;
                            }
                        }
                        else if (_mouse_mode == MouseMode.DRAG_NEW_KEYPOINT)
                        {
                            _crrKeyPoints[_point_id] += new Point2f(dx, dy);
                            if (
                                (_point_id > 0 && _crrKeyPoints[_point_id].Distance(_crrKeyPoints[_point_id - 1]) < 6) ||
                                (_point_id < _crrKeyPoints.Count - 1 && _crrKeyPoints[_point_id].Distance(_crrKeyPoints[_point_id + 1]) < 6))
                            {
                                _crrKeyPoints.RemoveAt(_point_id);
                                _mouse_mode = MouseMode.MERGED_POINT;
                            }
                        }
                        else if (_mouse_mode == MouseMode.REF_VECTOR)
                        {
                            _modelP1 = e.LocationF;
                        }
                        else if (_mouse_mode == MouseMode.MODEL_CLONE)
                        {
                            _mp1 = e.LocationF;
                        }
                    }
                    // Updated on every move, even without a button, so a later drag never jumps by
                    // the distance moved while hovering.
                    _p0 = e.LocationF;
                }


            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
                Logger.Trace(err.StackTrace);
            }
            iv.Render();
        }

        /// <summary>
        /// Ends a point drag and resets to NONE. The clone modes instead settle on MODEL_CLONE, so
        /// after the reference vector is set each new plain drag places another clone.
        /// </summary>
        private void iv_MouseUp(FastImageView sender, FastImageView.MouseEventArgs e)
        {
            try
            {
                if (_mouse_mode == MouseMode.REF_VECTOR || _mouse_mode == MouseMode.MODEL_CLONE)
                {
                    _mouse_mode = MouseMode.MODEL_CLONE;
                }
                else
                {
                    _point_id = -1;
                    _mouse_mode = MouseMode.NONE;
                }
            }
            catch (Exception e1)
            {
                Logger.Error(e1.Message);
                Logger.Trace(e1.StackTrace);
            }
        }
        /// <summary>
        /// Changing SelectedIndex raises SelectedIndexChanged, which saves the current image and
        /// loads the new one; at either end of the list nothing happens.
        /// </summary>
        void Prev()
        {
            if (lbFiles.SelectedIndex > 0)
            {
                lbFiles.SelectedIndex--;
            }
        }
        void Next()
        {
            if (lbFiles.SelectedIndex < lbFiles.Items.Count - 1)
            {
                lbFiles.SelectedIndex++;
            }
        }
        private void imageConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the converter with the first listed path, or an empty string when no folder is
            // open or it has no matching files.
            new FormImageConverter(_paths == null ? "" : _paths.Length == 0 ? "" : _paths[0]).ShowDialog();
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void openDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDir();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogUtils.ShowInfoMsg("Image Annotator v1.0\nCreated by Example Vision (c) 2021\ninfo@vision.example\nhttp://vision.example");
        }

        private void flatButton2_Click(object sender, EventArgs e)
        {
            UpdateROIStat();
        }

        /// <summary>
        /// Runs the segmentation client on the current image, passing 0.6 to Predict, and appends
        /// one ROI per returned mask. Mask contours are scaled from the output shape to the input
        /// shape: with a 1280-wide input and a 640-wide output each x is doubled. The mask class
        /// number indexes the settings class list.
        /// </summary>
        private void btAssist_Click(object sender, EventArgs e)
        {
            try
            {
                var r = _segClient.Predict(_img, 0.6);
                var sclx = (float)r.InputShape.Width / r.OutputShape.Width;
                var scly = (float)r.InputShape.Height / r.OutputShape.Height;
                foreach (var mask in r.Masks)
                {
                    _objROIs.Add(new ObjectROI()
                    {
                        Contour = mask?.Contour?.Select(p => new Point2f(p.X * sclx, p.Y * scly)).ToList(),
                        ClassName = (Global.Settings.ObjectClasses.Value as List<ObjectClass>)[mask.Class].Name,
                    });
                }
                iv.Render();
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
                Logger.Trace(err.StackTrace);
            }
        }
        /// <summary>
        /// Fisher–Yates shuffle of a copy, so the caller's list is left in its order. Each call
        /// seeds a new Random.
        /// </summary>
        public static List<T> Shuffle<T>(List<T> original)
        {
            var newList = new List<T>(original);
            Random random = new Random();
            for (int counter = newList.Count - 1; counter > 0; --counter)
            {
                int index = random.Next(counter + 1);
                (newList[counter], newList[index]) = (newList[index], newList[counter]);
            }
            return newList;
        }

        /// <summary>
        /// Writes a YOLO training folder under the chosen directory. It holds image and label
        /// folders split into train and val, dataset.yaml, train.py and run.py built from the
        /// settings, plus a copy of every annotated image and its label file. The counts shown at
        /// the end are the ones filled in by the work lambda.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                var dir = DialogUtils.ShowFolderBrowserDialog("Export out directory");
                if (dir == "")
                    return;



                var total_train_cnt = 0;
                var total_val_cnt = 0;
                FormWorkingProgress.DoWork("Exporting training data set...", () =>
                {
                    try
                    {
                        var datasets = dir + "/datasets/";
                        var train_img = datasets + "/images/train";
                        var train_ann = datasets + "/labels/train";
                        var val_img = datasets + "/images/val";
                        var val_ann = datasets + "/labels/val";
                        Directory.CreateDirectory(train_img);
                        Directory.CreateDirectory(train_ann);
                        Directory.CreateDirectory(val_img);
                        Directory.CreateDirectory(val_ann);

                        var text = new StringBuilder();
                        text.AppendLine("#AUTO GENERATED");
                        text.AppendLine("#training data locations");
                        text.AppendLine("path: ./datasets");
                        text.AppendLine("train: images/train");
                        text.AppendLine("val: images/val");

                        text.AppendLine("test: #optional");
                        text.AppendLine();
                        text.AppendLine("#class labels");
                        text.AppendLine("names:");
                        var classes = Global.Settings.ObjectClasses.Value as List<ObjectClass>;
                        // Class ids in the YAML are positions in the settings list, lower-cased,
                        // so reordering classes changes the ids in all exported labels.
                        for (var i = 0; i < classes.Count; i++)
                        {
                            text.AppendLine($"  {i}: {classes[i].Name.ToLower()}");
                        }
                        File.WriteAllText(dir + "/dataset.yaml", text.ToString());

                        text = new StringBuilder();
                        text.AppendLine("#AUTO GENERATED");

                        // The enum values index these five-entry arrays, so the enum order must
                        // stay detect, obb, seg, pose, pose. For example, model size 1 with export
                        // format 2 gives yolov8s-seg.pt and task seg.
                        var model_sz = (new string[] { "n", "s", "m", "l", "x" })[(int)(YOLOModelSizeEnum)Global.Settings.ModelSize];
                        var ex_fmt = (new string[] { "", "-obb", "-seg", "-pose", "-pose" })[(int)(ExportFormatEnum)Global.Settings.ExportFormat];
                        var task_type = (new string[] { "detect", "obb", "seg", "pose", "pose" })[(int)(ExportFormatEnum)Global.Settings.ExportFormat];
                        var is_aug = (bool)Global.Settings.DataAugmentation ? "True" : "False";
                        var epoch=(int)Global.Settings.Epoch;
                        var scale=(double)Global.Settings.Scale;
                        var translate= (double)Global.Settings.Translate;
                        var degrees = (double)Global.Settings.Degrees;
                        var flipud = (double)Global.Settings.FlipUD;
                        var fliplr = (double)Global.Settings.FlipLR;
                        var mosaic=(double)Global.Settings.Mosaic;
                        var erasing=(double)Global.Settings.Erasing;
                        var hsv_h = (double)Global.Settings.HSV_H;
                        var hsv_s = (double)Global.Settings.HSV_S;
                        var hsv_v = (double)Global.Settings.HSV_V;
                        // Invariant, so that fractions keep their decimal point in any locale.
                        text.AppendLine(FormattableString.Invariant(
                            $@"
import os
import torch
import torch.multiprocessing
torch.multiprocessing.set_start_method('spawn', force=True)
from ultralytics import YOLO

def train():
    has_cuda = torch.cuda.is_available()
    has_best = os.path.isfile(""best.pt"")
    if has_cuda and torch.cuda.get_device_capability() < (3,7):
        has_cuda = False
        print(""Warning: CUDA device capability < 3.7, using CPU instead"")

    # load pretrain model for training
    model = YOLO(""best.pt"" if has_best else ""yolov8{model_sz}{ex_fmt}.pt"")
    model.train(data=""dataset.yaml"",project=""result"",epochs={epoch},imgsz=640,device='cuda' if has_cuda else 'cpu',augment={is_aug},scale={scale},translate ={translate},degrees={degrees},flipud={flipud},fliplr={fliplr},hsv_h={hsv_h},hsv_s={hsv_s},hsv_v={hsv_v},erasing={erasing},mosaic={mosaic})

if __name__ == '__main__':
    train()
"));
                        File.WriteAllText(dir + "/train.py", text.ToString());

                        text = new StringBuilder();
                        text.AppendLine("#AUTO GENERATED");
                        text.AppendLine(
                            $@"
import torch
from lotusapipy import run_yolov8_server
has_cuda = torch.cuda.is_available()
if has_cuda and torch.cuda.get_device_capability() < (3,7):
    has_cuda = False
    print(""Warning: CUDA device capability < 3.7, using CPU instead"")
run_yolov8_server(task_type = '{task_type}', model_file='best.pt', port={Global.Settings.ServerPort}, device='cuda' if has_cuda else 'cpu')
");
                        File.WriteAllText(dir + "/run.py", text.ToString());



                        // Only images that have a JSON annotation file are exported; the others
                        // are not in either split.
                        var annotated_files = new List<string>();
                        foreach (var img_file in _paths)
                        {
                            var json_path = Utils.JsonAnnotationPath(img_file);
                            if (!File.Exists(json_path))
                                continue;
                            annotated_files.Add(img_file);
                        }

                        var trainCnt = 0;
                        // Rounded with Math.Round's default to-even rule. 10 files at a ratio of
                        // 0.8 give 8 train and 2 val; 5 files at 0.5 give 2.5, rounded to 2 train.
                        var trainTotal = (int)Math.Round(annotated_files.Count() * (double)Global.Settings.TrainRatio);
                        // After shuffling, the first trainTotal files go to train and the rest to
                        // val. Point clouds are written as PNG using the normal map or the
                        // equalized shade image.
                        if (Global.IsASD)
                            foreach (var img_file in Shuffle(annotated_files))
                            {
                                var pc = Pointcloud.ReadASD(img_file);
                                var img = Global.ASDUseNormal ? pc.NormalMat.ToBGR() : pc.ShadeImage.Equalize();

                                if (trainCnt < trainTotal)
                                {
                                    img.Save(train_img + "/" + Path.GetFileNameWithoutExtension(img_file) + ".PNG");
                                    var json = Json.ReadFromFile(Utils.JsonAnnotationPath(img_file));
                                    var rois = JsonUtils.Read<List<ObjectROI>>(json["ROIs"], BindingFlags.Instance | BindingFlags.Public);
                                    Utils.ExportAnnotation(Utils.YOLOAnnotationPath(train_ann + "/" + Path.GetFileName(img_file)), rois);
                                    total_train_cnt++;
                                }
                                else
                                {
                                    img.Save(val_img + "/" + Path.GetFileNameWithoutExtension(img_file) + ".PNG");
                                    var json = Json.ReadFromFile(Utils.JsonAnnotationPath(img_file));
                                    var rois = JsonUtils.Read<List<ObjectROI>>(json["ROIs"], BindingFlags.Instance | BindingFlags.Public);
                                    Utils.ExportAnnotation(Utils.YOLOAnnotationPath(val_ann + "/" + Path.GetFileName(img_file)), rois);
                                    total_val_cnt++;
                                }
                                trainCnt++;
                            }
                        else
                            foreach (var img_file in Shuffle(annotated_files))
                            {
                                // Ordinary images are always exported equalized, whatever the
                                // processing combo shows, under their original file name.
                                var img = Image.FromFile(img_file).Equalize();
                                if (trainCnt < trainTotal)
                                {
                                    img.Save(train_img + "/" + Path.GetFileName(img_file));
                                    var json = Json.ReadFromFile(Utils.JsonAnnotationPath(img_file));
                                    var rois = JsonUtils.Read<List<ObjectROI>>(json["ROIs"], BindingFlags.Instance | BindingFlags.Public);
                                    Utils.ExportAnnotation(Utils.YOLOAnnotationPath(train_ann + "/" + Path.GetFileName(img_file)), rois);
                                    total_train_cnt++;
                                }
                                else
                                {
                                    img.Save(val_img + "/" + Path.GetFileName(img_file));
                                    var json = Json.ReadFromFile(Utils.JsonAnnotationPath(img_file));
                                    var rois = JsonUtils.Read<List<ObjectROI>>(json["ROIs"], BindingFlags.Instance | BindingFlags.Public);
                                    Utils.ExportAnnotation(Utils.YOLOAnnotationPath(val_ann + "/" + Path.GetFileName(img_file)), rois);
                                    total_val_cnt++;
                                }
                                trainCnt++;
                            }
                    }
                    catch (Exception err)
                    {
                        Logger.Error(err.Message);
                        Logger.Trace(err.StackTrace);
                    }
                });
                DialogUtils.ShowInfoMsg($"Export done!\nTotal train item: {total_train_cnt}\nTotal eval item: {total_val_cnt}");
                Process.Start("explorer.exe", dir);
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
                Logger.Trace(err.StackTrace);
            }

        }

        private void hotkeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormHelpView.Show("", @"Hotkey
-----
1-9: Select class
Ctrl+[1-9]: Set class to selected ROI
ESC: Clear selection
E: Next image
Q: Prev image
A: Add item
D/DEL: Delete item
U: Undo delete
Ctrl+M: Clone model mode-> Alt+Drag to draw reference vector
Ctrl+N: Normal mode
Ctrl+R: Remove all items

Operation
-----
1. Select SourceExt (iput image extension)
2. Select ExportFormat
3. Create object classes and anotate
4. Export
");
        }

        private void logToolStripMenu_Click(object sender, EventArgs e)
        {
            // The single assignment flips the menu check and makes the log visible exactly when it
            // is checked.
            logView1.Visible = logToolStripMenuItem.Checked = !logToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Menus answer their mnemonics only with Alt, as on Windows. Mono's menu strips answer them
        /// without it, which took the hotkeys E, F, H, T and V.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            // Alt only has to be among the held modifiers, so Alt+Shift mnemonics still work.
            return (ModifierKeys & Keys.Alt) == Keys.Alt && base.ProcessMnemonic(charCode);
        }

        /// <summary>
        /// Marks digit keys handled so the list box does not use them to jump to a file name
        /// starting with that digit; the form's KeyUp still turns them into class choices.
        /// </summary>
        private void lbFiles_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    break;
                default:
                    return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// KeyPress gets the same filter, since the list box's type-ahead search acts on the typed
        /// character.
        /// </summary>
        private void lbFiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    e.Handled = true;
                    break;
            }
        }

        private void evaluateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The inference test form gets the configured class list.
            new FormInferenceTest(Global.Settings.ObjectClasses).ShowDialog();
        }

        private void trainModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormTrain().ShowDialog();
        }
    }
}
