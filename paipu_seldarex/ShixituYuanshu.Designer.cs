namespace paipu_seldarex
{
    partial class ShixituYuanshu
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.dakaiButton = new System.Windows.Forms.ToolStripButton();
            this.baocunButton = new System.Windows.Forms.ToolStripButton();
            this.yulanButton = new System.Windows.Forms.ToolStripButton();
            this.zhuangtaiLabel = new System.Windows.Forms.ToolStripLabel();
            this.shuxingPanel = new System.Windows.Forms.Panel();
            this.shuGroupBox = new System.Windows.Forms.GroupBox();
            this.beijingButton = new System.Windows.Forms.Button();
            this.nverCheckBox = new System.Windows.Forms.CheckBox();
            this.alignComboBox = new System.Windows.Forms.ComboBox();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.layoutComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tiaomuGroupBox = new System.Windows.Forms.GroupBox();
            this.shanchuButton = new System.Windows.Forms.Button();
            this.tupianCheckBox = new System.Windows.Forms.CheckBox();
            this.ziduanComboBox = new System.Windows.Forms.ComboBox();
            this.shupaiCheckBox = new System.Windows.Forms.CheckBox();
            this.zitiButton = new System.Windows.Forms.Button();
            this.neirongTextBox = new System.Windows.Forms.TextBox();
            this.mingchengTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.shejiPanel = new System.Windows.Forms.Panel();
            this.yulanPanel = new System.Windows.Forms.Panel();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStrip1.SuspendLayout();
            this.shuxingPanel.SuspendLayout();
            this.shuGroupBox.SuspendLayout();
            this.tiaomuGroupBox.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dakaiButton,
            this.baocunButton,
            this.yulanButton,
            this.zhuangtaiLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // dakaiButton
            // 
            this.dakaiButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dakaiButton.Name = "dakaiButton";
            this.dakaiButton.Size = new System.Drawing.Size(36, 22);
            this.dakaiButton.Text = "打开";
            this.dakaiButton.Click += new System.EventHandler(this.dakaiButton_Click);
            // 
            // baocunButton
            // 
            this.baocunButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.baocunButton.Name = "baocunButton";
            this.baocunButton.Size = new System.Drawing.Size(36, 22);
            this.baocunButton.Text = "保存";
            this.baocunButton.Click += new System.EventHandler(this.baocunButton_Click);
            // 
            // yulanButton
            // 
            this.yulanButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.yulanButton.Name = "yulanButton";
            this.yulanButton.Size = new System.Drawing.Size(36, 22);
            this.yulanButton.Text = "预览";
            this.yulanButton.Click += new System.EventHandler(this.yulanButton_Click);
            // 
            // zhuangtaiLabel
            // 
            this.zhuangtaiLabel.Name = "zhuangtaiLabel";
            this.zhuangtaiLabel.Size = new System.Drawing.Size(300, 22);
            this.zhuangtaiLabel.Text = "在节点上拖动画出条目，拖动条目移动，拖动控制点改变大小";
            // 
            // shuxingPanel
            // 
            this.shuxingPanel.Controls.Add(this.shuGroupBox);
            this.shuxingPanel.Controls.Add(this.tiaomuGroupBox);
            this.shuxingPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.shuxingPanel.Location = new System.Drawing.Point(730, 25);
            this.shuxingPanel.Name = "shuxingPanel";
            this.shuxingPanel.Size = new System.Drawing.Size(250, 615);
            this.shuxingPanel.TabIndex = 1;
            // 
            // shuGroupBox
            // 
            this.shuGroupBox.Controls.Add(this.beijingButton);
            this.shuGroupBox.Controls.Add(this.nverCheckBox);
            this.shuGroupBox.Controls.Add(this.alignComboBox);
            this.shuGroupBox.Controls.Add(this.orderComboBox);
            this.shuGroupBox.Controls.Add(this.layoutComboBox);
            this.shuGroupBox.Controls.Add(this.label7);
            this.shuGroupBox.Controls.Add(this.label6);
            this.shuGroupBox.Controls.Add(this.label5);
            this.shuGroupBox.Location = new System.Drawing.Point(6, 235);
            this.shuGroupBox.Name = "shuGroupBox";
            this.shuGroupBox.Size = new System.Drawing.Size(238, 170);
            this.shuGroupBox.TabIndex = 1;
            this.shuGroupBox.TabStop = false;
            this.shuGroupBox.Text = "世系图";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.Text = "布局";
            // 
            // layoutComboBox
            // 
            this.layoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.layoutComboBox.Items.AddRange(new object[] {
            "横向",
            "纵向"});
            this.layoutComboBox.Location = new System.Drawing.Point(60, 21);
            this.layoutComboBox.Name = "layoutComboBox";
            this.layoutComboBox.Size = new System.Drawing.Size(165, 20);
            this.layoutComboBox.TabIndex = 0;
            this.layoutComboBox.SelectedIndexChanged += new System.EventHandler(this.shu_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.Text = "顺序";
            // 
            // orderComboBox
            // 
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.Items.AddRange(new object[] {
            "从右到左",
            "从左到右"});
            this.orderComboBox.Location = new System.Drawing.Point(60, 51);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(165, 20);
            this.orderComboBox.TabIndex = 1;
            this.orderComboBox.SelectedIndexChanged += new System.EventHandler(this.shu_Changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.Text = "对齐";
            // 
            // alignComboBox
            // 
            this.alignComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignComboBox.Items.AddRange(new object[] {
            "靠左或靠底部",
            "靠右或靠顶部",
            "居中"});
            this.alignComboBox.Location = new System.Drawing.Point(60, 81);
            this.alignComboBox.Name = "alignComboBox";
            this.alignComboBox.Size = new System.Drawing.Size(165, 20);
            this.alignComboBox.TabIndex = 2;
            this.alignComboBox.SelectedIndexChanged += new System.EventHandler(this.shu_Changed);
            // 
            // nverCheckBox
            // 
            this.nverCheckBox.AutoSize = true;
            this.nverCheckBox.Location = new System.Drawing.Point(10, 112);
            this.nverCheckBox.Name = "nverCheckBox";
            this.nverCheckBox.Size = new System.Drawing.Size(72, 16);
            this.nverCheckBox.TabIndex = 3;
            this.nverCheckBox.Text = "显示女儿";
            this.nverCheckBox.CheckedChanged += new System.EventHandler(this.shu_Changed);
            // 
            // beijingButton
            // 
            this.beijingButton.Location = new System.Drawing.Point(10, 136);
            this.beijingButton.Name = "beijingButton";
            this.beijingButton.Size = new System.Drawing.Size(100, 23);
            this.beijingButton.TabIndex = 4;
            this.beijingButton.Text = "背景色...";
            this.beijingButton.Click += new System.EventHandler(this.beijingButton_Click);
            // 
            // tiaomuGroupBox
            // 
            this.tiaomuGroupBox.Controls.Add(this.shanchuButton);
            this.tiaomuGroupBox.Controls.Add(this.tupianCheckBox);
            this.tiaomuGroupBox.Controls.Add(this.ziduanComboBox);
            this.tiaomuGroupBox.Controls.Add(this.shupaiCheckBox);
            this.tiaomuGroupBox.Controls.Add(this.zitiButton);
            this.tiaomuGroupBox.Controls.Add(this.neirongTextBox);
            this.tiaomuGroupBox.Controls.Add(this.mingchengTextBox);
            this.tiaomuGroupBox.Controls.Add(this.label3);
            this.tiaomuGroupBox.Controls.Add(this.label2);
            this.tiaomuGroupBox.Controls.Add(this.label1);
            this.tiaomuGroupBox.Enabled = false;
            this.tiaomuGroupBox.Location = new System.Drawing.Point(6, 6);
            this.tiaomuGroupBox.Name = "tiaomuGroupBox";
            this.tiaomuGroupBox.Size = new System.Drawing.Size(238, 220);
            this.tiaomuGroupBox.TabIndex = 0;
            this.tiaomuGroupBox.TabStop = false;
            this.tiaomuGroupBox.Text = "条目";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.Text = "名称";
            // 
            // mingchengTextBox
            // 
            this.mingchengTextBox.Location = new System.Drawing.Point(60, 21);
            this.mingchengTextBox.Name = "mingchengTextBox";
            this.mingchengTextBox.Size = new System.Drawing.Size(165, 21);
            this.mingchengTextBox.TabIndex = 0;
            this.mingchengTextBox.TextChanged += new System.EventHandler(this.mingchengTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.Text = "内容";
            // 
            // neirongTextBox
            // 
            this.neirongTextBox.Location = new System.Drawing.Point(60, 51);
            this.neirongTextBox.Name = "neirongTextBox";
            this.neirongTextBox.Size = new System.Drawing.Size(165, 21);
            this.neirongTextBox.TabIndex = 1;
            this.neirongTextBox.TextChanged += new System.EventHandler(this.neirongTextBox_TextChanged);
            // 
            // zitiButton
            // 
            this.zitiButton.Location = new System.Drawing.Point(10, 82);
            this.zitiButton.Name = "zitiButton";
            this.zitiButton.Size = new System.Drawing.Size(100, 23);
            this.zitiButton.TabIndex = 2;
            this.zitiButton.Text = "字体...";
            this.zitiButton.Click += new System.EventHandler(this.zitiButton_Click);
            // 
            // shupaiCheckBox
            // 
            this.shupaiCheckBox.AutoSize = true;
            this.shupaiCheckBox.Location = new System.Drawing.Point(125, 86);
            this.shupaiCheckBox.Name = "shupaiCheckBox";
            this.shupaiCheckBox.Size = new System.Drawing.Size(48, 16);
            this.shupaiCheckBox.TabIndex = 3;
            this.shupaiCheckBox.Text = "竖排";
            this.shupaiCheckBox.CheckedChanged += new System.EventHandler(this.shupaiCheckBox_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.Text = "字段";
            // 
            // ziduanComboBox
            // 
            this.ziduanComboBox.Location = new System.Drawing.Point(60, 116);
            this.ziduanComboBox.Name = "ziduanComboBox";
            this.ziduanComboBox.Size = new System.Drawing.Size(165, 20);
            this.ziduanComboBox.TabIndex = 4;
            this.ziduanComboBox.TextChanged += new System.EventHandler(this.ziduan_Changed);
            // 
            // tupianCheckBox
            // 
            this.tupianCheckBox.AutoSize = true;
            this.tupianCheckBox.Location = new System.Drawing.Point(10, 148);
            this.tupianCheckBox.Name = "tupianCheckBox";
            this.tupianCheckBox.Size = new System.Drawing.Size(120, 16);
            this.tupianCheckBox.TabIndex = 5;
            this.tupianCheckBox.Text = "字段值是图片路径";
            this.tupianCheckBox.CheckedChanged += new System.EventHandler(this.ziduan_Changed);
            // 
            // shanchuButton
            // 
            this.shanchuButton.Location = new System.Drawing.Point(10, 180);
            this.shanchuButton.Name = "shanchuButton";
            this.shanchuButton.Size = new System.Drawing.Size(100, 23);
            this.shanchuButton.TabIndex = 6;
            this.shanchuButton.Text = "删除条目";
            this.shanchuButton.Click += new System.EventHandler(this.shanchuButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.shejiPanel);
            this.splitContainer1.Panel2.Controls.Add(this.yulanPanel);
            this.splitContainer1.Size = new System.Drawing.Size(730, 615);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.TabIndex = 2;
            // 
            // shejiPanel
            // 
            this.shejiPanel.AutoScroll = true;
            this.shejiPanel.BackColor = System.Drawing.Color.White;
            this.shejiPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shejiPanel.Location = new System.Drawing.Point(0, 0);
            this.shejiPanel.Name = "shejiPanel";
            this.shejiPanel.Size = new System.Drawing.Size(730, 260);
            this.shejiPanel.TabIndex = 0;
            this.shejiPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.shejiPanel_ControlAdded);
            // 
            // yulanPanel
            // 
            this.yulanPanel.AutoScroll = true;
            this.yulanPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.yulanPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yulanPanel.Location = new System.Drawing.Point(0, 0);
            this.yulanPanel.Name = "yulanPanel";
            this.yulanPanel.Size = new System.Drawing.Size(730, 351);
            this.yulanPanel.TabIndex = 0;
            // 
            // ShixituYuanshu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 640);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.shuxingPanel);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ShixituYuanshu";
            this.Text = "世系图模板设计";
            this.Load += new System.EventHandler(this.ShixituYuanshu_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.shuxingPanel.ResumeLayout(false);
            this.shuGroupBox.ResumeLayout(false);
            this.shuGroupBox.PerformLayout();
            this.tiaomuGroupBox.ResumeLayout(false);
            this.tiaomuGroupBox.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton dakaiButton;
        private System.Windows.Forms.ToolStripButton baocunButton;
        private System.Windows.Forms.ToolStripButton yulanButton;
        private System.Windows.Forms.ToolStripLabel zhuangtaiLabel;
        private System.Windows.Forms.Panel shuxingPanel;
        private System.Windows.Forms.GroupBox shuGroupBox;
        private System.Windows.Forms.Button beijingButton;
        private System.Windows.Forms.CheckBox nverCheckBox;
        private System.Windows.Forms.ComboBox alignComboBox;
        private System.Windows.Forms.ComboBox orderComboBox;
        private System.Windows.Forms.ComboBox layoutComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox tiaomuGroupBox;
        private System.Windows.Forms.Button shanchuButton;
        private System.Windows.Forms.CheckBox tupianCheckBox;
        private System.Windows.Forms.ComboBox ziduanComboBox;
        private System.Windows.Forms.CheckBox shupaiCheckBox;
        private System.Windows.Forms.Button zitiButton;
        private System.Windows.Forms.TextBox neirongTextBox;
        private System.Windows.Forms.TextBox mingchengTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel shejiPanel;
        private System.Windows.Forms.Panel yulanPanel;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
