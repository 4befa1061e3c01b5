namespace paipu_seldarex
{
    partial class ziduangaoji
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
            this.qianlabel = new System.Windows.Forms.Label();
            this.qiantextBox = new System.Windows.Forms.TextBox();
            this.houlabel = new System.Windows.Forms.Label();
            this.houtextBox = new System.Windows.Forms.TextBox();
            this.biaoshicheckBox = new System.Windows.Forms.CheckBox();
            this.quedingbutton = new System.Windows.Forms.Button();
            this.quxiaobutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // qianlabel
            // 
            this.qianlabel.AutoSize = true;
            this.qianlabel.Location = new System.Drawing.Point(20, 22);
            this.qianlabel.Name = "qianlabel";
            this.qianlabel.Size = new System.Drawing.Size(77, 12);
            this.qianlabel.TabIndex = 0;
            this.qianlabel.Text = "字段前的文字";
            // 
            // qiantextBox
            // 
            this.qiantextBox.Location = new System.Drawing.Point(110, 18);
            this.qiantextBox.Name = "qiantextBox";
            this.qiantextBox.Size = new System.Drawing.Size(170, 21);
            this.qiantextBox.TabIndex = 1;
            // 
            // houlabel
            // 
            this.houlabel.AutoSize = true;
            this.houlabel.Location = new System.Drawing.Point(20, 55);
            this.houlabel.Name = "houlabel";
            this.houlabel.Size = new System.Drawing.Size(77, 12);
            this.houlabel.TabIndex = 2;
            this.houlabel.Text = "字段后的文字";
            // 
            // houtextBox
            // 
            this.houtextBox.Location = new System.Drawing.Point(110, 51);
            this.houtextBox.Name = "houtextBox";
            this.houtextBox.Size = new System.Drawing.Size(170, 21);
            this.houtextBox.TabIndex = 3;
            // 
            // biaoshicheckBox
            // 
            this.biaoshicheckBox.AutoSize = true;
            this.biaoshicheckBox.Location = new System.Drawing.Point(22, 86);
            this.biaoshicheckBox.Name = "biaoshicheckBox";
            this.biaoshicheckBox.Size = new System.Drawing.Size(132, 16);
            this.biaoshicheckBox.TabIndex = 4;
            this.biaoshicheckBox.Text = "同时添加索引标识";
            this.biaoshicheckBox.UseVisualStyleBackColor = true;
            // 
            // quedingbutton
            // 
            this.quedingbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.quedingbutton.Location = new System.Drawing.Point(124, 116);
            this.quedingbutton.Name = "quedingbutton";
            this.quedingbutton.Size = new System.Drawing.Size(75, 23);
            this.quedingbutton.TabIndex = 5;
            this.quedingbutton.Text = "确定";
            this.quedingbutton.UseVisualStyleBackColor = true;
            // 
            // quxiaobutton
            // 
            this.quxiaobutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.quxiaobutton.Location = new System.Drawing.Point(205, 116);
            this.quxiaobutton.Name = "quxiaobutton";
            this.quxiaobutton.Size = new System.Drawing.Size(75, 23);
            this.quxiaobutton.TabIndex = 6;
            this.quxiaobutton.Text = "取消";
            this.quxiaobutton.UseVisualStyleBackColor = true;
            // 
            // ziduangaoji
            // 
            this.AcceptButton = this.quedingbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.quxiaobutton;
            this.ClientSize = new System.Drawing.Size(300, 152);
            this.Controls.Add(this.quxiaobutton);
            this.Controls.Add(this.quedingbutton);
            this.Controls.Add(this.biaoshicheckBox);
            this.Controls.Add(this.houtextBox);
            this.Controls.Add(this.houlabel);
            this.Controls.Add(this.qiantextBox);
            this.Controls.Add(this.qianlabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ziduangaoji";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label qianlabel;
        private System.Windows.Forms.TextBox qiantextBox;
        private System.Windows.Forms.Label houlabel;
        private System.Windows.Forms.TextBox houtextBox;
        private System.Windows.Forms.CheckBox biaoshicheckBox;
        private System.Windows.Forms.Button quedingbutton;
        private System.Windows.Forms.Button quxiaobutton;
    }
}
