namespace paipu_seldarex
{
    partial class CloseTishi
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
            this.nocloseradioButton = new System.Windows.Forms.RadioButton();
            this.yescloseradioButton = new System.Windows.Forms.RadioButton();
            this.closetishicheckBox = new System.Windows.Forms.CheckBox();
            this.quedingbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nocloseradioButton
            // 
            this.nocloseradioButton.AutoSize = true;
            this.nocloseradioButton.Location = new System.Drawing.Point(46, 36);
            this.nocloseradioButton.Name = "nocloseradioButton";
            this.nocloseradioButton.Size = new System.Drawing.Size(83, 16);
            this.nocloseradioButton.TabIndex = 0;
            this.nocloseradioButton.TabStop = true;
            this.nocloseradioButton.Text = "隐藏到托盘";
            this.nocloseradioButton.UseVisualStyleBackColor = true;
            // 
            // yescloseradioButton
            // 
            this.yescloseradioButton.AutoSize = true;
            this.yescloseradioButton.Location = new System.Drawing.Point(188, 36);
            this.yescloseradioButton.Name = "yescloseradioButton";
            this.yescloseradioButton.Size = new System.Drawing.Size(71, 16);
            this.yescloseradioButton.TabIndex = 1;
            this.yescloseradioButton.TabStop = true;
            this.yescloseradioButton.Text = "直接退出";
            this.yescloseradioButton.UseVisualStyleBackColor = true;
            // 
            // closetishicheckBox
            // 
            this.closetishicheckBox.AutoSize = true;
            this.closetishicheckBox.Location = new System.Drawing.Point(116, 79);
            this.closetishicheckBox.Name = "closetishicheckBox";
            this.closetishicheckBox.Size = new System.Drawing.Size(72, 16);
            this.closetishicheckBox.TabIndex = 2;
            this.closetishicheckBox.Text = "不再提示";
            this.closetishicheckBox.UseVisualStyleBackColor = true;
            // 
            // quedingbutton
            // 
            this.quedingbutton.Location = new System.Drawing.Point(115, 107);
            this.quedingbutton.Name = "quedingbutton";
            this.quedingbutton.Size = new System.Drawing.Size(75, 23);
            this.quedingbutton.TabIndex = 3;
            this.quedingbutton.Text = "确定";
            this.quedingbutton.UseVisualStyleBackColor = true;
            this.quedingbutton.Click += new System.EventHandler(this.quedingbutton_Click);
            // 
            // CloseTishi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 142);
            this.Controls.Add(this.quedingbutton);
            this.Controls.Add(this.closetishicheckBox);
            this.Controls.Add(this.yescloseradioButton);
            this.Controls.Add(this.nocloseradioButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloseTishi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关闭窗口提示";
            this.Load += new System.EventHandler(this.CloseTishi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton nocloseradioButton;
        private System.Windows.Forms.RadioButton yescloseradioButton;
        private System.Windows.Forms.CheckBox closetishicheckBox;
        private System.Windows.Forms.Button quedingbutton;
    }
}
