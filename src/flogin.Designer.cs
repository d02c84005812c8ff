namespace RibbonDemo
{
    partial class flogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(flogin));
            this.pictureBox_login = new System.Windows.Forms.PictureBox();
            this.label_step1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_login)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_login
            // 
            this.pictureBox_login.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_login.InitialImage")));
            this.pictureBox_login.Location = new System.Drawing.Point(199, 41);
            this.pictureBox_login.Name = "pictureBox_login";
            this.pictureBox_login.Size = new System.Drawing.Size(300, 300);
            this.pictureBox_login.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_login.TabIndex = 5;
            this.pictureBox_login.TabStop = false;
            // 
            // label_step1
            // 
            this.label_step1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_step1.Location = new System.Drawing.Point(194, 364);
            this.label_step1.Name = "label_step1";
            this.label_step1.Size = new System.Drawing.Size(305, 30);
            this.label_step1.TabIndex = 6;
            this.label_step1.Text = "请使用微信扫码登录";
            this.label_step1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 435);
            this.Controls.Add(this.label_step1);
            this.Controls.Add(this.pictureBox_login);
            this.MaximizeBox = false;
            this.Name = "flogin";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "微信登录";
            this.Load += new System.EventHandler(this.flogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_login)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_login;
        private System.Windows.Forms.Label label_step1;
    }
}
