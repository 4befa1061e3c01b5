namespace paipu_seldarex
{
    partial class XiangDao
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
            this.biaotilabel = new System.Windows.Forms.Label();
            this.jianlizupubutton = new System.Windows.Forms.Button();
            this.jianlizupulabel = new System.Windows.Forms.Label();
            this.shixitubutton = new System.Windows.Forms.Button();
            this.shixitulabel = new System.Windows.Forms.Label();
            this.wordbutton = new System.Windows.Forms.Button();
            this.wordlabel = new System.Windows.Forms.Label();
            this.wangpubutton = new System.Windows.Forms.Button();
            this.wangpulabel = new System.Windows.Forms.Label();
            this.lianxibutton = new System.Windows.Forms.Button();
            this.lianxilabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // biaotilabel
            // 
            this.biaotilabel.AutoSize = true;
            this.biaotilabel.Location = new System.Drawing.Point(20, 15);
            this.biaotilabel.Name = "biaotilabel";
            this.biaotilabel.Size = new System.Drawing.Size(185, 12);
            this.biaotilabel.TabIndex = 0;
            this.biaotilabel.Text = "按以下顺序完成族谱的主要工作：";
            // 
            // jianlizupubutton
            // 
            this.jianlizupubutton.Location = new System.Drawing.Point(20, 45);
            this.jianlizupubutton.Name = "jianlizupubutton";
            this.jianlizupubutton.Size = new System.Drawing.Size(120, 30);
            this.jianlizupubutton.TabIndex = 1;
            this.jianlizupubutton.Tag = "族谱(&F)/建立族谱";
            this.jianlizupubutton.Text = "1. 建立族谱";
            this.jianlizupubutton.UseVisualStyleBackColor = true;
            this.jianlizupubutton.Click += new System.EventHandler(this.anniu_Click);
            // 
            // jianlizupulabel
            // 
            this.jianlizupulabel.AutoSize = true;
            this.jianlizupulabel.Location = new System.Drawing.Point(155, 54);
            this.jianlizupulabel.Name = "jianlizupulabel";
            this.jianlizupulabel.Size = new System.Drawing.Size(200, 12);
            this.jianlizupulabel.TabIndex = 2;
            this.jianlizupulabel.Text = "在13亿网上建立族谱，录入世系数据";
            // 
            // shixitubutton
            // 
            this.shixitubutton.Location = new System.Drawing.Point(20, 93);
            this.shixitubutton.Name = "shixitubutton";
            this.shixitubutton.Size = new System.Drawing.Size(120, 30);
            this.shixitubutton.TabIndex = 3;
            this.shixitubutton.Tag = "世系图/在线数据";
            this.shixitubutton.Text = "2. 世系图";
            this.shixitubutton.UseVisualStyleBackColor = true;
            this.shixitubutton.Click += new System.EventHandler(this.anniu_Click);
            // 
            // shixitulabel
            // 
            this.shixitulabel.AutoSize = true;
            this.shixitulabel.Location = new System.Drawing.Point(155, 102);
            this.shixitulabel.Name = "shixitulabel";
            this.shixitulabel.Size = new System.Drawing.Size(200, 12);
            this.shixitulabel.TabIndex = 4;
            this.shixitulabel.Text = "查看、编辑在线数据的世系图";
            // 
            // wordbutton
            // 
            this.wordbutton.Location = new System.Drawing.Point(20, 141);
            this.wordbutton.Name = "wordbutton";
            this.wordbutton.Size = new System.Drawing.Size(120, 30);
            this.wordbutton.TabIndex = 5;
            this.wordbutton.Tag = "族谱(&F)/生成Word/在线数据";
            this.wordbutton.Text = "3. 生成Word";
            this.wordbutton.UseVisualStyleBackColor = true;
            this.wordbutton.Click += new System.EventHandler(this.anniu_Click);
            // 
            // wordlabel
            // 
            this.wordlabel.AutoSize = true;
            this.wordlabel.Location = new System.Drawing.Point(155, 150);
            this.wordlabel.Name = "wordlabel";
            this.wordlabel.Size = new System.Drawing.Size(200, 12);
            this.wordlabel.TabIndex = 6;
            this.wordlabel.Text = "用在线数据排谱，生成Word族谱";
            // 
            // wangpubutton
            // 
            this.wangpubutton.Location = new System.Drawing.Point(20, 189);
            this.wangpubutton.Name = "wangpubutton";
            this.wangpubutton.Size = new System.Drawing.Size(120, 30);
            this.wangpubutton.TabIndex = 7;
            this.wangpubutton.Tag = "族谱(&F)/开通网谱";
            this.wangpubutton.Text = "4. 开通网谱";
            this.wangpubutton.UseVisualStyleBackColor = true;
            this.wangpubutton.Click += new System.EventHandler(this.anniu_Click);
            // 
            // wangpulabel
            // 
            this.wangpulabel.AutoSize = true;
            this.wangpulabel.Location = new System.Drawing.Point(155, 198);
            this.wangpulabel.Name = "wangpulabel";
            this.wangpulabel.Size = new System.Drawing.Size(200, 12);
            this.wangpulabel.TabIndex = 8;
            this.wangpulabel.Text = "上传印好的族谱（PDF），开通网谱";
            // 
            // lianxibutton
            // 
            this.lianxibutton.Location = new System.Drawing.Point(20, 237);
            this.lianxibutton.Name = "lianxibutton";
            this.lianxibutton.Size = new System.Drawing.Size(120, 30);
            this.lianxibutton.TabIndex = 9;
            this.lianxibutton.Tag = "在线服务/联系13亿网服务点";
            this.lianxibutton.Text = "5. 联系服务点";
            this.lianxibutton.UseVisualStyleBackColor = true;
            this.lianxibutton.Click += new System.EventHandler(this.anniu_Click);
            // 
            // lianxilabel
            // 
            this.lianxilabel.AutoSize = true;
            this.lianxilabel.Location = new System.Drawing.Point(155, 246);
            this.lianxilabel.Name = "lianxilabel";
            this.lianxilabel.Size = new System.Drawing.Size(200, 12);
            this.lianxilabel.TabIndex = 10;
            this.lianxilabel.Text = "有问题时联系13亿网服务点";
            // 
            // XiangDao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 290);
            this.Controls.Add(this.jianlizupulabel);
            this.Controls.Add(this.jianlizupubutton);
            this.Controls.Add(this.shixitulabel);
            this.Controls.Add(this.shixitubutton);
            this.Controls.Add(this.wordlabel);
            this.Controls.Add(this.wordbutton);
            this.Controls.Add(this.wangpulabel);
            this.Controls.Add(this.wangpubutton);
            this.Controls.Add(this.lianxilabel);
            this.Controls.Add(this.lianxibutton);
            this.Controls.Add(this.biaotilabel);
            this.MaximizeBox = false;
            this.Name = "XiangDao";
            this.Text = "向导";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label biaotilabel;
        private System.Windows.Forms.Button jianlizupubutton;
        private System.Windows.Forms.Label jianlizupulabel;
        private System.Windows.Forms.Button shixitubutton;
        private System.Windows.Forms.Label shixitulabel;
        private System.Windows.Forms.Button wordbutton;
        private System.Windows.Forms.Label wordlabel;
        private System.Windows.Forms.Button wangpubutton;
        private System.Windows.Forms.Label wangpulabel;
        private System.Windows.Forms.Button lianxibutton;
        private System.Windows.Forms.Label lianxilabel;
    }
}
