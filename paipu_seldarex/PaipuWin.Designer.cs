namespace paipu_seldarex
{
    partial class PaipuWin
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
            this.dingpanel = new System.Windows.Forms.Panel();
            this.shujubaolabel = new System.Windows.Forms.Label();
            this.shujubaotextBox = new System.Windows.Forms.TextBox();
            this.mubanlabel = new System.Windows.Forms.Label();
            this.mubancomboBox = new System.Windows.Forms.ComboBox();
            this.kaishibutton = new System.Windows.Forms.Button();
            this.hebingbutton = new System.Windows.Forms.Button();
            this.jindugroupBox = new System.Windows.Forms.GroupBox();
            this.jindulistBox = new System.Windows.Forms.ListBox();
            this.wordgroupBox = new System.Windows.Forms.GroupBox();
            this.wordlistBox = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.zhuangtaiToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.paipubackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.dingpanel.SuspendLayout();
            this.jindugroupBox.SuspendLayout();
            this.wordgroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dingpanel
            // 
            this.dingpanel.Controls.Add(this.hebingbutton);
            this.dingpanel.Controls.Add(this.kaishibutton);
            this.dingpanel.Controls.Add(this.mubancomboBox);
            this.dingpanel.Controls.Add(this.mubanlabel);
            this.dingpanel.Controls.Add(this.shujubaotextBox);
            this.dingpanel.Controls.Add(this.shujubaolabel);
            this.dingpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.dingpanel.Location = new System.Drawing.Point(0, 0);
            this.dingpanel.Name = "dingpanel";
            this.dingpanel.Size = new System.Drawing.Size(720, 64);
            this.dingpanel.TabIndex = 0;
            // 
            // shujubaolabel
            // 
            this.shujubaolabel.AutoSize = true;
            this.shujubaolabel.Location = new System.Drawing.Point(8, 10);
            this.shujubaolabel.Name = "shujubaolabel";
            this.shujubaolabel.Size = new System.Drawing.Size(41, 12);
            this.shujubaolabel.TabIndex = 0;
            this.shujubaolabel.Text = "数据包";
            // 
            // shujubaotextBox
            // 
            this.shujubaotextBox.Location = new System.Drawing.Point(67, 6);
            this.shujubaotextBox.Name = "shujubaotextBox";
            this.shujubaotextBox.ReadOnly = true;
            this.shujubaotextBox.Size = new System.Drawing.Size(480, 21);
            this.shujubaotextBox.TabIndex = 1;
            // 
            // mubanlabel
            // 
            this.mubanlabel.AutoSize = true;
            this.mubanlabel.Location = new System.Drawing.Point(8, 40);
            this.mubanlabel.Name = "mubanlabel";
            this.mubanlabel.Size = new System.Drawing.Size(53, 12);
            this.mubanlabel.TabIndex = 2;
            this.mubanlabel.Text = "体例模板";
            // 
            // mubancomboBox
            // 
            this.mubancomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mubancomboBox.FormattingEnabled = true;
            this.mubancomboBox.Location = new System.Drawing.Point(67, 36);
            this.mubancomboBox.Name = "mubancomboBox";
            this.mubancomboBox.Size = new System.Drawing.Size(200, 20);
            this.mubancomboBox.TabIndex = 3;
            // 
            // kaishibutton
            // 
            this.kaishibutton.Location = new System.Drawing.Point(280, 34);
            this.kaishibutton.Name = "kaishibutton";
            this.kaishibutton.Size = new System.Drawing.Size(85, 23);
            this.kaishibutton.TabIndex = 4;
            this.kaishibutton.Text = "开始排谱";
            this.kaishibutton.UseVisualStyleBackColor = true;
            this.kaishibutton.Click += new System.EventHandler(this.kaishibutton_Click);
            // 
            // hebingbutton
            // 
            this.hebingbutton.Location = new System.Drawing.Point(371, 34);
            this.hebingbutton.Name = "hebingbutton";
            this.hebingbutton.Size = new System.Drawing.Size(85, 23);
            this.hebingbutton.TabIndex = 5;
            this.hebingbutton.Text = "合并Word";
            this.hebingbutton.UseVisualStyleBackColor = true;
            this.hebingbutton.Click += new System.EventHandler(this.hebingbutton_Click);
            // 
            // jindugroupBox
            // 
            this.jindugroupBox.Controls.Add(this.jindulistBox);
            this.jindugroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jindugroupBox.Location = new System.Drawing.Point(0, 64);
            this.jindugroupBox.Name = "jindugroupBox";
            this.jindugroupBox.Size = new System.Drawing.Size(720, 264);
            this.jindugroupBox.TabIndex = 1;
            this.jindugroupBox.TabStop = false;
            this.jindugroupBox.Text = "进度";
            // 
            // jindulistBox
            // 
            this.jindulistBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jindulistBox.FormattingEnabled = true;
            this.jindulistBox.HorizontalScrollbar = true;
            this.jindulistBox.ItemHeight = 12;
            this.jindulistBox.Location = new System.Drawing.Point(3, 17);
            this.jindulistBox.Name = "jindulistBox";
            this.jindulistBox.Size = new System.Drawing.Size(714, 244);
            this.jindulistBox.TabIndex = 0;
            // 
            // wordgroupBox
            // 
            this.wordgroupBox.Controls.Add(this.wordlistBox);
            this.wordgroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wordgroupBox.Location = new System.Drawing.Point(0, 328);
            this.wordgroupBox.Name = "wordgroupBox";
            this.wordgroupBox.Size = new System.Drawing.Size(720, 130);
            this.wordgroupBox.TabIndex = 2;
            this.wordgroupBox.TabStop = false;
            this.wordgroupBox.Text = "生成的Word文件";
            // 
            // wordlistBox
            // 
            this.wordlistBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wordlistBox.FormattingEnabled = true;
            this.wordlistBox.HorizontalScrollbar = true;
            this.wordlistBox.ItemHeight = 12;
            this.wordlistBox.Location = new System.Drawing.Point(3, 17);
            this.wordlistBox.Name = "wordlistBox";
            this.wordlistBox.Size = new System.Drawing.Size(714, 110);
            this.wordlistBox.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zhuangtaiToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 458);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(720, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // zhuangtaiToolStripStatusLabel
            // 
            this.zhuangtaiToolStripStatusLabel.Name = "zhuangtaiToolStripStatusLabel";
            this.zhuangtaiToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // paipubackgroundWorker
            // 
            this.paipubackgroundWorker.WorkerReportsProgress = true;
            this.paipubackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.paipubackgroundWorker_DoWork);
            this.paipubackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.paipubackgroundWorker_ProgressChanged);
            this.paipubackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.paipubackgroundWorker_RunWorkerCompleted);
            // 
            // PaipuWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Controls.Add(this.jindugroupBox);
            this.Controls.Add(this.wordgroupBox);
            this.Controls.Add(this.dingpanel);
            this.Controls.Add(this.statusStrip1);
            this.Name = "PaipuWin";
            this.Text = "本地数据排谱";
            this.Load += new System.EventHandler(this.PaipuWin_Load);
            this.dingpanel.ResumeLayout(false);
            this.dingpanel.PerformLayout();
            this.jindugroupBox.ResumeLayout(false);
            this.wordgroupBox.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel dingpanel;
        private System.Windows.Forms.Label shujubaolabel;
        private System.Windows.Forms.TextBox shujubaotextBox;
        private System.Windows.Forms.Label mubanlabel;
        private System.Windows.Forms.ComboBox mubancomboBox;
        private System.Windows.Forms.Button kaishibutton;
        private System.Windows.Forms.Button hebingbutton;
        private System.Windows.Forms.GroupBox jindugroupBox;
        private System.Windows.Forms.ListBox jindulistBox;
        private System.Windows.Forms.GroupBox wordgroupBox;
        private System.Windows.Forms.ListBox wordlistBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel zhuangtaiToolStripStatusLabel;
        private System.ComponentModel.BackgroundWorker paipubackgroundWorker;
    }
}
