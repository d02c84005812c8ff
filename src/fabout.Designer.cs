namespace RibbonDemo
{
    partial class fabout
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fabout));
            this.label_sysname = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_weixin = new System.Windows.Forms.Label();
            this.label_qq = new System.Windows.Forms.Label();
            this.pictureBox_weixin = new System.Windows.Forms.PictureBox();
            this.pictureBox_qq = new System.Windows.Forms.PictureBox();
            this.linkLabel_homeurl = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_weixin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_qq)).BeginInit();
            this.SuspendLayout();
            // 
            // label_sysname
            // 
            this.label_sysname.Location = new System.Drawing.Point(12, 13);
            this.label_sysname.Name = "label_sysname";
            this.label_sysname.Size = new System.Drawing.Size(678, 36);
            this.label_sysname.TabIndex = 0;
            this.label_sysname.Text = "示例工具箱";
            this.label_sysname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_version
            // 
            this.label_version.Location = new System.Drawing.Point(12, 50);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(678, 36);
            this.label_version.TabIndex = 1;
            this.label_version.Text = "V1.0.21.11291";
            this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_weixin
            // 
            this.label_weixin.Location = new System.Drawing.Point(73, 384);
            this.label_weixin.Name = "label_weixin";
            this.label_weixin.Size = new System.Drawing.Size(220, 30);
            this.label_weixin.TabIndex = 2;
            this.label_weixin.Text = "微信";
            this.label_weixin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_qq
            // 
            this.label_qq.Location = new System.Drawing.Point(385, 384);
            this.label_qq.Name = "label_qq";
            this.label_qq.Size = new System.Drawing.Size(220, 30);
            this.label_qq.TabIndex = 3;
            this.label_qq.Text = "QQ";
            this.label_qq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_weixin
            // 
            this.pictureBox_weixin.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_weixin.InitialImage")));
            this.pictureBox_weixin.Location = new System.Drawing.Point(73, 147);
            this.pictureBox_weixin.Name = "pictureBox_weixin";
            this.pictureBox_weixin.Size = new System.Drawing.Size(220, 220);
            this.pictureBox_weixin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_weixin.TabIndex = 4;
            this.pictureBox_weixin.TabStop = false;
            // 
            // pictureBox_qq
            // 
            this.pictureBox_qq.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_qq.InitialImage")));
            this.pictureBox_qq.Location = new System.Drawing.Point(385, 147);
            this.pictureBox_qq.Name = "pictureBox_qq";
            this.pictureBox_qq.Size = new System.Drawing.Size(220, 220);
            this.pictureBox_qq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_qq.TabIndex = 5;
            this.pictureBox_qq.TabStop = false;
            // 
            // linkLabel_homeurl
            // 
            this.linkLabel_homeurl.Location = new System.Drawing.Point(12, 85);
            this.linkLabel_homeurl.Name = "linkLabel_homeurl";
            this.linkLabel_homeurl.Size = new System.Drawing.Size(678, 36);
            this.linkLabel_homeurl.TabIndex = 6;
            this.linkLabel_homeurl.TabStop = true;
            this.linkLabel_homeurl.Text = "http://tool.example";
            this.linkLabel_homeurl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fabout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 435);
            this.Controls.Add(this.linkLabel_homeurl);
            this.Controls.Add(this.pictureBox_qq);
            this.Controls.Add(this.pictureBox_weixin);
            this.Controls.Add(this.label_qq);
            this.Controls.Add(this.label_weixin);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_sysname);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "fabout";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于我们";
            this.Load += new System.EventHandler(this.fabout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_weixin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_qq)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_sysname;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_weixin;
        private System.Windows.Forms.Label label_qq;
        private System.Windows.Forms.PictureBox pictureBox_weixin;
        private System.Windows.Forms.PictureBox pictureBox_qq;
        private System.Windows.Forms.LinkLabel linkLabel_homeurl;
    }
}
