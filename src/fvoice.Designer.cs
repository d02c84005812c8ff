namespace RibbonDemo
{
    partial class fvoice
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
            this.button_start = new System.Windows.Forms.Button();
            this.linkLabel_history = new System.Windows.Forms.LinkLabel();
            this.label_waiting = new System.Windows.Forms.Label();
            this.textBox_result = new System.Windows.Forms.TextBox();
            this.button_stop = new System.Windows.Forms.Button();
            this.label_price = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_start
            // 
            this.button_start.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.button_start.Location = new System.Drawing.Point(28, 26);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(130, 40);
            this.button_start.TabIndex = 42;
            this.button_start.Text = "开始录音";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // linkLabel_history
            // 
            this.linkLabel_history.AutoSize = true;
            this.linkLabel_history.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.linkLabel_history.Location = new System.Drawing.Point(1067, 34);
            this.linkLabel_history.Name = "linkLabel_history";
            this.linkLabel_history.Size = new System.Drawing.Size(88, 25);
            this.linkLabel_history.TabIndex = 46;
            this.linkLabel_history.TabStop = true;
            this.linkLabel_history.Text = "历史记录";
            this.linkLabel_history.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_history_LinkClicked);
            // 
            // label_waiting
            // 
            this.label_waiting.AutoSize = true;
            this.label_waiting.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.label_waiting.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_waiting.Location = new System.Drawing.Point(320, 34);
            this.label_waiting.Name = "label_waiting";
            this.label_waiting.Size = new System.Drawing.Size(145, 25);
            this.label_waiting.TabIndex = 45;
            this.label_waiting.Text = "请点击开始录音";
            // 
            // textBox_result
            // 
            this.textBox_result.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.textBox_result.Location = new System.Drawing.Point(28, 89);
            this.textBox_result.Multiline = true;
            this.textBox_result.Name = "textBox_result";
            this.textBox_result.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_result.Size = new System.Drawing.Size(1127, 548);
            this.textBox_result.TabIndex = 44;
            // 
            // button_stop
            // 
            this.button_stop.Enabled = false;
            this.button_stop.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.button_stop.Location = new System.Drawing.Point(174, 26);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(130, 40);
            this.button_stop.TabIndex = 43;
            this.button_stop.Text = "结束录音";
            this.button_stop.UseVisualStyleBackColor = true;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // label_price
            // 
            this.label_price.AutoSize = true;
            this.label_price.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.label_price.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_price.Location = new System.Drawing.Point(795, 34);
            this.label_price.Name = "label_price";
            this.label_price.Size = new System.Drawing.Size(88, 25);
            this.label_price.TabIndex = 47;
            this.label_price.Text = "收费标准";
            // 
            // fvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 675);
            this.Controls.Add(this.label_price);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.linkLabel_history);
            this.Controls.Add(this.label_waiting);
            this.Controls.Add(this.textBox_result);
            this.Controls.Add(this.button_stop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "fvoice";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "语音识别";
            this.Load += new System.EventHandler(this.fvoice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.LinkLabel linkLabel_history;
        private System.Windows.Forms.Label label_waiting;
        private System.Windows.Forms.TextBox textBox_result;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Label label_price;

    }
}
