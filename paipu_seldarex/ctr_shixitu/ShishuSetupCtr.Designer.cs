namespace paipu_seldarex.ctr_shixitu
{
    partial class ShishuSetupCtr
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox shishutextBox;

        private System.Windows.Forms.ComboBox danweicomboBox;

        private System.Windows.Forms.CheckBox chicheckBox;

        private System.Windows.Forms.Label namelabel;

        #endregion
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.namelabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.shishutextBox = new System.Windows.Forms.TextBox();
            this.danweicomboBox = new System.Windows.Forms.ComboBox();
            this.chicheckBox = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.前与此同ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.后与此同ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部相同ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.ContextMenuStrip = this.contextMenuStrip1;
            this.flowLayoutPanel1.Controls.Add(this.namelabel);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.shishutextBox);
            this.flowLayoutPanel1.Controls.Add(this.danweicomboBox);
            this.flowLayoutPanel1.Controls.Add(this.chicheckBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(60, 150);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // namelabel
            // 
            this.namelabel.AutoSize = true;
            this.namelabel.ForeColor = System.Drawing.Color.Blue;
            this.namelabel.Location = new System.Drawing.Point(3, 0);
            this.namelabel.Name = "namelabel";
            this.namelabel.Size = new System.Drawing.Size(29, 12);
            this.namelabel.TabIndex = 4;
            this.namelabel.Text = "公头";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "初始世数";
            // 
            // shishutextBox
            // 
            this.shishutextBox.Location = new System.Drawing.Point(3, 27);
            this.shishutextBox.Name = "shishutextBox";
            this.shishutextBox.Size = new System.Drawing.Size(43, 21);
            this.shishutextBox.TabIndex = 1;
            this.shishutextBox.Text = "1";
            this.shishutextBox.TextChanged += new System.EventHandler(this.shishutextBox_TextChanged);
            // 
            // danweicomboBox
            // 
            this.danweicomboBox.FormattingEnabled = true;
            this.danweicomboBox.Items.AddRange(new object[] {
            "世",
            "传"});
            this.danweicomboBox.Location = new System.Drawing.Point(3, 54);
            this.danweicomboBox.Name = "danweicomboBox";
            this.danweicomboBox.Size = new System.Drawing.Size(43, 20);
            this.danweicomboBox.TabIndex = 2;
            this.danweicomboBox.SelectedValueChanged += new System.EventHandler(this.danweicomboBox_SelectedValueChanged);
            // 
            // chicheckBox
            // 
            this.chicheckBox.AutoSize = true;
            this.chicheckBox.Checked = true;
            this.chicheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chicheckBox.Location = new System.Drawing.Point(3, 80);
            this.chicheckBox.Name = "chicheckBox";
            this.chicheckBox.Size = new System.Drawing.Size(48, 16);
            this.chicheckBox.TabIndex = 3;
            this.chicheckBox.Text = "汉字";
            this.chicheckBox.UseVisualStyleBackColor = true;
            this.chicheckBox.CheckedChanged += new System.EventHandler(this.chicheckBox_CheckedChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.前与此同ToolStripMenuItem,
            this.后与此同ToolStripMenuItem,
            this.全部相同ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 92);
            // 
            // 前与此同ToolStripMenuItem
            // 
            this.前与此同ToolStripMenuItem.Name = "前与此同ToolStripMenuItem";
            this.前与此同ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.前与此同ToolStripMenuItem.Text = "前与此同";
            this.前与此同ToolStripMenuItem.Click += new System.EventHandler(this.前与此同ToolStripMenuItem_Click);
            // 
            // 后与此同ToolStripMenuItem
            // 
            this.后与此同ToolStripMenuItem.Name = "后与此同ToolStripMenuItem";
            this.后与此同ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.后与此同ToolStripMenuItem.Text = "后与此同";
            this.后与此同ToolStripMenuItem.Click += new System.EventHandler(this.后与此同ToolStripMenuItem_Click);
            // 
            // 全部相同ToolStripMenuItem
            // 
            this.全部相同ToolStripMenuItem.Name = "全部相同ToolStripMenuItem";
            this.全部相同ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.全部相同ToolStripMenuItem.Text = "全部相同";
            this.全部相同ToolStripMenuItem.Click += new System.EventHandler(this.全部相同ToolStripMenuItem_Click);
            // 
            // ShishuSetupCtr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ShishuSetupCtr";
            this.Size = new System.Drawing.Size(60, 150);
            this.Load += new System.EventHandler(this.ShishuSetupCtr_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 前与此同ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 后与此同ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部相同ToolStripMenuItem;
    }
}
