namespace paipu_seldarex
{
    partial class TiliSetupForm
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
            this.mubanlabel = new System.Windows.Forms.Label();
            this.mubancomboBox = new System.Windows.Forms.ComboBox();
            this.dakaibutton = new System.Windows.Forms.Button();
            this.baocunbutton = new System.Windows.Forms.Button();
            this.xinjianbutton = new System.Windows.Forms.Button();
            this.shezhiflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tililabel = new System.Windows.Forms.Label();
            this.tilicomboBox = new System.Windows.Forms.ComboBox();
            this.xingshilabel = new System.Windows.Forms.Label();
            this.xingshicomboBox = new System.Windows.Forms.ComboBox();
            this.qianzhilabel = new System.Windows.Forms.Label();
            this.qianzhicomboBox = new System.Windows.Forms.ComboBox();
            this.nverlabel = new System.Windows.Forms.Label();
            this.nvercomboBox = new System.Windows.Forms.ComboBox();
            this.rupulabel = new System.Windows.Forms.Label();
            this.rupucomboBox = new System.Windows.Forms.ComboBox();
            this.geshilabel = new System.Windows.Forms.Label();
            this.geshicomboBox = new System.Windows.Forms.ComboBox();
            this.banmianlabel = new System.Windows.Forms.Label();
            this.banmiancomboBox = new System.Windows.Forms.ComboBox();
            this.shangyuanlabel = new System.Windows.Forms.Label();
            this.shangyuancomboBox = new System.Windows.Forms.ComboBox();
            this.hunhelabel = new System.Windows.Forms.Label();
            this.hunhecomboBox = new System.Windows.Forms.ComboBox();
            this.mulusuplabel = new System.Windows.Forms.Label();
            this.mulusupcomboBox = new System.Windows.Forms.ComboBox();
            this.muluslabel = new System.Windows.Forms.Label();
            this.muluscomboBox = new System.Windows.Forms.ComboBox();
            this.styleCtr1 = new paipu_seldarex.ctr.StyleCtr();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.zhuangtaiToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dingpanel.SuspendLayout();
            this.shezhiflowLayoutPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dingpanel
            // 
            this.dingpanel.Controls.Add(this.xinjianbutton);
            this.dingpanel.Controls.Add(this.baocunbutton);
            this.dingpanel.Controls.Add(this.dakaibutton);
            this.dingpanel.Controls.Add(this.mubancomboBox);
            this.dingpanel.Controls.Add(this.mubanlabel);
            this.dingpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.dingpanel.Location = new System.Drawing.Point(0, 0);
            this.dingpanel.Name = "dingpanel";
            this.dingpanel.Size = new System.Drawing.Size(960, 32);
            this.dingpanel.TabIndex = 0;
            // 
            // mubanlabel
            // 
            this.mubanlabel.AutoSize = true;
            this.mubanlabel.Location = new System.Drawing.Point(8, 10);
            this.mubanlabel.Name = "mubanlabel";
            this.mubanlabel.Size = new System.Drawing.Size(53, 12);
            this.mubanlabel.TabIndex = 0;
            this.mubanlabel.Text = "模板名称";
            // 
            // mubancomboBox
            // 
            this.mubancomboBox.FormattingEnabled = true;
            this.mubancomboBox.Location = new System.Drawing.Point(67, 6);
            this.mubancomboBox.Name = "mubancomboBox";
            this.mubancomboBox.Size = new System.Drawing.Size(180, 20);
            this.mubancomboBox.TabIndex = 1;
            // 
            // dakaibutton
            // 
            this.dakaibutton.Location = new System.Drawing.Point(256, 5);
            this.dakaibutton.Name = "dakaibutton";
            this.dakaibutton.Size = new System.Drawing.Size(75, 23);
            this.dakaibutton.TabIndex = 2;
            this.dakaibutton.Text = "打开";
            this.dakaibutton.UseVisualStyleBackColor = true;
            this.dakaibutton.Click += new System.EventHandler(this.dakaibutton_Click);
            // 
            // baocunbutton
            // 
            this.baocunbutton.Location = new System.Drawing.Point(337, 5);
            this.baocunbutton.Name = "baocunbutton";
            this.baocunbutton.Size = new System.Drawing.Size(75, 23);
            this.baocunbutton.TabIndex = 3;
            this.baocunbutton.Text = "保存";
            this.baocunbutton.UseVisualStyleBackColor = true;
            this.baocunbutton.Click += new System.EventHandler(this.baocunbutton_Click);
            // 
            // xinjianbutton
            // 
            this.xinjianbutton.Location = new System.Drawing.Point(418, 5);
            this.xinjianbutton.Name = "xinjianbutton";
            this.xinjianbutton.Size = new System.Drawing.Size(75, 23);
            this.xinjianbutton.TabIndex = 4;
            this.xinjianbutton.Text = "新建";
            this.xinjianbutton.UseVisualStyleBackColor = true;
            this.xinjianbutton.Click += new System.EventHandler(this.xinjianbutton_Click);
            // 
            // shezhiflowLayoutPanel
            // 
            this.shezhiflowLayoutPanel.Controls.Add(this.tililabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.tilicomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.xingshilabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.xingshicomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.qianzhilabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.qianzhicomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.nverlabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.nvercomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.rupulabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.rupucomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.geshilabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.geshicomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.banmianlabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.banmiancomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.shangyuanlabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.shangyuancomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.hunhelabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.hunhecomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.mulusuplabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.mulusupcomboBox);
            this.shezhiflowLayoutPanel.Controls.Add(this.muluslabel);
            this.shezhiflowLayoutPanel.Controls.Add(this.muluscomboBox);
            this.shezhiflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.shezhiflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.shezhiflowLayoutPanel.Location = new System.Drawing.Point(0, 32);
            this.shezhiflowLayoutPanel.Name = "shezhiflowLayoutPanel";
            this.shezhiflowLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.shezhiflowLayoutPanel.Size = new System.Drawing.Size(168, 526);
            this.shezhiflowLayoutPanel.TabIndex = 1;
            this.shezhiflowLayoutPanel.WrapContents = false;
            // 
            // tililabel
            // 
            this.tililabel.AutoSize = true;
            this.tililabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tililabel.Name = "tililabel";
            this.tililabel.TabIndex = 0;
            this.tililabel.Text = "体例";
            // 
            // tilicomboBox
            // 
            this.tilicomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tilicomboBox.FormattingEnabled = true;
            this.tilicomboBox.Name = "tilicomboBox";
            this.tilicomboBox.Size = new System.Drawing.Size(150, 20);
            this.tilicomboBox.TabIndex = 1;
            this.tilicomboBox.SelectedIndexChanged += new System.EventHandler(this.tilicomboBox_SelectedIndexChanged);
            // 
            // xingshilabel
            // 
            this.xingshilabel.AutoSize = true;
            this.xingshilabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.xingshilabel.Name = "xingshilabel";
            this.xingshilabel.TabIndex = 2;
            this.xingshilabel.Text = "姓氏";
            // 
            // xingshicomboBox
            // 
            this.xingshicomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xingshicomboBox.FormattingEnabled = true;
            this.xingshicomboBox.Name = "xingshicomboBox";
            this.xingshicomboBox.Size = new System.Drawing.Size(150, 20);
            this.xingshicomboBox.TabIndex = 3;
            this.xingshicomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // qianzhilabel
            // 
            this.qianzhilabel.AutoSize = true;
            this.qianzhilabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.qianzhilabel.Name = "qianzhilabel";
            this.qianzhilabel.TabIndex = 4;
            this.qianzhilabel.Text = "迁址";
            // 
            // qianzhicomboBox
            // 
            this.qianzhicomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.qianzhicomboBox.FormattingEnabled = true;
            this.qianzhicomboBox.Name = "qianzhicomboBox";
            this.qianzhicomboBox.Size = new System.Drawing.Size(150, 20);
            this.qianzhicomboBox.TabIndex = 5;
            this.qianzhicomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // nverlabel
            // 
            this.nverlabel.AutoSize = true;
            this.nverlabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.nverlabel.Name = "nverlabel";
            this.nverlabel.TabIndex = 6;
            this.nverlabel.Text = "女儿";
            // 
            // nvercomboBox
            // 
            this.nvercomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nvercomboBox.FormattingEnabled = true;
            this.nvercomboBox.Name = "nvercomboBox";
            this.nvercomboBox.Size = new System.Drawing.Size(150, 20);
            this.nvercomboBox.TabIndex = 7;
            this.nvercomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // rupulabel
            // 
            this.rupulabel.AutoSize = true;
            this.rupulabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.rupulabel.Name = "rupulabel";
            this.rupulabel.TabIndex = 8;
            this.rupulabel.Text = "入谱世系";
            // 
            // rupucomboBox
            // 
            this.rupucomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rupucomboBox.FormattingEnabled = true;
            this.rupucomboBox.Name = "rupucomboBox";
            this.rupucomboBox.Size = new System.Drawing.Size(150, 20);
            this.rupucomboBox.TabIndex = 9;
            this.rupucomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // geshilabel
            // 
            this.geshilabel.AutoSize = true;
            this.geshilabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.geshilabel.Name = "geshilabel";
            this.geshilabel.TabIndex = 10;
            this.geshilabel.Text = "欧式格式";
            // 
            // geshicomboBox
            // 
            this.geshicomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.geshicomboBox.FormattingEnabled = true;
            this.geshicomboBox.Name = "geshicomboBox";
            this.geshicomboBox.Size = new System.Drawing.Size(150, 20);
            this.geshicomboBox.TabIndex = 11;
            this.geshicomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // banmianlabel
            // 
            this.banmianlabel.AutoSize = true;
            this.banmianlabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.banmianlabel.Name = "banmianlabel";
            this.banmianlabel.TabIndex = 12;
            this.banmianlabel.Text = "版面";
            // 
            // banmiancomboBox
            // 
            this.banmiancomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.banmiancomboBox.FormattingEnabled = true;
            this.banmiancomboBox.Name = "banmiancomboBox";
            this.banmiancomboBox.Size = new System.Drawing.Size(150, 20);
            this.banmiancomboBox.TabIndex = 13;
            this.banmiancomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // shangyuanlabel
            // 
            this.shangyuanlabel.AutoSize = true;
            this.shangyuanlabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.shangyuanlabel.Name = "shangyuanlabel";
            this.shangyuanlabel.TabIndex = 14;
            this.shangyuanlabel.Text = "上源";
            // 
            // shangyuancomboBox
            // 
            this.shangyuancomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shangyuancomboBox.FormattingEnabled = true;
            this.shangyuancomboBox.Name = "shangyuancomboBox";
            this.shangyuancomboBox.Size = new System.Drawing.Size(150, 20);
            this.shangyuancomboBox.TabIndex = 15;
            this.shangyuancomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // hunhelabel
            // 
            this.hunhelabel.AutoSize = true;
            this.hunhelabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.hunhelabel.Name = "hunhelabel";
            this.hunhelabel.TabIndex = 16;
            this.hunhelabel.Text = "混合格式";
            // 
            // hunhecomboBox
            // 
            this.hunhecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hunhecomboBox.FormattingEnabled = true;
            this.hunhecomboBox.Name = "hunhecomboBox";
            this.hunhecomboBox.Size = new System.Drawing.Size(150, 20);
            this.hunhecomboBox.TabIndex = 17;
            this.hunhecomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // mulusuplabel
            // 
            this.mulusuplabel.AutoSize = true;
            this.mulusuplabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.mulusuplabel.Name = "mulusuplabel";
            this.mulusuplabel.TabIndex = 18;
            this.mulusuplabel.Text = "目录上溯";
            // 
            // mulusupcomboBox
            // 
            this.mulusupcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mulusupcomboBox.FormattingEnabled = true;
            this.mulusupcomboBox.Name = "mulusupcomboBox";
            this.mulusupcomboBox.Size = new System.Drawing.Size(150, 20);
            this.mulusupcomboBox.TabIndex = 19;
            this.mulusupcomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // muluslabel
            // 
            this.muluslabel.AutoSize = true;
            this.muluslabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.muluslabel.Name = "muluslabel";
            this.muluslabel.TabIndex = 20;
            this.muluslabel.Text = "目录世数";
            // 
            // muluscomboBox
            // 
            this.muluscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.muluscomboBox.FormattingEnabled = true;
            this.muluscomboBox.Name = "muluscomboBox";
            this.muluscomboBox.Size = new System.Drawing.Size(150, 20);
            this.muluscomboBox.TabIndex = 21;
            this.muluscomboBox.SelectedIndexChanged += new System.EventHandler(this.shezhi_SelectedIndexChanged);
            // 
            // styleCtr1
            // 
            this.styleCtr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styleCtr1.Location = new System.Drawing.Point(168, 32);
            this.styleCtr1.Name = "styleCtr1";
            this.styleCtr1.Size = new System.Drawing.Size(792, 526);
            this.styleCtr1.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zhuangtaiToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 558);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(960, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // zhuangtaiToolStripStatusLabel
            // 
            this.zhuangtaiToolStripStatusLabel.Name = "zhuangtaiToolStripStatusLabel";
            this.zhuangtaiToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // TiliSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 580);
            this.Controls.Add(this.styleCtr1);
            this.Controls.Add(this.shezhiflowLayoutPanel);
            this.Controls.Add(this.dingpanel);
            this.Controls.Add(this.statusStrip1);
            this.Name = "TiliSetupForm";
            this.Text = "族谱体例模板设计";
            this.Load += new System.EventHandler(this.TiliSetupForm_Load);
            this.dingpanel.ResumeLayout(false);
            this.dingpanel.PerformLayout();
            this.shezhiflowLayoutPanel.ResumeLayout(false);
            this.shezhiflowLayoutPanel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel dingpanel;
        private System.Windows.Forms.Label mubanlabel;
        private System.Windows.Forms.ComboBox mubancomboBox;
        private System.Windows.Forms.Button dakaibutton;
        private System.Windows.Forms.Button baocunbutton;
        private System.Windows.Forms.Button xinjianbutton;
        private System.Windows.Forms.FlowLayoutPanel shezhiflowLayoutPanel;
        private System.Windows.Forms.Label tililabel;
        private System.Windows.Forms.ComboBox tilicomboBox;
        private System.Windows.Forms.Label xingshilabel;
        private System.Windows.Forms.ComboBox xingshicomboBox;
        private System.Windows.Forms.Label qianzhilabel;
        private System.Windows.Forms.ComboBox qianzhicomboBox;
        private System.Windows.Forms.Label nverlabel;
        private System.Windows.Forms.ComboBox nvercomboBox;
        private System.Windows.Forms.Label rupulabel;
        private System.Windows.Forms.ComboBox rupucomboBox;
        private System.Windows.Forms.Label geshilabel;
        private System.Windows.Forms.ComboBox geshicomboBox;
        private System.Windows.Forms.Label banmianlabel;
        private System.Windows.Forms.ComboBox banmiancomboBox;
        private System.Windows.Forms.Label shangyuanlabel;
        private System.Windows.Forms.ComboBox shangyuancomboBox;
        private System.Windows.Forms.Label hunhelabel;
        private System.Windows.Forms.ComboBox hunhecomboBox;
        private System.Windows.Forms.Label mulusuplabel;
        private System.Windows.Forms.ComboBox mulusupcomboBox;
        private System.Windows.Forms.Label muluslabel;
        private System.Windows.Forms.ComboBox muluscomboBox;
        private paipu_seldarex.ctr.StyleCtr styleCtr1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel zhuangtaiToolStripStatusLabel;
    }
}
