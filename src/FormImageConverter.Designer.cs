namespace VelleRo
{
    partial class FormImageConverter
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
            this.cbb_Source = new Abeo.Controls.FlatComboBox();
            this.flatLabel3 = new Abeo.Controls.FlatLabel();
            this.cbb_Target = new Abeo.Controls.FlatComboBox();
            this.bt_Convert = new Abeo.Controls.FlatButton();
            this.SuspendLayout();
            // 
            // flatLabel1
            // 
            this.flatLabel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel1.Location = new System.Drawing.Point(12, 15);
            this.flatLabel1.Name = "flatLabel1";
            this.flatLabel1.Size = new System.Drawing.Size(90, 24);
            this.flatLabel1.Text = "Folder";
            this.flatLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Dir
            // 
            this.tb_Dir.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tb_Dir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Dir.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.tb_Dir.Location = new System.Drawing.Point(108, 15);
            this.tb_Dir.Name = "tb_Dir";
            this.tb_Dir.Size = new System.Drawing.Size(330, 24);
            this.tb_Dir.TabIndex = 0;
            // 
            // bt_Browse
            // 
            this.bt_Browse.BackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.bt_Browse.BorderSize = 0;
            this.bt_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Browse.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.bt_Browse.Location = new System.Drawing.Point(444, 14);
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
            this.flatLabel2.Text = "Source";
            this.flatLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_Source
            // 
            this.cbb_Source.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbb_Source.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbb_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Source.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbb_Source.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_Source.ItemListBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_Source.ItemListForeColor = System.Drawing.Color.FromArgb(146, 161, 161);
            this.cbb_Source.ItemListSelectedBackColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.cbb_Source.ItemListSelectedForeColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.cbb_Source.Location = new System.Drawing.Point(108, 50);
            this.cbb_Source.Name = "cbb_Source";
            this.cbb_Source.Size = new System.Drawing.Size(120, 24);
            this.cbb_Source.TabIndex = 2;
            // 
            // flatLabel3
            // 
            this.flatLabel3.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel3.Location = new System.Drawing.Point(228, 50);
            this.flatLabel3.Name = "flatLabel3";
            this.flatLabel3.Size = new System.Drawing.Size(90, 24);
            this.flatLabel3.Text = "Target";
            this.flatLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_Target
            // 
            this.cbb_Target.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbb_Target.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbb_Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Target.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbb_Target.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbb_Target.ItemListBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbb_Target.ItemListForeColor = System.Drawing.Color.FromArgb(146, 161, 161);
            this.cbb_Target.ItemListSelectedBackColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.cbb_Target.ItemListSelectedForeColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.cbb_Target.Items.AddRange(new object[] {
            "PNG",
            "BMP",
            "JPG"});
            this.cbb_Target.Location = new System.Drawing.Point(324, 50);
            this.cbb_Target.Name = "cbb_Target";
            this.cbb_Target.Size = new System.Drawing.Size(114, 24);
            this.cbb_Target.TabIndex = 3;
            // 
            // bt_Convert
            // 
            this.bt_Convert.BackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.bt_Convert.BorderSize = 0;
            this.bt_Convert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Convert.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.bt_Convert.Location = new System.Drawing.Point(356, 90);
            this.bt_Convert.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.bt_Convert.Name = "bt_Convert";
            this.bt_Convert.Size = new System.Drawing.Size(120, 30);
            this.bt_Convert.TabIndex = 4;
            this.bt_Convert.Text = "CONVERT";
            this.bt_Convert.UseVisualStyleBackColor = false;
            this.bt_Convert.Click += new System.EventHandler(this.bt_Convert_Click);
            // 
            // FormImageConverter
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.ClientSize = new System.Drawing.Size(490, 134);
            this.Controls.Add(this.flatLabel1);
            this.Controls.Add(this.tb_Dir);
            this.Controls.Add(this.bt_Browse);
            this.Controls.Add(this.flatLabel2);
            this.Controls.Add(this.cbb_Source);
            this.Controls.Add(this.flatLabel3);
            this.Controls.Add(this.cbb_Target);
            this.Controls.Add(this.bt_Convert);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImageConverter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image converter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Abeo.Controls.FlatLabel flatLabel1;
        private System.Windows.Forms.TextBox tb_Dir;
        private Abeo.Controls.FlatButton bt_Browse;
        private Abeo.Controls.FlatLabel flatLabel2;
        private Abeo.Controls.FlatComboBox cbb_Source;
        private Abeo.Controls.FlatLabel flatLabel3;
        private Abeo.Controls.FlatComboBox cbb_Target;
        private Abeo.Controls.FlatButton bt_Convert;
    }
}
