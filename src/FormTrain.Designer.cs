namespace VelleRo
{
    partial class FormTrain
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
            this.flatLabel1 = new Abeo.Controls.FlatLabel();
            this.tb_Dir = new System.Windows.Forms.TextBox();
            this.bt_Browse = new Abeo.Controls.FlatButton();
            this.flatLabel2 = new Abeo.Controls.FlatLabel();
            this.tb_Python = new System.Windows.Forms.TextBox();
            this.bt_Train = new Abeo.Controls.FlatButton();
            this.logView1 = new LotusAPI.Controls.LogView();
            this.SuspendLayout();
            // 
            // flatLabel1
            // 
            this.flatLabel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel1.Location = new System.Drawing.Point(12, 15);
            this.flatLabel1.Name = "flatLabel1";
            this.flatLabel1.Size = new System.Drawing.Size(90, 24);
            this.flatLabel1.Text = "Data set";
            this.flatLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Dir
            // 
            this.tb_Dir.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tb_Dir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Dir.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.tb_Dir.Location = new System.Drawing.Point(108, 15);
            this.tb_Dir.Name = "tb_Dir";
            this.tb_Dir.Size = new System.Drawing.Size(470, 24);
            this.tb_Dir.TabIndex = 0;
            // 
            // bt_Browse
            // 
            this.bt_Browse.BackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.bt_Browse.BorderSize = 0;
            this.bt_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Browse.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.bt_Browse.Location = new System.Drawing.Point(584, 14);
            this.bt_Browse.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.bt_Browse.Name = "bt_Browse";
            this.bt_Browse.Size = new System.Drawing.Size(36, 26);
            this.bt_Browse.TabIndex = 1;
            this.bt_Browse.Text = "...";
            this.bt_Browse.UseVisualStyleBackColor = false;
            this.bt_Browse.Click += new System.EventHandler(this.bt_Browse_Click);
            // 
            // flatLabel2
            // 
            this.flatLabel2.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel2.Location = new System.Drawing.Point(12, 50);
            this.flatLabel2.Name = "flatLabel2";
            this.flatLabel2.Size = new System.Drawing.Size(90, 24);
            this.flatLabel2.Text = "Python";
            this.flatLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Python
            // 
            this.tb_Python.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tb_Python.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Python.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.tb_Python.Location = new System.Drawing.Point(108, 50);
            this.tb_Python.Name = "tb_Python";
            this.tb_Python.Size = new System.Drawing.Size(200, 24);
            this.tb_Python.TabIndex = 2;
            this.tb_Python.Text = "python";
            // 
            // bt_Train
            // 
            this.bt_Train.BackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.bt_Train.BorderSize = 0;
            this.bt_Train.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Train.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.bt_Train.Location = new System.Drawing.Point(500, 48);
            this.bt_Train.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.bt_Train.Name = "bt_Train";
            this.bt_Train.Size = new System.Drawing.Size(120, 30);
            this.bt_Train.TabIndex = 3;
            this.bt_Train.Text = "TRAIN";
            this.bt_Train.UseVisualStyleBackColor = false;
            this.bt_Train.Click += new System.EventHandler(this.bt_Train_Click);
            // 
            // logView1
            // 
            this.logView1.BackColor = System.Drawing.Color.FromArgb(0, 11, 22);
            this.logView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logView1.ColorDateTime = System.Drawing.Color.FromArgb(85, 110, 118);
            this.logView1.ColorDebug = System.Drawing.Color.FromArgb(98, 123, 131);
            this.logView1.ColorError = System.Drawing.Color.FromArgb(229, 59, 39);
            this.logView1.ColorInfo = System.Drawing.Color.FromArgb(0, 142, 212);
            this.logView1.ColorNormal = System.Drawing.Color.FromArgb(239, 231, 212);
            this.logView1.ColorWarning = System.Drawing.Color.FromArgb(186, 135, 0);
            this.logView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.logView1.Font = new System.Drawing.Font("Consolas", 9F);
            this.logView1.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.logView1.Location = new System.Drawing.Point(0, 90);
            this.logView1.Name = "logView1";
            this.logView1.ReadOnly = true;
            this.logView1.Size = new System.Drawing.Size(632, 330);
            this.logView1.TabIndex = 4;
            this.logView1.Text = "";
            // 
            // FormTrain
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.ClientSize = new System.Drawing.Size(632, 420);
            this.Controls.Add(this.flatLabel1);
            this.Controls.Add(this.tb_Dir);
            this.Controls.Add(this.bt_Browse);
            this.Controls.Add(this.flatLabel2);
            this.Controls.Add(this.tb_Python);
            this.Controls.Add(this.bt_Train);
            this.Controls.Add(this.logView1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTrain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Train model";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Abeo.Controls.FlatLabel flatLabel1;
        private System.Windows.Forms.TextBox tb_Dir;
        private Abeo.Controls.FlatButton bt_Browse;
        private Abeo.Controls.FlatLabel flatLabel2;
        private System.Windows.Forms.TextBox tb_Python;
        private Abeo.Controls.FlatButton bt_Train;
        private LotusAPI.Controls.LogView logView1;
    }
}
