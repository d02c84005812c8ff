namespace RibbonDemo
{
    partial class fupdate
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
            this.button_upgrade = new System.Windows.Forms.Button();
            this.label_version_code = new System.Windows.Forms.Label();
            this.label_version_title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_upgrade
            // 
            this.button_upgrade.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.button_upgrade.Location = new System.Drawing.Point(140, 169);
            this.button_upgrade.Name = "button_upgrade";
            this.button_upgrade.Size = new System.Drawing.Size(200, 40);
            this.button_upgrade.TabIndex = 5;
            this.button_upgrade.Text = "检查新版本";
            this.button_upgrade.Click += new System.EventHandler(this.button_upgrade_Click);
            // 
            // label_version_code
            // 
            this.label_version_code.AutoSize = true;
            this.label_version_code.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label_version_code.ForeColor = System.Drawing.Color.Black;
            this.label_version_code.Location = new System.Drawing.Point(227, 83);
            this.label_version_code.Name = "label_version_code";
            this.label_version_code.Size = new System.Drawing.Size(149, 27);
            this.label_version_code.TabIndex = 4;
            this.label_version_code.Text = "V1.0.21.11291";
            // 
            // label_version_title
            // 
            this.label_version_title.AutoSize = true;
            this.label_version_title.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label_version_title.ForeColor = System.Drawing.Color.Black;
            this.label_version_title.Location = new System.Drawing.Point(113, 83);
            this.label_version_title.Name = "label_version_title";
            this.label_version_title.Size = new System.Drawing.Size(103, 27);
            this.label_version_title.TabIndex = 3;
            this.label_version_title.Text = "当前版本: ";
            // 
            // fupdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 305);
            this.Controls.Add(this.button_upgrade);
            this.Controls.Add(this.label_version_code);
            this.Controls.Add(this.label_version_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "fupdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检查更新";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_upgrade;
        private System.Windows.Forms.Label label_version_code;
        private System.Windows.Forms.Label label_version_title;
    }
}
