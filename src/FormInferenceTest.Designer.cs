namespace VelleRo
{
    partial class FormInferenceTest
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
            this.flatPanel1 = new Abeo.Controls.FlatPanel();
            this.lbl_Result = new Abeo.Controls.FlatLabel();
            this.bt_Run = new Abeo.Controls.FlatButton();
            this.bt_Browse = new Abeo.Controls.FlatButton();
            this.tb_Path = new System.Windows.Forms.TextBox();
            this.iv = new LotusAPI.Controls.FastImageView();
            this.flatPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv)).BeginInit();
            this.SuspendLayout();
            // 
            // flatPanel1
            // 
            this.flatPanel1.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.flatPanel1.Controls.Add(this.lbl_Result);
            this.flatPanel1.Controls.Add(this.bt_Run);
            this.flatPanel1.Controls.Add(this.bt_Browse);
            this.flatPanel1.Controls.Add(this.tb_Path);
            this.flatPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flatPanel1.Name = "flatPanel1";
            this.flatPanel1.Size = new System.Drawing.Size(800, 40);
            // 
            // tb_Path
            // 
            this.tb_Path.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tb_Path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Path.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.tb_Path.Location = new System.Drawing.Point(8, 8);
            this.tb_Path.Name = "tb_Path";
            this.tb_Path.Size = new System.Drawing.Size(420, 24);
            this.tb_Path.TabIndex = 0;
            // 
            // bt_Browse
            // 
            this.bt_Browse.BackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.bt_Browse.BorderSize = 0;
            this.bt_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Browse.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.bt_Browse.Location = new System.Drawing.Point(434, 7);
            this.bt_Browse.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.bt_Browse.Name = "bt_Browse";
            this.bt_Browse.Size = new System.Drawing.Size(36, 26);
            this.bt_Browse.TabIndex = 1;
            this.bt_Browse.Text = "...";
            this.bt_Browse.UseVisualStyleBackColor = false;
            this.bt_Browse.Click += new System.EventHandler(this.bt_Browse_Click);
            // 
            // bt_Run
            // 
            this.bt_Run.BackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.bt_Run.BorderSize = 0;
            this.bt_Run.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Run.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.bt_Run.Location = new System.Drawing.Point(476, 5);
            this.bt_Run.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.bt_Run.Name = "bt_Run";
            this.bt_Run.Size = new System.Drawing.Size(100, 30);
            this.bt_Run.TabIndex = 2;
            this.bt_Run.Text = "RUN";
            this.bt_Run.UseVisualStyleBackColor = false;
            this.bt_Run.Click += new System.EventHandler(this.bt_Run_Click);
            // 
            // lbl_Result
            // 
            this.lbl_Result.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Result.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_Result.ForeColor = System.Drawing.Color.FromArgb(241, 196, 13);
            this.lbl_Result.Name = "lbl_Result";
            this.lbl_Result.Size = new System.Drawing.Size(200, 40);
            this.lbl_Result.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iv
            // 
            this.iv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iv.Name = "iv";
            this.iv.ShowImageBorder = true;
            this.iv.TabIndex = 3;
            this.iv.UseCustomMouseEvent = true;
            this.iv.PostRenderDrawEvent += new LotusAPI.Controls.FastImageView.PostRenderDrawEventHandler(this.iv_PostRenderDrawEvent);
            // 
            // FormInferenceTest
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 11, 22);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.iv);
            this.Controls.Add(this.flatPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Name = "FormInferenceTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inference test";
            this.flatPanel1.ResumeLayout(false);
            this.flatPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv)).EndInit();
            this.ResumeLayout(false);

        }

        private Abeo.Controls.FlatPanel flatPanel1;
        private Abeo.Controls.FlatLabel lbl_Result;
        private Abeo.Controls.FlatButton bt_Run;
        private Abeo.Controls.FlatButton bt_Browse;
        private System.Windows.Forms.TextBox tb_Path;
        private LotusAPI.Controls.FastImageView iv;
    }
}
