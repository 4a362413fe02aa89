namespace VelleRo
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lbFiles = new Abeo.Controls.FlatListBox();
            this.flatLabel4 = new Abeo.Controls.FlatLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.iv = new LotusAPI.Controls.FastImageView();
            this.lblCrrFile = new Abeo.Controls.FlatLabel();
            this.dgv_Stat = new Abeo.Controls.AdvancedDataGrid();
            this.barChart1 = new Abeo.Controls.DataVisualization.BarChart();
            this.flatPanel2 = new Abeo.Controls.FlatPanel();
            this.flatLabel2 = new Abeo.Controls.FlatLabel();
            this.flatButton2 = new Abeo.Controls.FlatButton();
            this.pieChart1 = new Abeo.Controls.DataVisualization.PieChart();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evaluateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hotkeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.flatPanel1 = new Abeo.Controls.FlatPanel();
            this.cbb_RectMode = new Abeo.Controls.FlatComboBox();
            this.cbb_ViewMode = new Abeo.Controls.FlatComboBox();
            this.flatLabel3 = new Abeo.Controls.FlatLabel();
            this.btAssist = new Abeo.Controls.FlatButton();
            this.cbb_Processing = new Abeo.Controls.FlatComboBox();
            this.lbl_Output = new Abeo.Controls.FlatLabel();
            this.cbb_CrrClass = new Abeo.Controls.FlatComboBox();
            this.flatLabel1 = new Abeo.Controls.FlatLabel();
            this.bt_Setting = new Abeo.Controls.FlatButton();
            this.logView1 = new LotusAPI.Controls.LogView();
            this.trainModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv)).BeginInit();
            this.flatPanel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.flatPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 55);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lbFiles);
            this.splitContainer1.Panel1.Controls.Add(this.flatLabel4);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1838, 814);
            this.splitContainer1.SplitterDistance = 273;
            this.splitContainer1.TabIndex = 9;
            // 
            // lbFiles
            // 
            this.lbFiles.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.lbFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFiles.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lbFiles.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lbFiles.FormattingEnabled = true;
            this.lbFiles.IntegralHeight = false;
            this.lbFiles.ItemHeight = 17;
            this.lbFiles.Location = new System.Drawing.Point(0, 24);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new System.Drawing.Size(273, 790);
            this.lbFiles.TabIndex = 8;
            this.lbFiles.SelectedIndexChanged += new System.EventHandler(this.lbFiles_SelectedIndexChanged);
            this.lbFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbFiles_KeyDown);
            this.lbFiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbFiles_KeyPress);
            // 
            // flatLabel4
            // 
            this.flatLabel4.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.flatLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.flatLabel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel4.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatLabel4.ForeColor = System.Drawing.Color.FromArgb(146, 161, 162);
            this.flatLabel4.Location = new System.Drawing.Point(0, 0);
            this.flatLabel4.Name = "flatLabel4";
            this.flatLabel4.RuntimeEditable = true;
            this.flatLabel4.Size = new System.Drawing.Size(273, 24);
            this.flatLabel4.TabIndex = 7;
            this.flatLabel4.Text = "FILES";
            this.flatLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.iv);
            this.splitContainer2.Panel1.Controls.Add(this.lblCrrFile);
            this.splitContainer2.Panel2.Controls.Add(this.dgv_Stat);
            this.splitContainer2.Panel2.Controls.Add(this.barChart1);
            this.splitContainer2.Panel2.Controls.Add(this.flatPanel2);
            this.splitContainer2.Panel2.Controls.Add(this.pieChart1);
            this.splitContainer2.Size = new System.Drawing.Size(1561, 814);
            this.splitContainer2.SplitterDistance = 1222;
            this.splitContainer2.TabIndex = 0;
            // 
            // iv
            // 
            this.iv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iv.DrawFPS = false;
            this.iv.EnablePanZoom = true;
            this.iv.FontDebug = new System.Drawing.Font("Consolas", 12F);
            this.iv.FrameRate = 60;
            this.iv.Location = new System.Drawing.Point(0, 24);
            this.iv.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.iv.Name = "iv";
            this.iv.OpenGLVersion = SharpGL.Version.OpenGLVersion.OpenGL2_1;
            this.iv.RenderContextType = SharpGL.RenderContextType.FBO;
            this.iv.RenderTrigger = SharpGL.RenderTrigger.Manual;
            this.iv.SelectionType = LotusAPI.Controls.FastImageView.SelectionMode.NONE;
            this.iv.ShowCrossHair = true;
            this.iv.ShowDebugInfo = false;
            this.iv.ShowImageBorder = true;
            this.iv.ShowPixelInfo = true;
            this.iv.Size = new System.Drawing.Size(1222, 790);
            this.iv.TabIndex = 6;
            this.iv.UseCustomMouseEvent = false;
            this.iv.ZoomPanModifierKey = System.Windows.Forms.Keys.None;
            this.iv.MouseDown += new LotusAPI.Controls.FastImageView.MouseEventHandler(this.iv_MouseDown);
            this.iv.MouseUp += new LotusAPI.Controls.FastImageView.MouseEventHandler(this.iv_MouseUp);
            this.iv.MouseClick += new LotusAPI.Controls.FastImageView.MouseEventHandler(this.iv_MouseClick);
            this.iv.MouseMove += new LotusAPI.Controls.FastImageView.MouseEventHandler(this.iv_MouseMove);
            this.iv.MouseWheel += new LotusAPI.Controls.FastImageView.MouseEventHandler(this.iv_MouseWheel);
            this.iv.PostRenderDrawEvent += new LotusAPI.Controls.FastImageView.PostRenderDrawEventHandler(this.iv_PostRenderDrawEvent);
            this.iv.ROISelectedEvent += new LotusAPI.Controls.FastImageView.ROISelectedEventHandler(this.iv_ROISelectedEvent);
            this.iv.RectRegionSelectedEvent += new LotusAPI.Controls.FastImageView.RectRegionSelectedEventHandler(this.iv_RectRegionSelectedEvent);
            this.iv.KeyUp += new System.Windows.Forms.KeyEventHandler(this.iv_KeyUp);
            // 
            // lblCrrFile
            // 
            this.lblCrrFile.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.lblCrrFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCrrFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCrrFile.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrrFile.ForeColor = System.Drawing.Color.FromArgb(146, 161, 162);
            this.lblCrrFile.Location = new System.Drawing.Point(0, 0);
            this.lblCrrFile.Name = "lblCrrFile";
            this.lblCrrFile.RuntimeEditable = true;
            this.lblCrrFile.Size = new System.Drawing.Size(1222, 24);
            this.lblCrrFile.TabIndex = 13;
            this.lblCrrFile.Text = "Current file";
            this.lblCrrFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgv_Stat
            // 
            this.dgv_Stat.BackColor = System.Drawing.Color.Transparent;
            this.dgv_Stat.CellBorderColor = System.Drawing.Color.FromArgb(0, 43, 55);
            this.dgv_Stat.CellColorMode = false;
            this.dgv_Stat.CellTextPadding = 3;
            this.dgv_Stat.ColumnBorderOnly = false;
            this.dgv_Stat.DataSource = null;
            this.dgv_Stat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Stat.ExpandLastColumn = false;
            this.dgv_Stat.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dgv_Stat.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.dgv_Stat.HeaderBackColor = System.Drawing.Color.FromArgb(0, 66, 77);
            this.dgv_Stat.HeaderFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.dgv_Stat.HeaderForeColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.dgv_Stat.ItemBackColorEven = System.Drawing.Color.FromArgb(0, 54, 67);
            this.dgv_Stat.ItemBackColorOdd = System.Drawing.Color.FromArgb(0, 43, 55);
            this.dgv_Stat.ItemForeColorEven = System.Drawing.Color.FromArgb(239, 231, 212);
            this.dgv_Stat.ItemForeColorOdd = System.Drawing.Color.FromArgb(239, 231, 212);
            this.dgv_Stat.Location = new System.Drawing.Point(0, 24);
            this.dgv_Stat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgv_Stat.Name = "dgv_Stat";
            this.dgv_Stat.NumberFormat = "F3";
            this.dgv_Stat.SelectionColor = System.Drawing.Color.FromArgb(254, 245, 226);
            this.dgv_Stat.ShowHeader = true;
            this.dgv_Stat.ShowSelection = false;
            this.dgv_Stat.Size = new System.Drawing.Size(335, 147);
            this.dgv_Stat.StretchRows = false;
            this.dgv_Stat.TabIndex = 9;
            this.dgv_Stat.UniformColumnSize = false;
            // 
            // barChart1
            // 
            this.barChart1.AxisTitleX = "X axis";
            this.barChart1.AxisTitleY = "Y axis";
            this.barChart1.BackColor = System.Drawing.Color.Transparent;
            this.barChart1.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.barChart1.BorderCorners = Abeo.Controls.Roundable.Corners.None;
            this.barChart1.BorderRadius = 0;
            this.barChart1.BorderThickness = 0;
            this.barChart1.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.barChart1.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 77, 88);
            this.barChart1.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 44, 55);
            this.barChart1.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 99, 110);
            this.barChart1.DebugMode = false;
            this.barChart1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barChart1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.barChart1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.barChart1.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.barChart1.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.barChart1.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.barChart1.Icon = null;
            this.barChart1.IconPortion = 0.3F;
            this.barChart1.IconSize = 24;
            this.barChart1.IconVisible = false;
            this.barChart1.Image = null;
            this.barChart1.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Zoom;
            this.barChart1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.barChart1.Location = new System.Drawing.Point(0, 171);
            this.barChart1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.barChart1.Name = "barChart1";
            this.barChart1.Padding = new System.Windows.Forms.Padding(10);
            this.barChart1.Size = new System.Drawing.Size(335, 387);
            this.barChart1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.barChart1.TabIndex = 11;
            this.barChart1.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.barChart1.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.barChart1.TagOffset = 5;
            this.barChart1.TagVisible = false;
            this.barChart1.TagWidth = 5;
            this.barChart1.Text = "barChart";
            this.barChart1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.barChart1.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.barChart1.Title = "Classes";
            // 
            // flatPanel2
            // 
            this.flatPanel2.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.flatPanel2.Controls.Add(this.flatLabel2);
            this.flatPanel2.Controls.Add(this.flatButton2);
            this.flatPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flatPanel2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatPanel2.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatPanel2.Location = new System.Drawing.Point(0, 0);
            this.flatPanel2.Name = "flatPanel2";
            this.flatPanel2.Size = new System.Drawing.Size(335, 24);
            this.flatPanel2.TabIndex = 10;
            // 
            // flatLabel2
            // 
            this.flatLabel2.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatLabel2.ForeColor = System.Drawing.Color.FromArgb(146, 161, 162);
            this.flatLabel2.Location = new System.Drawing.Point(0, 0);
            this.flatLabel2.Name = "flatLabel2";
            this.flatLabel2.RuntimeEditable = true;
            this.flatLabel2.Size = new System.Drawing.Size(311, 24);
            this.flatLabel2.TabIndex = 0;
            this.flatLabel2.Text = "STAT";
            this.flatLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flatButton2
            // 
            this.flatButton2.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.flatButton2.BorderColor = System.Drawing.Color.Empty;
            this.flatButton2.BorderSize = 0;
            this.flatButton2.Dock = System.Windows.Forms.DockStyle.Right;
            this.flatButton2.FlatAppearance.BorderSize = 0;
            this.flatButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.flatButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.flatButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatButton2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.flatButton2.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.flatButton2.Image = ((System.Drawing.Image)(resources.GetObject("flatButton2.Image")));
            this.flatButton2.Location = new System.Drawing.Point(311, 0);
            this.flatButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flatButton2.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.flatButton2.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.flatButton2.Name = "flatButton2";
            this.flatButton2.Size = new System.Drawing.Size(24, 24);
            this.flatButton2.TabIndex = 1;
            this.flatButton2.UseVisualStyleBackColor = false;
            this.flatButton2.Click += new System.EventHandler(this.flatButton2_Click);
            // 
            // pieChart1
            // 
            this.pieChart1.AxisTitleX = "X axis";
            this.pieChart1.AxisTitleY = "Y axis";
            this.pieChart1.BackColor = System.Drawing.Color.Transparent;
            this.pieChart1.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.pieChart1.BorderCorners = Abeo.Controls.Roundable.Corners.None;
            this.pieChart1.BorderRadius = 0;
            this.pieChart1.BorderThickness = 0;
            this.pieChart1.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pieChart1.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 77, 88);
            this.pieChart1.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pieChart1.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 99, 110);
            this.pieChart1.DebugMode = false;
            this.pieChart1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pieChart1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.pieChart1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.pieChart1.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pieChart1.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.pieChart1.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.pieChart1.Icon = null;
            this.pieChart1.IconPortion = 0.3F;
            this.pieChart1.IconSize = 24;
            this.pieChart1.IconVisible = false;
            this.pieChart1.Image = null;
            this.pieChart1.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Zoom;
            this.pieChart1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.pieChart1.Location = new System.Drawing.Point(0, 558);
            this.pieChart1.Margin = new System.Windows.Forms.Padding(0);
            this.pieChart1.Name = "pieChart1";
            this.pieChart1.Padding = new System.Windows.Forms.Padding(10);
            this.pieChart1.Size = new System.Drawing.Size(335, 256);
            this.pieChart1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.pieChart1.TabIndex = 12;
            this.pieChart1.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.pieChart1.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.pieChart1.TagOffset = 5;
            this.pieChart1.TagVisible = false;
            this.pieChart1.TagWidth = 5;
            this.pieChart1.Text = "Composition";
            this.pieChart1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pieChart1.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.pieChart1.Title = "Composition";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1838, 25);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDirectoryToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 21);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openDirectoryToolStripMenuItem
            // 
            this.openDirectoryToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.openDirectoryToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.openDirectoryToolStripMenuItem.Name = "openDirectoryToolStripMenuItem";
            this.openDirectoryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openDirectoryToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.openDirectoryToolStripMenuItem.Text = "&Open Directory...";
            this.openDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openDirectoryToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.saveToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.exportToolStripMenuItem.Text = "Export...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.closeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logToolStripMenuItem});
            this.viewToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(48, 21);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Checked = true;
            this.logToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.logToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.logToolStripMenuItem.Text = "Log";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenu_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cloneModelToolStripMenuItem});
            this.editToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(43, 21);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // cloneModelToolStripMenuItem
            // 
            this.cloneModelToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cloneModelToolStripMenuItem.Name = "cloneModelToolStripMenuItem";
            this.cloneModelToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cloneModelToolStripMenuItem.Text = "&Clone model";
            this.cloneModelToolStripMenuItem.Click += new System.EventHandler(this.cloneModelToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageConverterToolStripMenuItem,
            this.trainModelToolStripMenuItem,
            this.evaluateToolStripMenuItem});
            this.toolsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(51, 21);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // imageConverterToolStripMenuItem
            // 
            this.imageConverterToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.imageConverterToolStripMenuItem.Name = "imageConverterToolStripMenuItem";
            this.imageConverterToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
            this.imageConverterToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.imageConverterToolStripMenuItem.Text = "Image converter...";
            this.imageConverterToolStripMenuItem.Click += new System.EventHandler(this.imageConverterToolStripMenuItem_Click);
            // 
            // evaluateToolStripMenuItem
            // 
            this.evaluateToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.evaluateToolStripMenuItem.Name = "evaluateToolStripMenuItem";
            this.evaluateToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.evaluateToolStripMenuItem.Text = "Inference test...";
            this.evaluateToolStripMenuItem.Click += new System.EventHandler(this.evaluateToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hotkeyToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(48, 21);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // hotkeyToolStripMenuItem
            // 
            this.hotkeyToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.hotkeyToolStripMenuItem.Name = "hotkeyToolStripMenuItem";
            this.hotkeyToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.hotkeyToolStripMenuItem.Text = "Hotkey";
            this.hotkeyToolStripMenuItem.Click += new System.EventHandler(this.hotkeyToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitter1
            // 
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 869);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1838, 6);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // flatPanel1
            // 
            this.flatPanel1.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.flatPanel1.Controls.Add(this.cbb_RectMode);
            this.flatPanel1.Controls.Add(this.cbb_ViewMode);
            this.flatPanel1.Controls.Add(this.flatLabel3);
            this.flatPanel1.Controls.Add(this.btAssist);
            this.flatPanel1.Controls.Add(this.cbb_Processing);
            this.flatPanel1.Controls.Add(this.lbl_Output);
            this.flatPanel1.Controls.Add(this.cbb_CrrClass);
            this.flatPanel1.Controls.Add(this.flatLabel1);
            this.flatPanel1.Controls.Add(this.bt_Setting);
            this.flatPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flatPanel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatPanel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatPanel1.Location = new System.Drawing.Point(0, 25);
            this.flatPanel1.Name = "flatPanel1";
            this.flatPanel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.flatPanel1.Size = new System.Drawing.Size(1838, 30);
            this.flatPanel1.TabIndex = 1;
            // 
            // cbb_RectMode
            // 
            this.cbb_RectMode.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbb_RectMode.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.cbb_RectMode.ButtonBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_RectMode.ButtonForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_RectMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbb_RectMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbb_RectMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbb_RectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_RectMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbb_RectMode.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cbb_RectMode.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_RectMode.ItemListBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_RectMode.ItemListForeColor = System.Drawing.Color.FromArgb(146, 161, 161);
            this.cbb_RectMode.ItemListSelectedBackColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.cbb_RectMode.ItemListSelectedForeColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.cbb_RectMode.Items.AddRange(new object[] {
            "RECT",
            "LINE",
            "HEAD"});
            this.cbb_RectMode.Location = new System.Drawing.Point(756, 2);
            this.cbb_RectMode.Name = "cbb_RectMode";
            this.cbb_RectMode.Size = new System.Drawing.Size(100, 26);
            this.cbb_RectMode.TabIndex = 20;
            // 
            // cbb_ViewMode
            // 
            this.cbb_ViewMode.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbb_ViewMode.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.cbb_ViewMode.ButtonBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_ViewMode.ButtonForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_ViewMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbb_ViewMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbb_ViewMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbb_ViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ViewMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbb_ViewMode.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cbb_ViewMode.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_ViewMode.ItemListBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_ViewMode.ItemListForeColor = System.Drawing.Color.FromArgb(146, 161, 161);
            this.cbb_ViewMode.ItemListSelectedBackColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.cbb_ViewMode.ItemListSelectedForeColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.cbb_ViewMode.Items.AddRange(new object[] {
            "ALL",
            "SELECTED CLASS"});
            this.cbb_ViewMode.Location = new System.Drawing.Point(607, 2);
            this.cbb_ViewMode.Name = "cbb_ViewMode";
            this.cbb_ViewMode.Size = new System.Drawing.Size(149, 26);
            this.cbb_ViewMode.TabIndex = 17;
            // 
            // flatLabel3
            // 
            this.flatLabel3.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.flatLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel3.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.flatLabel3.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel3.Location = new System.Drawing.Point(520, 2);
            this.flatLabel3.Name = "flatLabel3";
            this.flatLabel3.RuntimeEditable = true;
            this.flatLabel3.Size = new System.Drawing.Size(87, 26);
            this.flatLabel3.TabIndex = 19;
            this.flatLabel3.Text = "View Mode";
            this.flatLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btAssist
            // 
            this.btAssist.BorderColor = System.Drawing.Color.Empty;
            this.btAssist.BorderSize = 0;
            this.btAssist.Dock = System.Windows.Forms.DockStyle.Left;
            this.btAssist.FlatAppearance.BorderSize = 0;
            this.btAssist.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btAssist.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btAssist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAssist.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btAssist.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.btAssist.Location = new System.Drawing.Point(440, 2);
            this.btAssist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btAssist.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btAssist.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btAssist.Name = "btAssist";
            this.btAssist.Size = new System.Drawing.Size(80, 26);
            this.btAssist.TabIndex = 16;
            this.btAssist.Text = "ASSIST";
            this.btAssist.UseVisualStyleBackColor = false;
            this.btAssist.Visible = false;
            this.btAssist.Click += new System.EventHandler(this.btAssist_Click);
            // 
            // cbb_Processing
            // 
            this.cbb_Processing.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbb_Processing.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.cbb_Processing.ButtonBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_Processing.ButtonForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_Processing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbb_Processing.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbb_Processing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbb_Processing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Processing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbb_Processing.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cbb_Processing.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_Processing.ItemListBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_Processing.ItemListForeColor = System.Drawing.Color.FromArgb(146, 161, 161);
            this.cbb_Processing.ItemListSelectedBackColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.cbb_Processing.ItemListSelectedForeColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.cbb_Processing.Items.AddRange(new object[] {
            "NONE",
            "EQUALIZE"});
            this.cbb_Processing.Location = new System.Drawing.Point(294, 2);
            this.cbb_Processing.Name = "cbb_Processing";
            this.cbb_Processing.Size = new System.Drawing.Size(146, 26);
            this.cbb_Processing.TabIndex = 15;
            // 
            // lbl_Output
            // 
            this.lbl_Output.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.lbl_Output.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Output.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Output.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Output.ForeColor = System.Drawing.Color.FromArgb(241, 196, 13);
            this.lbl_Output.Location = new System.Drawing.Point(1503, 2);
            this.lbl_Output.Name = "lbl_Output";
            this.lbl_Output.RuntimeEditable = true;
            this.lbl_Output.Size = new System.Drawing.Size(303, 26);
            this.lbl_Output.TabIndex = 8;
            this.lbl_Output.Text = "YOLO";
            this.lbl_Output.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_CrrClass
            // 
            this.cbb_CrrClass.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbb_CrrClass.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.cbb_CrrClass.ButtonBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_CrrClass.ButtonForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_CrrClass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbb_CrrClass.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbb_CrrClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbb_CrrClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_CrrClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbb_CrrClass.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cbb_CrrClass.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_CrrClass.ItemListBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_CrrClass.ItemListForeColor = System.Drawing.Color.FromArgb(146, 161, 161);
            this.cbb_CrrClass.ItemListSelectedBackColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.cbb_CrrClass.ItemListSelectedForeColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.cbb_CrrClass.Location = new System.Drawing.Point(50, 2);
            this.cbb_CrrClass.Name = "cbb_CrrClass";
            this.cbb_CrrClass.Size = new System.Drawing.Size(244, 26);
            this.cbb_CrrClass.TabIndex = 9;
            // 
            // flatLabel1
            // 
            this.flatLabel1.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flatLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.flatLabel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel1.Location = new System.Drawing.Point(0, 2);
            this.flatLabel1.Name = "flatLabel1";
            this.flatLabel1.RuntimeEditable = true;
            this.flatLabel1.Size = new System.Drawing.Size(50, 26);
            this.flatLabel1.TabIndex = 0;
            this.flatLabel1.Text = "Class";
            this.flatLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_Setting
            // 
            this.bt_Setting.BackColor = System.Drawing.Color.Transparent;
            this.bt_Setting.BorderColor = System.Drawing.Color.Empty;
            this.bt_Setting.BorderSize = 0;
            this.bt_Setting.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_Setting.FlatAppearance.BorderSize = 0;
            this.bt_Setting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.bt_Setting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.bt_Setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Setting.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.bt_Setting.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.bt_Setting.Image = ((System.Drawing.Image)(resources.GetObject("bt_Setting.Image")));
            this.bt_Setting.Location = new System.Drawing.Point(1806, 2);
            this.bt_Setting.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bt_Setting.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.bt_Setting.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.bt_Setting.Name = "bt_Setting";
            this.bt_Setting.Size = new System.Drawing.Size(32, 26);
            this.bt_Setting.TabIndex = 0;
            this.bt_Setting.UseVisualStyleBackColor = false;
            this.bt_Setting.Click += new System.EventHandler(this.btSetting_Click);
            // 
            // logView1
            // 
            this.logView1.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.logView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logView1.ColorDateTime = System.Drawing.Color.FromArgb(85, 110, 118);
            this.logView1.ColorDebug = System.Drawing.Color.FromArgb(98, 123, 131);
            this.logView1.ColorError = System.Drawing.Color.FromArgb(229, 59, 39);
            this.logView1.ColorFatal = System.Drawing.Color.FromArgb(218, 66, 129);
            this.logView1.ColorInfo = System.Drawing.Color.FromArgb(0, 142, 212);
            this.logView1.ColorNormal = System.Drawing.Color.FromArgb(239, 231, 212);
            this.logView1.ColorSuccess = System.Drawing.Color.FromArgb(39, 174, 96);
            this.logView1.ColorTrace = System.Drawing.Color.FromArgb(98, 123, 131);
            this.logView1.ColorWarning = System.Drawing.Color.FromArgb(186, 135, 0);
            this.logView1.DateTimeFormat = LotusAPI.Controls.LogDateTimeFormat.Time;
            this.logView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.logView1.Font = new System.Drawing.Font("Consolas", 9F);
            this.logView1.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.logView1.HideSelection = false;
            this.logView1.LineBuffer = 1000;
            this.logView1.Location = new System.Drawing.Point(0, 875);
            this.logView1.Name = "logView1";
            this.logView1.ReadOnly = true;
            this.logView1.ShowDateTime = true;
            this.logView1.Size = new System.Drawing.Size(1838, 271);
            this.logView1.TabIndex = 2;
            this.logView1.Text = "";
            this.logView1.UpdateInterval = 100;
            // 
            // trainModelToolStripMenuItem
            // 
            this.trainModelToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.trainModelToolStripMenuItem.Name = "trainModelToolStripMenuItem";
            this.trainModelToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.trainModelToolStripMenuItem.Text = "Train model...";
            this.trainModelToolStripMenuItem.Click += new System.EventHandler(this.trainModelToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 11, 22);
            this.ClientSize = new System.Drawing.Size(1838, 1146);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.flatPanel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.logView1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "Image Annotator v1.0";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iv)).EndInit();
            this.flatPanel2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.flatPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Abeo.Controls.FlatPanel flatPanel1;
        private LotusAPI.Controls.LogView logView1;
        private Abeo.Controls.FlatButton bt_Setting;
        private LotusAPI.Controls.FastImageView iv;
        private Abeo.Controls.FlatComboBox cbb_CrrClass;
        private Abeo.Controls.FlatListBox lbFiles;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Abeo.Controls.AdvancedDataGrid dgv_Stat;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageConverterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private Abeo.Controls.FlatLabel flatLabel1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private Abeo.Controls.FlatPanel flatPanel2;
        private Abeo.Controls.FlatLabel flatLabel2;
        private Abeo.Controls.FlatButton flatButton2;
        private Abeo.Controls.FlatLabel lbl_Output;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hotkeyToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private Abeo.Controls.FlatLabel lblCrrFile;
        private Abeo.Controls.FlatComboBox cbb_Processing;
        private Abeo.Controls.FlatButton btAssist;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneModelToolStripMenuItem;
        private Abeo.Controls.DataVisualization.PieChart pieChart1;
        private Abeo.Controls.DataVisualization.BarChart barChart1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private Abeo.Controls.FlatLabel flatLabel4;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem evaluateToolStripMenuItem;
        private Abeo.Controls.FlatComboBox cbb_ViewMode;
        private Abeo.Controls.FlatLabel flatLabel3;
        private Abeo.Controls.FlatComboBox cbb_RectMode;
        private System.Windows.Forms.ToolStripMenuItem trainModelToolStripMenuItem;
    }
}
